// Replacement for Amaoto's Sound, written from its callers in the game: a sound played through DxLib.
using DxLibDLL;

namespace Amaoto
{
	public class Sound
	{
		int handle;

		public bool IsPlaying => DX.CheckSoundMem(handle) == 1;

		public Sound(string fileName)
		{
			handle = DX.LoadSoundMem(fileName);
		}

		/// <summary>
		/// Plays in the background, from the top when playFromBegin is true.
		/// </summary>
		public void Play(bool playFromBegin)
		{
			DX.PlaySoundMem(handle, DX.DX_PLAYTYPE_BACK, playFromBegin ? DX.TRUE : 0);
		}

		public void Stop()
		{
			DX.StopSoundMem(handle);
		}
	}
}
