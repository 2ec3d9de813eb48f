using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Taiko.Tests
{
	/// <summary>
	/// What the keys reach in the built game.
	/// </summary>
	public class GameRunTests
	{
		const string Devices = @"DONGLE\nBACKUP\nUS I／O\nCREDIT\nNETWORK\nUPDATER\nCARD READER-WRITER\nQR CODE READER";
		const string CentreBar = "DrawGraph 0 0 Texture/SongSelect/Bar_Center_0.png 1";

		static string CentreTitle(List<string> frame)
		{
			var title = frame[frame.IndexOf(CentreBar) + 1];
			return Regex.Match(title, @"^DrawStringToHandle \S+ \S+ (.*) 16777215 \d+$").Groups[1].Value;
		}

		[Fact]
		public void StartShowsTheDeviceCheckThenSongSelectAndEscapeEnds()
		{
			var frames = Game.Run(Game.Empty(70).Concat(new[] { "1" }).Concat(Game.Empty(5)), out int exitCode);

			Assert.Equal(0, exitCode);
			Assert.Contains("SetGraphMode 1920 1080 32", frames[0]);
			for (int i = 0; i < 60; i++)
			{
				Assert.Contains(frames[i], line => line.Contains(" DEVICE CHECK "));
				Assert.Contains(frames[i], line => line.Contains(" " + Devices + " "));
				Assert.Contains(frames[i], line => line.Contains(" " + string.Join(@"\n", Enumerable.Repeat("　　正常", 8)) + " 65280 "));
				Assert.Contains(frames[i], line => line.Contains(" S12100-1-NA-MPR0-A18 "));
			}
			Assert.DoesNotContain(frames[60], line => line.Contains("DEVICE CHECK"));
			Assert.Contains(CentreBar, frames[61]);
			// Escape on frame 70 ends the loop, though more frames follow on the input.
			Assert.Contains("DxLib_End", frames[70]);
			Assert.Equal(71, frames.Count(frame => frame.Contains("ScreenFlip")));
		}

		[Fact]
		public void SongSelectSwitchesSongsAndEnterOpensPlayOnce()
		{
			// The mascot's 59 frames take about 71 frames of the game, so it goes round once first.
			const int k = 145;
			var frames = Game.Run(Game.Empty(k).Concat(new[] { "37", "", "32", "28", "28", "28", "" }), out _);

			var mascot = frames.Skip(61).Take(k - 61).Select(frame => frame.Single(line => line.StartsWith("DrawGraph 20 580 ")));
			Assert.Equal(59, mascot.Distinct().Count());
			string first = CentreTitle(frames[k - 1]);
			Assert.Contains(CentreTitle(frames[k]), new[] { "Sample Beat", "はじめての太鼓" }.Where(title => title != first));
			Assert.Contains("PlaySoundMem Sound/Ka.ogg 1 1", frames[k]);
			Assert.Equal(first, CentreTitle(frames[k + 2]));
			Assert.Contains("PlaySoundMem Sound/Ka.ogg 1 1", frames[k + 2]);
			Assert.Single(frames.Take(k + 3).SelectMany(frame => frame), line => line.StartsWith("LoadSoundMem Sound/Ka.ogg "));

			var afterEnter = frames.Skip(k + 3).SelectMany(frame => frame).ToList();
			Assert.Single(afterEnter, "PlaySoundMem Sound/Don.ogg 1 1");
			Assert.Single(afterEnter, line => line.StartsWith("LoadSoundMem Songs/"));
			Assert.Contains(frames[k + 3], line => line.StartsWith("LoadSoundMem Songs/" + first + ".ogg "));
		}

		[Fact]
		public void PlayScrollsTheNotesStartsTheSongAtZeroAndHitsPlaySounds()
		{
			// Sample Beat's Oni chart (OFFSET -1): time in ms, BPM, scroll, the note's place in Notes.png.
			var notes = new[]
			{
				(1000, 120, 1.0, 195), (2000, 120, 1.0, 390), (3000, 120, 1.0, 585), (4000, 120, 1.0, 780),
				(7000, 240, 2.0, 195), (7125, 240, 2.0, 195), (7250, 240, 2.0, 390), (7375, 240, 2.0, 390)
			};
			bool sampleFirst = new TJAControl(Path.Combine(Game.SrcDir, "Songs")).SelectItemList[0].Title == "Sample Beat";
			// The character's 1039 frames take about 312 frames of the game, so they go round once
			// before the hits.
			var keys = Game.Empty(65).Concat(new[] { sampleFirst ? "" : "37", "", "28" }).Concat(Game.Empty(330))
				.Concat(new[] { "33", "", "36", "", "32", "", "37", "", "1" });
			var frames = Game.Run(keys, out int exitCode);
			const int enter = 67;

			// The timer starts on the frame after the screen opens, at -3000 ms, and the clock runs
			// at 60 frames a second.
			for (int f = enter + 1; f <= enter + 185; f++)
			{
				long timer = -3000 + (f * 1000000L / 60 - (enter + 1) * 1000000L / 60) / 1000;
				var expected = notes.Reverse().Select(note => string.Format("DrawRectGraph {0} 290 {1} 0 195 195 Notes.png 1",
					520 + (int)((note.Item1 - timer) * (double)note.Item2 * note.Item3 * 2.0 / 502.8594 * 1.50), note.Item4));
				Assert.Equal(expected, frames[f].Where(line => Regex.IsMatch(line, @"^DrawRectGraph -?\d+ 290 [1-9]\d* 0 195 195 Notes.png 1$")));
			}
			Assert.Contains(frames[enter + 1], line => line.StartsWith("DrawStringToHandle 1625 20 Sample Beat "));
			Assert.Equal(enter + 181, frames.FindIndex(frame => frame.Contains("PlaySoundMem Songs/Sample Beat.ogg 1 1")));

			const string judge = "DrawRectGraph 545 205 0 0 135 90 Texture/Enso/Judge.png 1";
			Assert.Equal(0, exitCode);
			int hit = enter + 331;
			Assert.DoesNotContain(judge, frames.Take(hit).SelectMany(frame => frame));
			// The mark is drawn once a frame, however many notes the chart has.
			Assert.Single(frames[hit], judge);
			Assert.Contains("PlaySoundMem Sound/Don.ogg 1 1", frames[hit]);
			Assert.Contains("PlaySoundMem Sound/Don.ogg 1 1", frames[hit + 2]);
			Assert.Contains("PlaySoundMem Sound/Ka.ogg 1 1", frames[hit + 4]);
			Assert.Contains("PlaySoundMem Sound/Ka.ogg 1 1", frames[hit + 6]);
		}
	}
}
