// Stand-in for the DxLib renderer (DxLibDLL.DX), not the library: it opens no window, draws nothing
// and plays nothing. Each call that acts writes one line to standard output, its name and then its
// arguments; each line of standard input holds the key codes held during one frame; the clock counts
// ScreenFlip calls at 60 frames a second.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DxLibDLL
{
	public static class DX
	{
		public const int TRUE = 1;
		public const int DX_SCREEN_BACK = -2;
		public const int DX_PLAYTYPE_BACK = 1;
		public const int DX_DRAWMODE_BILINEAR = 1;
		public const int DX_BLENDMODE_NOBLEND = 0;
		public const int DX_BLENDMODE_ALPHA = 1;
		public const int DX_BLENDMODE_ADD = 2;
		public const int DX_FONTTYPE_ANTIALIASING_EDGE_8X8 = 0x23;

		static List<string> files = new List<string>();   // graph and sound handles: index -> path
		static List<int> fontSizes = new List<int>();     // font handles: index -> size
		static HashSet<int> playing = new HashSet<int>();
		static byte[] keys = new byte[256];
		static int screenWidth = 640, screenHeight = 480;
		static long flips = 0;
		static bool ended = false;

		static int Trace(string name, params object[] args)
		{
			var words = args.Select(a => string.Format(CultureInfo.InvariantCulture, "{0}", a).Replace("\n", "\\n"));
			Console.Out.WriteLine(string.Join(" ", new[] { name }.Concat(words)));
			return 0;
		}

		static string Path(int handle) => handle >= 0 && handle < files.Count ? files[handle] : handle.ToString();

		static int Load(string name, string path)
		{
			path = path.Replace('\\', '/');
			int handle = -1;
			if (File.Exists(path))
			{
				files.Add(path);
				handle = files.Count - 1;
			}
			Trace(name, path, handle);
			return handle;
		}

		public static int SetOutApplicationLogValidFlag(int flag) => Trace(nameof(SetOutApplicationLogValidFlag), flag);
		public static int ChangeWindowMode(int flag) => Trace(nameof(ChangeWindowMode), flag);
		public static int SetMainWindowText(string text) => Trace(nameof(SetMainWindowText), text);
		public static int SetWindowStyleMode(int mode) => Trace(nameof(SetWindowStyleMode), mode);
		public static int SetWindowSizeChangeEnableFlag(int flag) => Trace(nameof(SetWindowSizeChangeEnableFlag), flag);
		public static int SetAlwaysRunFlag(int flag) => Trace(nameof(SetAlwaysRunFlag), flag);
		public static int SetWindowSizeExtendRate(float rate) => Trace(nameof(SetWindowSizeExtendRate), rate);
		public static int SetUseMaskScreenFlag(int flag) => Trace(nameof(SetUseMaskScreenFlag), flag);
		public static int SetUseASyncLoadFlag(int flag) => Trace(nameof(SetUseASyncLoadFlag), flag);
		public static int DxLib_Init() => Trace(nameof(DxLib_Init));
		public static int SetDrawScreen(int screen) => Trace(nameof(SetDrawScreen), screen);
		public static int ClearDrawScreen() => Trace(nameof(ClearDrawScreen));
		public static int SetDrawMode(int mode) => Trace(nameof(SetDrawMode), mode);
		public static int SetDrawBlendMode(int mode, int param) => Trace(nameof(SetDrawBlendMode), mode, param);

		public static int SetGraphMode(int width, int height, int colorBitDepth)
		{
			screenWidth = width;
			screenHeight = height;
			return Trace(nameof(SetGraphMode), width, height, colorBitDepth);
		}

		public static int GetDrawScreenSize(out int width, out int height)
		{
			width = screenWidth;
			height = screenHeight;
			return 0;
		}

		public static int DxLib_End()
		{
			ended = true;
			return Trace(nameof(DxLib_End));
		}

		public static int ScreenFlip()
		{
			flips++;
			return Trace(nameof(ScreenFlip));
		}

		/// <summary>
		/// Reads one frame's held keys from standard input; -1 at its end or after DxLib_End.
		/// </summary>
		public static int ProcessMessage()
		{
			string line = ended ? null : Console.In.ReadLine();
			if (line == null)
			{
				return -1;
			}
			keys = new byte[256];
			foreach (var key in line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				keys[int.Parse(key)] = 1;
			}
			return 0;
		}

		public static int GetHitKeyStateAll(byte[] keyStateArray)
		{
			Array.Copy(keys, keyStateArray, keys.Length);
			return 0;
		}

		/// <summary>
		/// Unlike DxLib, whose count follows the real clock in microseconds, this one moves only
		/// when ScreenFlip is called: one flip gives 1000000 / 60 = 16666 after integer division,
		/// and 60 flips give 1000000.
		/// </summary>
		public static long GetNowHiPerformanceCount() => flips * 1000000 / 60;

		public static int LoadGraph(string fileName) => Load(nameof(LoadGraph), fileName);
		public static int DrawGraph(int x, int y, int grHandle, int transFlag) => Trace(nameof(DrawGraph), x, y, Path(grHandle), transFlag);
		public static int DrawGraphF(float x, float y, int grHandle, int transFlag) => Trace(nameof(DrawGraphF), x, y, Path(grHandle), transFlag);

		public static int DrawRectGraph(int destX, int destY, int srcX, int srcY, int width, int height, int grHandle, int transFlag)
		{
			return Trace(nameof(DrawRectGraph), destX, destY, srcX, srcY, width, height, Path(grHandle), transFlag);
		}

		/// <summary>
		/// Gives the width and height from the PNG's header.
		/// </summary>
		public static int GetGraphSize(int grHandle, out int width, out int height)
		{
			var header = new byte[24];
			width = height = 0;
			if (grHandle < 0 || grHandle >= files.Count)
			{
				return -1;
			}
			using (var file = File.OpenRead(files[grHandle]))
			{
				file.Read(header, 0, header.Length);
			}
			// DxLib gives the size of the image it loaded. This stub instead reads the PNG's IHDR
			// chunk, which holds the width at bytes 16 to 19 and the height at bytes 20 to 23,
			// big-endian.
			width = header[16] << 24 | header[17] << 16 | header[18] << 8 | header[19];
			height = header[20] << 24 | header[21] << 16 | header[22] << 8 | header[23];
			return 0;
		}

		public static int LoadSoundMem(string fileName) => Load(nameof(LoadSoundMem), fileName);
		/// <summary>
		/// A sound counts as playing from PlaySoundMem until StopSoundMem. Unlike DxLib, it never
		/// stops by itself when the audio runs out.
		/// </summary>
		public static int CheckSoundMem(int soundHandle) => playing.Contains(soundHandle) ? 1 : 0;

		public static int PlaySoundMem(int soundHandle, int playType, int topPositionFlag = TRUE)
		{
			playing.Add(soundHandle);
			return Trace(nameof(PlaySoundMem), Path(soundHandle), playType, topPositionFlag);
		}

		public static int StopSoundMem(int soundHandle)
		{
			playing.Remove(soundHandle);
			return Trace(nameof(StopSoundMem), Path(soundHandle));
		}

		public static int CreateFontToHandle(string fontName, int size, int thick, int fontType, int charSet = -1, int edgeSize = -1)
		{
			fontSizes.Add(size);
			Trace(nameof(CreateFontToHandle), fontName, size, thick, fontType, charSet, edgeSize);
			return fontSizes.Count - 1;
		}

		public static int GetFontSizeToHandle(int fontHandle) => fontSizes[fontHandle];
		/// <summary>
		/// DxLib measures the drawn glyphs. Here every character is taken as half the font size
		/// wide, so 4 characters at size 20 give 40.
		/// </summary>
		public static int GetDrawStringWidthToHandle(string text, int strLen, int fontHandle) => strLen * fontSizes[fontHandle] / 2;

		public static int DrawStringToHandle(int x, int y, string text, uint color, int fontHandle)
		{
			return Trace(nameof(DrawStringToHandle), x, y, text, color, fontHandle);
		}
	}
}
