/*
 * Reads the TITLE, GENRE and WAVE header lines of a Shift_JIS .tja file into properties, and maps
 * the genre to a display label and a color value. Every line of the form key:value is checked, so
 * a later match for the same key overwrites an earlier one, and lines without a colon are skipped.
 */
using System;
using System.Text;

namespace Taiko
{
    class TJA
    {
        public string Title { get; set; }
        public string Genre { get; set; }
        public uint GenreColor { get; set; }
        public string WaveFilePath { get; set; }
        public int OffsetMilliseconds { get; set; }

		public TJA(string filepath)
		{
			using (var sr = new System.IO.StreamReader(filepath, System.Text.Encoding.GetEncoding("SHIFT_JIS")))
			{
				// The key is the run of non-space characters before a colon. Because \S+ is
				// greedy, "TITLE:a:b" gives the key "TITLE:a", while "TITLE:a b" gives "TITLE"
				// with the value "a b".
				var re = new System.Text.RegularExpressions.Regex(@"(\S+):(.+)");
				string genre = null;   // the GENRE value as read
				while (!sr.EndOfStream)
				{
					var line = sr.ReadLine();
					if (re.IsMatch(line))
					{
						var match = re.Match(line);
						// Keys are upper-cased first, so "title:" and "TITLE:" are treated the
						// same.
						switch (match.Groups[1].Value.ToUpper())
						{
							case "TITLE":
								Title = match.Groups[2].Value;
								break;
							case "GENRE":
								genre = match.Groups[2].Value;
								break;
							case "WAVE":
								WaveFilePath = match.Groups[2].Value;
								break;
							default:
								break;
						}
						// This runs after every matched line, always from the GENRE value as read,
						// so Genre is set to "(未分類)" even when no GENRE line exists.
						switch (genre)
							//テキストの表記に合わせて変えてください
						{
							case "ポップス"://ｼﾌﾄ
								Genre = "(ポップス)";
								break;
							case "アニメ":
								Genre = "(アニメ)";
								break;
							case "ボーカロイド":
								Genre = "(ボーカロイド)";
								break;
							case "キッズ":
								Genre = "(キッズ)";
								break;
							case "クラシック":
								Genre = "(クラシック)";
								break;
							case "ゲームミュージック":
								Genre = "(ゲーム＆バラエティー)";
								break;
							case "ナムコオリジナル":
								Genre = "(ナムコオリジナル)";
								break;
							default:
								Genre = "(未分類)";
								break;
						}
						// The same genre names select the color, and any unlisted or missing genre
						// gets the default color, just as the label falls back above.
						switch (genre)
						{
							case "ポップス"://ｼﾌﾄ
								GenreColor = 52945;
								break;
							case "アニメ":
								GenreColor = 16738740;
								break;
							case "ボーカロイド":
								GenreColor = 14745599;
								break;
							case "キッズ":
								GenreColor = 16776960;
								break;
							case "クラシック":
								GenreColor = 16299008;
								break;
							case "ゲームミュージック":
								GenreColor = 13047173;
								break;
							case "ナムコオリジナル":
								GenreColor = 16729344;
								break;
							default:
								GenreColor = 16777184;
								break;
						}
					}
				}
			}
		}
	}
}
