// Replacement for the TJADotNet chart reader, written from the play screen that calls it and the TJA
// chart format: the BPM, OFFSET and COURSE headers, the note digits of each #START ... #END, measures,
// #BPMCHANGE, #SCROLL and #MEASURE. Everything else is skipped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TJADotNet.Format;

namespace TJADotNet
{
	public class TJADotNet
	{
		static readonly string[] CourseNames = { "Easy", "Normal", "Hard", "Oni", "Edit" };

		public Chart Chart { get; } = new Chart();

		int course = 3;  // Oni, for a chart with no COURSE
		double time;     // microseconds from the start of the audio
		double bpm;
		double scroll;
		double measure;  // a/b of #MEASURE

		public TJADotNet(string text)
		{
			double startBPM = 120, offset = 0;
			bool inChart = false;
			var items = new List<string>();   // the digits and commands of the measure not yet ended
			foreach (var rawLine in text.Split('\n'))
			{
				var line = rawLine.Split(new[] { "//" }, StringSplitOptions.None)[0].Trim();
				if (!inChart)
				{
					var value = line.Substring(line.IndexOf(':') + 1).Trim();
					if (line.StartsWith("BPM:")) startBPM = Number(value);
					if (line.StartsWith("OFFSET:")) offset = Number(value);
					if (line.StartsWith("COURSE:")) course = CourseNumber(value);
					if (line.StartsWith("#START"))
					{
						inChart = true;
						// The first measure starts at -OFFSET seconds.
						time = -offset * 1000000;
						bpm = startBPM;
						scroll = 1;
						measure = 1;
						items.Clear();
					}
				}
				else if (line.StartsWith("#END"))
				{
					inChart = false;
				}
				else if (line.StartsWith("#"))
				{
					items.Add(line);
				}
				else
				{
					foreach (char ch in line)
					{
						if (ch >= '0' && ch <= '9') items.Add(ch.ToString());
						if (ch == ',') EndMeasure(items);
					}
				}
			}
		}

		static double Number(string value) => double.Parse(value, CultureInfo.InvariantCulture);

		static int CourseNumber(string value)
		{
			int index = Array.FindIndex(CourseNames, name => string.Equals(name, value, StringComparison.OrdinalIgnoreCase));
			return index >= 0 ? index : int.Parse(value);
		}

		/// <summary>
		/// Microseconds of a whole measure, 4 x (a/b) beats at the BPM in force.
		/// </summary>
		double MeasureLength() => 4 * measure * 60000000 / bpm;

		/// <summary>
		/// Every digit takes an equal share of the measure; a measure with no digits is a rest.
		/// </summary>
		void EndMeasure(List<string> items)
		{
			int digits = items.Count(item => item[0] != '#');
			foreach (var item in items)
			{
				if (item[0] == '#')
				{
					Command(item);
					continue;
				}
				int note = item[0] - '0';
				if (note >= 1 && note <= 4)
				{
					Chart.Courses[course].Chip.Common.Add(new Chip { Time = time, BPM = bpm, Scroll = scroll, CanShow = true, NoteType = (Notes)note });
				}
				time += MeasureLength() / digits;
			}
			if (digits == 0)
			{
				time += MeasureLength();
			}
			items.Clear();
		}

		void Command(string line)
		{
			var words = line.Split(new[] { ' ' }, 2);
			var value = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0])
			{
				case "#BPMCHANGE":
					bpm = Number(value);
					break;
				case "#SCROLL":
					scroll = Number(value);
					break;
				case "#MEASURE":
					var fraction = value.Split('/');
					measure = Number(fraction[0]) / Number(fraction[1]);
					break;
			}
		}
	}
}
