/*
 * An entry scene whose only work is setting bilinear drawing each frame; its other lifecycle
 * methods are empty.
 */
using Amaoto;
using DxLibDLL;

namespace Taiko.Bamen
{
	class Bamen_Entry : Taiko_BamenBase
	{
		public static int Font = DX.CreateFontToHandle("FOT-大江戸勘亭流 Std E", 50, 1, 34);

		public static Taiko_BamenBase Sakusei()
		{
			return new Bamen_Entry();
		}

		public override void Hajimari()
		{

		}

		public override void Koushin()
		{
		
		}

		public override void Byoga()
		{
			DxLibDLL.DX.SetDrawMode(DxLibDLL.DX.DX_DRAWMODE_BILINEAR);   // 画像の拡大・縮小時の補間方法を設定
		}

		public override void Owari()
		{
		}
	}
}
