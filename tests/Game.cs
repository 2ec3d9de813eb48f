using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Taiko.Tests
{
	/// <summary>
	/// Runs the game as users do: the built Taiko.exe under Mono with src/ as its working directory,
	/// one line of held keys a frame, its trace split into frames at each ScreenFlip.
	/// </summary>
	static class Game
	{
		public static readonly string SrcDir = FindSrc();

		static string FindSrc()
		{
			var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (!Directory.Exists(Path.Combine(dir.FullName, "src", "Songs")))
			{
				dir = dir.Parent;
			}
			return Path.Combine(dir.FullName, "src");
		}

		public static IEnumerable<string> Empty(int frames) => Enumerable.Repeat("", frames);

		public static List<List<string>> Run(IEnumerable<string> keyFrames, out int exitCode)
		{
			var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Taiko.exe") + "\"")
			{
				WorkingDirectory = SrcDir,
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				StandardOutputEncoding = System.Text.Encoding.UTF8
			};
			using (var process = Process.Start(start))
			{
				process.StandardInput.Write(string.Join("\n", keyFrames) + "\n");
				process.StandardInput.Close();
				var lines = process.StandardOutput.ReadToEnd().Split('\n');
				process.WaitForExit();
				exitCode = process.ExitCode;
				var frames = new List<List<string>> { new List<string>() };
				foreach (var line in lines)
				{
					frames.Last().Add(line);
					if (line == "ScreenFlip")
					{
						frames.Add(new List<string>());
					}
				}
				return frames;
			}
		}

		/// <summary>
		/// The stand-in's trace lines written while the action runs in this process.
		/// </summary>
		public static List<string> Trace(Action action)
		{
			var writer = new StringWriter();
			var console = Console.Out;
			Console.SetOut(writer);
			try
			{
				action();
			}
			finally
			{
				Console.SetOut(console);
			}
			return writer.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
		}
	}
}
