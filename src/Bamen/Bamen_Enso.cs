/*
 * The play screen. On start it loads the character animation frames. Each update plays a drum
 * sound for D/F/J/K presses, drives the main timer and starts the song once the timer reaches
 * zero. Each draw lays out the background, the character frame, the judge circle, a hit mark after
 * presses, the notes of course index 3 placed by their time against the timer, and the song title.
 * The chart and audio are chosen from Bamen_SongSelect.now.Title when the instance is built, so
 * that selection must be set before ChangeBamen("Enso").
 */
using System.Text;
using Amaoto;
using TJADotNet.Format;

namespace Taiko.Bamen
{
    class Bamen_Enso : Taiko_BamenBase
	{
		int don = DxLibDLL.DX.LoadSoundMem("Sound\\Don.ogg");
		int ka = DxLibDLL.DX.LoadSoundMem("Sound\\Ka.ogg");
		public static int Font = DxLibDLL.DX.CreateFontToHandle("FOT-大江戸勘亭流 Std E", 50, 1, DxLibDLL.DX.DX_FONTTYPE_ANTIALIASING_EDGE_8X8, 1, 4);
		bool judgeShown=false;

		int count = 0;

		int JudgeX;

		Texture Ryou = new Texture("Texture\\Enso\\Judge.png");

		TJAControl tja = new TJAControl(@"Songs/");

		public static Texture[] CharaFrames = new Texture[1039];
		public static Counter CharaCounter = new Counter(0, 1038, 5000, true);

		/// <summary>
		/// The chart is read as Shift_JIS from Songs/&lt;Title&gt;.tja when the scene object is
		/// created, so a missing file throws inside Sakusei.
		/// </summary>
		TJADotNet.TJADotNet TJA = new TJADotNet.TJADotNet(System.IO.File.ReadAllText(
			@"Songs/" + Bamen_SongSelect.now.Title + ".tja",
			System.Text.Encoding.GetEncoding("Shift_JIS")));

		/// <summary>
		/// The timer begins at -3000, which gives lead time before Value reaches 0, the point where
		/// Koushin starts the song.
		/// </summary>
		Counter MainTimer = new Counter(-3000, int.MaxValue, 1000, false);

		Texture txNotes = new Texture("Notes.png");
		Sound Song = new Sound("Songs\\" + Bamen_SongSelect.now.Title + ".ogg");
		bool songStarted = false;
		Input input = new Input();

		Back back = new Back();

		public static Taiko_BamenBase Sakusei()
		{
			return new Bamen_Enso();
		}

		public override void Hajimari()
		{
			CharaCounter.Start();
			// One frame is loaded for each counter value from 0 to 1038. The array is static, so
			// the frames are reloaded every time a play screen starts.
			for (int i = 0; i < 1039; ++i)
			{
				CharaFrames[i] = new Texture("Texture\\Enso\\Chara\\Normal\\" + i + ".png");
			}
		}

		public override void Koushin()
		{
			CharaCounter.Tick();

			input.Update();
			int ka_L = (int)Keys.Key.D;
			int don_L = (int)Keys.Key.F;
			int don_R = (int)Keys.Key.J;
			int ka_R = (int)Keys.Key.K;

			if (input.IsPushedKey(ka_L) || input.IsPushedKey(ka_R))
			{
				DxLibDLL.DX.PlaySoundMem(ka, DxLibDLL.DX.DX_PLAYTYPE_BACK);
			}

			if (input.IsPushedKey(don_L) || input.IsPushedKey(don_R))
			{
				DxLibDLL.DX.PlaySoundMem(don, DxLibDLL.DX.DX_PLAYTYPE_BACK);
			}

			MainTimer.Tick();

			// Tick runs before this check. The timer is started only while it is still in its
			// Initial state.
			if (MainTimer.State == TimerState.Initial)
			{
				MainTimer.Start();
			}

			// The song starts once, when the timer reaches zero, which lines the chart up with the
			// audio.
			if (!songStarted && MainTimer.Value >= 0)
			{
				Song.Play(true);
				songStarted = true;
			}
			if (!Song.IsPlaying)
			{
				Song.Stop();
			}
		}

