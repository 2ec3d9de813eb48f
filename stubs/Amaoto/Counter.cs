// Replacement for Amaoto's Counter, written from its callers in the game: a value that moves on by
// one for each interval of DxLib's clock (microseconds).
using DxLibDLL;

namespace Amaoto
{
	public enum TimerState
	{
		Initial,
		Started
	}

	public class Counter
	{
		long begin, end, interval;
		bool isLoop;
		long lastTick;

		public long Value { get; private set; }
		public TimerState State { get; private set; } = TimerState.Initial;

		public Counter(long begin, long end, long interval, bool isLoop)
		{
			this.begin = begin;
			this.end = end;
			this.interval = interval;
			this.isLoop = isLoop;
			Value = begin;
		}

		/// <summary>
		/// Starts counting from now; a running counter goes on as it was.
		/// </summary>
		public void Start()
		{
			if (State == TimerState.Started)
			{
				return;
			}
			State = TimerState.Started;
			lastTick = DX.GetNowHiPerformanceCount();
		}

		/// <summary>
		/// Moves on by one for each whole interval since the last tick; a looping counter runs
		/// begin..end and starts again, one that doesn't loop stops at end.
		/// </summary>
		public void Tick()
		{
			if (State != TimerState.Started)
			{
				return;
			}
			long steps = (DX.GetNowHiPerformanceCount() - lastTick) / interval;
			lastTick += steps * interval;
			if (isLoop)
			{
				Value = begin + (Value - begin + steps) % (end - begin + 1);
			}
			else
			{
				Value = System.Math.Min(end, Value + steps);
			}
		}
	}
}
