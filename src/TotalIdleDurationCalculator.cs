/*
 * Adds two gaps, each clamped at zero: latest ID time to earliest milking start, and latest
 * milking end to latest confirm time.
 */
using System;
using IxleRa.EVRANO.Platform.ParlorPerformanceCommon.MilkPerformance.Interfaces;

namespace IxleRa.EVRANO.Platform.ParlorPerformanceCommon.MilkPerformance
{
    public class TotalIdleDurationCalculator : ITotalIdleDurationCalculator
    {
        public TimeSpan Calculate(DateTime minMilkStart, DateTime maxId, DateTime maxMilkConfirm, DateTime maxMilkEnd)
        {
            // Example: a start at 10:05 after a last ID at 10:02 gives 3 minutes, and a confirm at
            // 10:30 after an end at 10:25 adds 5, for 8 in total.
            var idleBeforeFirstMilkStart = DateDiffOrZeroWhenNegative(minMilkStart, maxId);
            var idleAfterLastMilkEnd = DateDiffOrZeroWhenNegative(maxMilkConfirm, maxMilkEnd);
            return idleBeforeFirstMilkStart + idleAfterLastMilkEnd;
        }

        private static TimeSpan DateDiffOrZeroWhenNegative(DateTime d1, DateTime d2)
        {
            var diff = d1 - d2;
            // A negative gap, such as an ID later than the first start, counts as zero instead of
            // reducing the total.
            return diff < TimeSpan.Zero ? TimeSpan.Zero : diff;
        }
    }
}
