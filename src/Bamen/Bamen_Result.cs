/*
 * A result scene that returns to song select on the first update in which Return's held count in
 * Taiko_Nyuryoku is exactly 1, that is, on a new press.
 */
using Amaoto;

namespace Taiko.Bamen
{
	class Bamen_Result : Taiko_BamenBase
	{
		public static Taiko_BamenBase Sakusei()
		{
			return new Bamen_Result();
		}

		public override void Hajimari()
		{
			
		}

		public override void Koushin()
		{
			if (Taiko_Nyuryoku.Singleton_pattern.Taiko_GetCount((int)Keys.Key.Return) == 1)
				{
					Taiko_BamenControl.Singleton_pattern.ChangeBamen("SongSelect");
				}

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
