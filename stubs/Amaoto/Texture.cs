// Replacement for Amaoto's Texture, written from its callers in the game: an image loaded and drawn
// through DxLib.
using DxLibDLL;

namespace Amaoto
{
	public enum BlendMode
	{
		Default,
		Add
	}

	public class Texture
	{
		int handle;

		public BlendMode BlendMode { get; set; } = BlendMode.Default;

		public Texture(string fileName)
		{
			handle = DX.LoadGraph(fileName);
		}

		public void Draw(int x, int y)
		{
			Draw(() => DX.DrawGraph(x, y, handle, DX.TRUE));
		}

		public void Draw(int x, int y, System.Drawing.Rectangle rectangle)
		{
			Draw(() => DX.DrawRectGraph(x, y, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, handle, DX.TRUE));
		}

		void Draw(System.Func<int> draw)
		{
			if (handle == -1)
			{
				return;
			}
			if (BlendMode == BlendMode.Add)
			{
				DX.SetDrawBlendMode(DX.DX_BLENDMODE_ADD, 255);
				draw();
				DX.SetDrawBlendMode(DX.DX_BLENDMODE_NOBLEND, 0);
			}
			else
			{
				draw();
			}
		}
	}
}
