/*
 * Parses a plain chart string into note and measure-line arrays. The constructor keeps only the
 * digits 1-4 up to each comma, passes them with the measure's start time to
 * CreateNoteDuringMeasure, and then advances the time by four beats at StartBPM. Every other
 * character, including 0, is dropped, so it takes no time within its measure. StartBPM is used for
 * the whole chart.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Taiko
{
    class Score
    {
        public double StartBPM = 60;
        public int OffsetMillisec = 0;
        public Note[] Notes;
        public MeasureLine[] MeasureLines;

		/// <summary>[1;2;3;4;]をキーにして，Noteのリストを取得します
		/// </summary>
		public IEnumerable<Note> CreateNoteDuringMeasure(StringBuilder sb, NoteInfo info)
        {
            // Every character of sb advances time by one beat of 60000 / BPM ms. For example, at
            // 120 BPM "12" gives a Don at the pivot and a Kat 500 ms later.
            var list = new List<Note>();
            var pivotTime = info.PivotTimeMillisec;
            var timeMillisec = pivotTime;
            for(int i = 0; i < sb.Length; ++i)
            {
                switch (sb[i])
                {
                    case '1':
                        list.Add(new Note(NoteType.Don,timeMillisec));
                        break;
                    case '2':
                        list.Add(new Note(NoteType.Kat, timeMillisec));
                        break;
                    case '3':
                        list.Add(new Note(NoteType.DonBig, timeMillisec));
                        break;
                    case '4':
                        list.Add(new Note(NoteType.KatBig, timeMillisec));
                        break;
                    default:
                        break;
                }
                // The cast truncates each step, so at 90 BPM each beat is 666 ms rather than
                // 666.67, and the error adds up across a measure.
                timeMillisec += (int)(60000 / info.BPM);
            }
            return list;
        }

        public Score(StringBuilder sb)
        {
            // With no input, the chart becomes two measures. At the default 60 BPM, that gives
            // Dons at 0, 1000, 2000 and 3000, Kats at 4000 to 7000, and measure lines at 0 and
            // 4000.
            if (sb == null)
                sb = new StringBuilder("1111,2222,");
            var strings = new StringBuilder();
            var notes = new List<Note>();
            var measureLines = new List<MeasureLine>();
            var timeMillisec = 0;

            for (int i = 0; i < sb.Length; ++i)
            {
                var ch = sb[i];
                switch (ch)
                {
                    case '1':
                    case '3':
                        strings.Append(ch);
                        break;
                    case '2':
                    case '4':
                        strings.Append(ch);
                        break;
                    case ',':
                        notes.AddRange(CreateNoteDuringMeasure(strings, new NoteInfo { BPM = StartBPM, PivotTimeMillisec = timeMillisec }));
                        // The measure line is recorded at the measure's start, before the time
                        // advances.
                        measureLines.Add(new MeasureLine { TimeMillisec = timeMillisec });
                        strings.Clear();
                        // The next measure starts one measure later; at the default 60 BPM that is
                        // 240000 / 60 = 4000 ms.
                        timeMillisec += (int)(60000 * 4 / StartBPM);
						break;
                }
            }
            // Digits after the last comma never reach a measure, so they are discarded.
            Notes = notes.ToArray();
            MeasureLines = measureLines.ToArray();
        }
    }
}
