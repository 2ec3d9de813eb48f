/*
 * The first scene Taiko_BamenControl runs. It draws a fixed device-check list with status text
 * while loadcount is 0..59, and when loadcount is 60 it switches to SongSelect. Because loadcount
 * advances in Byoga, the delay is counted in draw calls, not in time.
 */
using Amaoto;

namespace Taiko.Bamen
{
    class Bamen_Loading : Taiko_BamenBase
	{
		public static int Font = DxLibDLL.DX.CreateFontToHandle("FOT-スーラ Pro B", 32, 1, 34);

		public static Taiko_BamenBase Sakusei()
        {
			return new Bamen_Loading();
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

			string DeviceCheck = "DONGLE\nBACKUP\nUS I／O\nCREDIT\nNETWORK\nUPDATER\nCARD READER-WRITER\nQR CODE READER";
			string DeviceStatus = "　　正常\n　　正常\n　　正常\n　　正常\n　　正常\n　　正常\n　　正常\n　　正常";

			if (loadcount < 60)
			{
				DxLibDLL.DX.DrawStringToHandle(960 - DxLibDLL.DX.GetDrawStringWidthToHandle("DEVICE CHECK",
						 "DEVICE CHECK".Length, Font) + 80, 20,
						 "DEVICE CHECK", 0xFFFFFF, Font);

				// The labels end at x 960, and the statuses start right of 960, offset by their
				// own measured width.
				DxLibDLL.DX.DrawStringToHandle(960 - DxLibDLL.DX.GetDrawStringWidthToHandle(DeviceCheck,
					DeviceCheck.Length, Font), 260, DeviceCheck, 0xFFFFFF, Font);

				DxLibDLL.DX.DrawStringToHandle(960 + DxLibDLL.DX.GetDrawStringWidthToHandle(DeviceStatus,
					DeviceStatus.Length, Font), 260, DeviceStatus, 0x00FF00, Font);

				DxLibDLL.DX.DrawStringToHandle(960 - DxLibDLL.DX.GetDrawStringWidthToHandle("S12100-1-NA-MPR0-A18",
						 "S12100-1-NA-MPR0-A18".Length, Font) + 170,
						 780, "S12100-1-NA-MPR0-A18", 0xFFFFFF, Font);

			}

			// loadcount equals 60 only once, so ChangeBamen runs once, and this scene's Owari is
			// called inside it.
			if (loadcount == 60)
			{
				Taiko_BamenControl.Singleton_pattern.ChangeBamen("SongSelect");
			}

			loadcount++;
		}

		public override void Owari()
        {
        }
	}
}
