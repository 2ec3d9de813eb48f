/*
 * Tests the song list and the screens in this process. The constructor switches to src/ and takes
 * the screen controller's singleton. Each test then calls ChangeBamen, Byoga or Koushin directly
 * and reads the private nowBamen field to learn which screen is current.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using DxLibDLL;
using Taiko.Bamen;
using Xunit;

namespace Taiko.Tests
{
	/// <summary>
	/// The song list and the screens that no key opens, in this process with src/ as the working
	/// directory.
	/// </summary>
	public class ScreenTests
	{
		Taiko_BamenControl control;

		public ScreenTests()
		{
			// Relative paths such as "Songs/" and the tests' asset paths resolve against src/.
			Directory.SetCurrentDirectory(Game.SrcDir);
			Game.Trace(() => control = Taiko_BamenControl.Singleton_pattern);
		}

		object NowBamen() => typeof(Taiko_BamenControl).GetField("nowBamen", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);

		[Fact]
		public void SongListReadsTheShiftJisHeadersIntoARing()
		{
			var items = new TJAControl("Songs/").SelectItemList;

			Assert.Equal(new[] { "Sample Beat", "はじめての太鼓" }, items.Select(item => item.Title).OrderBy(title => title));
			// Sample Beat has header lines after its GENRE; はじめての太鼓 has none.
			var sample = items.Single(item => item.Title == "Sample Beat");
			var first = items.Single(item => item.Title == "はじめての太鼓");
			Assert.Equal(("(ゲーム＆バラエティー)", 13047173u), (sample.Genre, sample.GenreColor));
			Assert.Equal(("(ポップス)", 52945u), (first.Genre, first.GenreColor));
			// With two songs the ring closes on itself, so item 0's Next and Prev are both item 1.
			Assert.Same(items[1], items[0].Next);
			Assert.Same(items[1], items[0].Prev);
			Assert.Same(items[0], items[1].Next);

			var path = Path.GetTempFileName();
			// The second, empty TITLE line must not replace the first.
			File.WriteAllBytes(path, System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes("TITLE:太鼓\nTITLE:\n"));
			Assert.Equal("太鼓", new TJA(path).Title);
			File.Delete(path);
		}

		[Fact]
		public void SongLoadingShowsLoadingThenDoneThenPlayOnFrame300()
		{
			Game.Trace(() => control.ChangeBamen("SongSelect"));
			Game.Trace(() => control.ChangeBamen("SongLoading"));
			// Draws frames 0 to 300. Frame 300 is where the song's audio loads and play opens.
			var frames = Enumerable.Range(0, 301).Select(i => Game.Trace(control.Byoga)).ToList();

			Assert.All(frames.Take(280), frame => Assert.Contains(frame, line => line.Contains(" ロード中 ")));
			Assert.DoesNotContain(frames[280], line => line.Contains("ロード"));
			Assert.All(frames.Skip(281), frame => Assert.Contains(frame, line => line.Contains(@" ロード完了\n演奏画面へ移動中... ")));
			Assert.DoesNotContain(frames.Take(300).SelectMany(frame => frame), line => line.StartsWith("LoadSoundMem Songs/"));
			Assert.Contains(frames[300], line => line.StartsWith("LoadSoundMem Songs/" + Bamen_SongSelect.now.Title + ".ogg "));
			Assert.IsType<Bamen_Enso>(NowBamen());
		}

		[Fact]
		public void ResultGoesBackToSongSelectOnEnter()
		{
			Game.Trace(() => control.ChangeBamen("Result"));
			System.Console.SetIn(new StringReader("\n28\n"));
			for (int frame = 0; frame < 2; frame++)
			{
				Assert.IsType<Bamen_Result>(NowBamen());
				DX.ProcessMessage();
				Taiko_Nyuryoku.Singleton_pattern.Taiko_Koushin();
				Game.Trace(control.Koushin);
			}
			Assert.IsType<Bamen_SongSelect>(NowBamen());
		}

		[Fact]
		public void EntryOpensByName()
		{
			// ChangeBamen gives 0 for a screen name it knows.
			Assert.Equal(0, control.ChangeBamen("Entry"));
			Assert.IsType<Bamen_Entry>(NowBamen());
		}
	}
}
