// Replacement for Amaoto's Input and Keys, written from their callers in the game: keys read through
// DxLib, each instance with its own state.
using DxLibDLL;

namespace Amaoto
{
	public class Input
	{
		byte[] now = new byte[256];
		byte[] before = new byte[256];

		public void Update()
		{
			var swap = before;
			before = now;
			now = swap;
			DX.GetHitKeyStateAll(now);
		}

		/// <summary>
		/// True only on the first update in which the key is held.
		/// </summary>
		public bool IsPushedKey(int key)
		{
			return now[key] != 0 && before[key] == 0;
		}
	}

	public class Keys
	{
		/// <summary>
		/// DxLib's key codes.
		/// </summary>
		public enum Key
		{
			Escape = 1,
			Return = 28,
			D = 32,
			F = 33,
			J = 36,
			K = 37
		}
	}
}
