/*
 * Holds the start time, in milliseconds, of one measure, as Score builds it.
 */
namespace Taiko
{
    class MeasureLine
    {
        public int TimeMillisec;
    }
}
