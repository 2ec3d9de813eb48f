/*
 * A single note: its type and hit time in milliseconds, both set by the constructor.
 */
namespace Taiko
{
    class Note
    {
        public NoteType NoteType = NoteType.Don;
        public int TimeMillisec;
        public Note(NoteType noteType, int time)
        {
            NoteType = noteType;
            TimeMillisec = time;
        }
    }
}
