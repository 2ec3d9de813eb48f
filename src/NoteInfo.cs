/*
 * The tempo and start time that Score uses to place the notes of one measure.
 */
namespace Taiko
{
    class NoteInfo
    {
        public double BPM;
        public int PivotTimeMillisec;
    }
}
