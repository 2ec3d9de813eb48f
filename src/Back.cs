/*
 * Draws the play screen's scenery. BackGBUP and BackGBUP_Clear draw the upper background as tiled
 * layers that scroll left and bob up and down, driven by two looping counters. Line draws a base
 * image over them, and BackGB draws the drum images and the lower background. The fields keep
 * scroll offsets and counter state between calls, so one Back instance must be reused, and each
 * call moves the scenery one step further.
 */
using Amaoto;

namespace Taiko
{
	class Back
	{
		int alpha = 255;   //アルファ値(透明度)取得用変数
		int add = 1;    //アルファ値加算用変数

		int alpha1 = 0;//アルファ値(透明度)取得用変数
		int add1 = 10; //アルファ値加算用変数

		int count = 0; //カウント変数

		/// <summary>
		/// xf is the horizontal offset of the first layer only; xf1 is shared by every other layer.
		/// yf is the bob offset for Background_up2, and yf1 is the bob offset for the remaining
		/// layers.
		/// </summary>
		float xf=0.0f;
		float yf=0.0f;
		float xf1 = 0.0f;
		float yf1 = 0.0f;

		int Mtaiko = DxLibDLL.DX.LoadGraph("Texture\\Enso\\m_taiko\\1.png");
		int Taiko = DxLibDLL.DX.LoadGraph("Texture\\Enso\\m_taiko\\Taiko.png");
		int Background = DxLibDLL.DX.LoadGraph("Texture\\Enso\\Background\\Back.png");
		int Background_up = DxLibDLL.DX.LoadGraph("Texture\\Enso\\Background_up\\UPScroll_0.png");
		int Background_up2 = DxLibDLL.DX.LoadGraph("Texture\\Enso\\Background_up\\Normal_Mof.PNG");
		int Background_up3 = DxLibDLL.DX.LoadGraph("Texture\\Enso\\Background_up\\UPScroll_1.png");
		int Chara = DxLibDLL.DX.LoadGraph("Texture\\Enso\\Background_up\\Chara.PNG");
		int Normal0 = DxLibDLL.DX.LoadGraph("Texture\\Enso\\Background_up\\Normal_0.PNG");
		int Normal1 = DxLibDLL.DX.LoadGraph("Texture\\Enso\\Background_up\\Normal_1.PNG");
		int Normal2 = DxLibDLL.DX.LoadGraph("Texture\\Enso\\Background_up\\Normal_2.PNG");
		int Base = DxLibDLL.DX.LoadGraph("Texture\\Enso\\Base\\Base.png");

		/// <summary>
		/// Both counters are started and ticked inside the BackGBUP methods, and their values are
		/// folded into a rise-and-fall bob.
		/// </summary>
		Counter BgUp = new Counter(0, 35, 40000, true);
		Counter BgUp1 = new Counter(0, 30, 46666, true);

		public void BackGB()
		{
			DxLibDLL.DX.DrawGraph(-4, 273, Mtaiko, 1);
			DxLibDLL.DX.DrawGraph(320, 300, Taiko, 1);
			DxLibDLL.DX.DrawGraph(0, 540, Background, 1);
		}

		public void BackGBUP()
		{
			alpha += add;//アルファ値加算用変数をアルファ値(透明度)取得用変数に加算
			if (alpha == 0 || alpha == 255)
			{//アルファ値(透明度)取得用変数が0または255になったら
				add = -add;//アルファ値加算用変数に-1をかける
			}

			DxDLLEx.DrawTileGraph(0, 1920, 0, 1080, xf, 0, Background_up);
			DxDLLEx.DrawTileGraph(0, 1920, 0, 1080, xf1, yf - 15, Background_up2);
			DxDLLEx.DrawTileGraph(0, 1920, 0, 1080, xf1, yf1 - 15, Background_up3);
			DxDLLEx.DrawTileGraph(0, 1920, 0, 1080, xf1, yf1 - 15, Normal0);
			DxDLLEx.DrawTileGraph(0, 1920, 0, 1080, xf1, yf1 - 15, Normal1);
			DxDLLEx.DrawTileGraph(0, 1920, 0, 1080, xf1, yf1 - 15, Normal2);

			BgUp.Start();
			BgUp.Tick();
			// Values below 17.5 pass straight through, and larger ones are mirrored as 35 - value,
			// so yf rises and then falls back. For example, a value of 20 gives yf = 15.
			if (BgUp.Value < 17.5) yf = BgUp.Value; else yf = 35 - BgUp.Value;

			BgUp1.Start();
			BgUp1.Tick();
			if (BgUp1.Value < 15) yf1 = BgUp1.Value; else yf1 = 30 - BgUp1.Value;

			// The second group moves 2 per call against 1 for the first, so it scrolls twice as
			// fast. DrawTileGraph reduces these ever-decreasing offsets modulo the image width, so
			// they are never reset here.
			xf -= 1; xf1 -= 2;
		}

		public void BackGBUP_Clear()
		{
			alpha += add;//アルファ値加算用変数をアルファ値(透明度)取得用変数に加算
			if (alpha == 0 || alpha == 255)
			{//アルファ値(透明度)取得用変数が0または255になったら
				add = -add;//アルファ値加算用変数に-1をかける
			}

			DxDLLEx.DrawTileGraph(0, 1920, 0, 1080, xf, 0, Background_up);
			DxDLLEx.DrawTileGraph(0, 1920, 0, 1080, xf1, yf - 15, Background_up2);
			DxDLLEx.DrawTileGraph(0, 1920, 0, 1080, xf1, yf1 - 15, Background_up3);
			DxDLLEx.DrawTileGraph(0, 1920, 0, 1080, xf1, yf1 - 15, Normal0);
			DxDLLEx.DrawTileGraph(0, 1920, 0, 1080, xf1, yf1 - 15, Normal1);
			DxDLLEx.DrawTileGraph(0, 1920, 0, 1080, xf1, yf1 - 15, Normal2);

			BgUp.Start();
			BgUp.Tick();
			// The Clear variant folds at 30 and mirrors as 60 - value, where BackGBUP uses 17.5
			// and 35, so the same counter gives a different bob for Background_up2.
			if (BgUp.Value < 30) yf = BgUp.Value; else yf = 60 - BgUp.Value;

			BgUp1.Start();
			BgUp1.Tick();
			if (BgUp1.Value < 15) yf1 = BgUp1.Value; else yf1 = 30 - BgUp1.Value;

			xf -= 1; xf1 -= 2;
		}

		public void Line()
		{
			DxLibDLL.DX.DrawGraph(0, 0, Base, 1);
		}
	}
}
