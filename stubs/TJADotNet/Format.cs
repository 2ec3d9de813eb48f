// Replacement for TJADotNet's chart types, written from the play screen that draws them.
using System.Collections.Generic;

namespace TJADotNet.Format
{
	public enum Notes
	{
		Don = 1,
		Ka,
		DON,
		KA
	}

	public class Chip
	{
		/// <summary>
		/// Microseconds from the start of the song's audio.
		/// </summary>
		public double Time { get; set; }
		public double BPM { get; set; }
		public double Scroll { get; set; }
		public bool CanShow { get; set; }
		public Notes NoteType { get; set; }
	}

	public class Chips
	{
		public List<Chip> Common { get; } = new List<Chip>();
	}

	public class Course
	{
		public Chips Chip { get; } = new Chips();
	}

	public class Chart
	{
		/// <summary>
		/// One course for each number: Easy, Normal, Hard, Oni, Edit.
		/// </summary>
		public Course[] Courses { get; } = { new Course(), new Course(), new Course(), new Course(), new Course() };
	}
}
