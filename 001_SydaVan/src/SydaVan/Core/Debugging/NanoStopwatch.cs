using SydaVan.Core.Indexes.Sets;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace SydaVan.Core.Debugging
{
	/// <summary>
	/// Time span accurate to a nanosecond class
	/// </summary>
	public class NanoStopwatch : System.Diagnostics.Stopwatch
	{
		object m_lock = new object();

		/// <summary>
		/// The value of one nanosecond, to get ellapsed nanoseconds, you muliply the Stopwatch.ElapsedTicks by this value.
		/// </summary>
		public double NanoSecondsPerTick = 1000000000.0 / System.Diagnostics.Stopwatch.Frequency;

		private List<Pair<string, long>> m_laps;

		/// <summary>
		/// Gets the total ellapsed time for the stopwatch measured in nanoseconds.
		/// </summary>
		public long EllapsedNanoSeconds
		{
			get
			{
				// The multiplication could overflow a long only after an extremely long run.
				return (long)(this.NanoSecondsPerTick * base.ElapsedTicks);
			}
		}

		/// <summary>
		/// Gets the total ellapsed time for the stopwatch measured in microseconds.
		/// </summary>
		public long EllapsedMicroSeconds
		{
			get
			{
				// Integer division, so any part below one microsecond is dropped: 1,999 ns gives
				// 1.
				return this.EllapsedNanoSeconds / 1000L;
			}
		}
	}
}