		public override void Byoga()
		{
			DxLibDLL.DX.SetDrawMode(DxLibDLL.DX.DX_DRAWMODE_BILINEAR);   // 画像の拡大・縮小時の補間方法を設定


			back.BackGBUP();
			back.Line();
			// The counter value indexes the frame array directly, so it has to stay within
			// 0..1038.
			CharaFrames[CharaCounter.Value].Draw(-50, -50);
			JudgeX = 520;
			// The judge circle is drawn with additive blending, which is then reset so later draws
			// use the default mode.
			txNotes.BlendMode = BlendMode.Add;
			txNotes.Draw(JudgeX, 290, new System.Drawing.Rectangle(0, 0, 195, 195));
			txNotes.BlendMode = BlendMode.Default;

			// The judge-mark count advances once a frame.
			if (input.IsPushedKey((int)Keys.Key.F) || input.IsPushedKey((int)Keys.Key.J) || input.IsPushedKey((int)Keys.Key.D) || input.IsPushedKey((int)Keys.Key.K))
			{
				// A press shows the mark. With no press, it hides only when count is exactly 57,
				// and count is not reset when it hides.
				judgeShown = true;
			}
			else
				if (count == 57)
			{
				judgeShown = false;
			}
			if (judgeShown)
			{
				// While shown, counts 0..4 draw the mark at y 205 and counts 3..59 draw it at y
				// 215, so counts 3 and 4 draw both. At 59, count resets to 0 and is then
				// incremented to 1.
				if (count < 5)
					Ryou.Draw(JudgeX + 25, 205, new System.Drawing.Rectangle(0, 0, 135, 90));

				if (count > 2 && count < 60)
					Ryou.Draw(JudgeX + 25, 215 , new System.Drawing.Rectangle(0, 0, 135, 90));

				if (count > 58) count = 0;

				count++;
			}

			// The loop runs from the last chip to the first, so earlier notes are drawn last and
			// end up on top of later ones.
			for (int i = TJA.Chart.Courses[3].Chip.Common.Count - 1; i >= 0; --i)
			{
				var chip = TJA.Chart.Courses[3].Chip.Common[i];//chipを指定　→   TJA.Chart.Courses[COURSE-4oni1].Chip.Common(Branch)[Int]
				double deltaTime = chip.Time / 1000.0 - MainTimer.Value;
				// For example, with deltaTime 1000, BPM 120 and Scroll 1:
				// 1000*120*1*2.0/502.8594*1.5 ≈ 715.9, truncated to 715, so x = 1235. A deltaTime
				// of 0 puts the note on the judge circle.
				int estimatedX = JudgeX + (int)(deltaTime * chip.BPM * chip.Scroll * 2.0 / 502.8594 * 1.50);

				if (chip.CanShow)
				{
					// Each note type uses a 195-pixel cell of Notes.png at x 195, 390, 585 or 780.
					// Cell 0 is the judge circle drawn above.
					if (chip.NoteType == Notes.Don) txNotes.Draw(estimatedX, 290, new System.Drawing.Rectangle(195, 0, 195, 195));
					if (chip.NoteType == Notes.Ka) txNotes.Draw(estimatedX, 290, new System.Drawing.Rectangle(390, 0, 195, 195));
					if (chip.NoteType == Notes.DON) txNotes.Draw(estimatedX, 290, new System.Drawing.Rectangle(585, 0, 195, 195));
					if (chip.NoteType == Notes.KA) txNotes.Draw(estimatedX, 290, new System.Drawing.Rectangle(780, 0, 195, 195));
				}
			}

			// BackGB is drawn after the notes, so its images cover any notes that overlap them.
			back.BackGB();

			// This right-aligns the title 20 px from the 1920-wide screen edge. The width is
			// measured with the title's Shift_JIS byte count as its length.
			DxLibDLL.DX.DrawStringToHandle(1920 - (20 + DxLibDLL.DX.GetDrawStringWidthToHandle(Bamen_SongSelect.now.Title, Encoding.GetEncoding("Shift_JIS").GetByteCount(Bamen_SongSelect.now.Title), Font)), 20, Bamen_SongSelect.now.Title, 0xFFFFFF, Font);
		}

		public override void Owari()
		{

		}

	}
}
