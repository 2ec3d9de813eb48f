/*
 * The entry point. It configures DX Library for a 1920x1080, 32-bit window, initializes it, and
 * then runs the frame loop while ProcessMessage returns 0. Each frame it clears the back buffer,
 * refreshes key counts, updates and draws the current scene, checks Escape, and flips the screen.
 */
using Amaoto;

namespace Taiko
{
	class Taiko_GameMain
	{
		public Counter MainTimer = new Counter(-2500, int.MaxValue, 1000, false);

		static void Main(string[] args)
		{



            DxLibDLL.DX.SetOutApplicationLogValidFlag(0);   // Log.txt　を作らない
            DxLibDLL.DX.ChangeWindowMode(1);    //WindowMode (※システムの画面モードと違うときは、フルスクリーン)
            DxLibDLL.DX.SetGraphMode(1920,1080,32);//画面サイズ
            DxLibDLL.DX.SetMainWindowText("Taiko");//Window 左上のタイトル
            DxLibDLL.DX.SetWindowStyleMode(7);      //Window ウインドウ枠、スタイル(標準)
            DxLibDLL.DX.SetWindowSizeChangeEnableFlag(1);   //Window ウインドウサイズを手動変更可能(1)、不可(0)
            DxLibDLL.DX.SetAlwaysRunFlag(1);        //Window background(1)
            // At a rate of 0.6, the 1920x1080 screen shows in a 1152x648 window.
            DxLibDLL.DX.SetWindowSizeExtendRate(0.6f);    //Window size=1.0*rate

            DxLibDLL.DX.SetUseMaskScreenFlag(1);   //create mask screen
            DxLibDLL.DX.DxLib_Init();                 //DX.DxLib.Init()
            DxLibDLL.DX.SetDrawScreen(DxLibDLL.DX.DX_SCREEN_BACK);   //draw without flip



			// Turning off asynchronous loading makes each LoadGraph and LoadSoundMem call finish
			// before it returns.
			DxLibDLL.DX.SetUseASyncLoadFlag(0);
			DxLibDLL.DX.DxLib_Init();                 //DX.DxLib.Init()
            DxLibDLL.DX.SetDrawScreen(DxLibDLL.DX.DX_SCREEN_BACK);   //draw without flip


			Input GameMain_Input = new Input();
			while (DxLibDLL.DX.ProcessMessage() == 0)
            {
                DxLibDLL.DX.ClearDrawScreen();    // 画面を初期化

                //"Taiko_ゲーム外枠"の処理内容
                Taiko_Nyuryoku.Singleton_pattern.Taiko_Koushin();
				// Key counts were refreshed just above, so the scene's update reads this frame's
				// key state.
				Taiko_BamenControl.Singleton_pattern.Koushin();


				Taiko_BamenControl.Singleton_pattern.Byoga();

                // This Input is separate from the ones the scenes keep, so the Escape check does
                // not depend on scene state.
                GameMain_Input.Update();
                if (GameMain_Input.IsPushedKey((int)Keys.Key.Escape))
                {
                    DxLibDLL.DX.DxLib_End();
                }
                // This shows the back buffer drawn this frame, and ClearDrawScreen at the top of
                // the loop erases it for the next.
                DxLibDLL.DX.ScreenFlip();
            }
            DxLibDLL.DX.DxLib_End();        // ＤＸライブラリ使用の終了処理
        }
	}
}
