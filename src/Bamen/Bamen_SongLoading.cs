/*
 * A transition scene. Byoga shows "ロード中" for draw calls 0..279 and the done message from 281 on,
 * and draws neither at 280. On call 300 it switches to the play scene.
 */
using Amaoto;

namespace Taiko.Bamen
{
	class Bamen_SongLoading : Taiko_BamenBase
	{
		public static int Font = DxLibDLL.DX.CreateFontToHandle("FOT-大江戸勘亭流 Std E", 50, 1, 3, 1, 4);

		public static Taiko_BamenBase Sakusei()
		{
			return new Bamen_SongLoading();
		}

		int loadcount = 0;

		public override void Hajimari()
		{

		}

		public override void Koushin()
		{
		}

		public override void Byoga()
		{
			DxLibDLL.DX.SetDrawMode(DxLibDLL.DX.DX_DRAWMODE_BILINEAR);   // 画像の拡大・縮小時の補間方法を設定

			if (loadcount < 280)
			{
				DxLibDLL.DX.DrawStringToHandle(20, 20,
					"ロード中", 0xFFFFFF, Font);
			}

			if (loadcount > 280)
			{
				DxLibDLL.DX.DrawStringToHandle(20, 20,
					"ロード完了\n演奏画面へ移動中...", 0xFFFFFF, Font);
			}

			if (loadcount == 300)
			{
				Taiko_BamenControl.Singleton_pattern.ChangeBamen("Enso");
			}

			loadcount++;
		}

		public override void Owari()
		{
		}
	}
}
