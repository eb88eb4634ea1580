/*
 * Contract for the idle-time total, fed with group-wide earliest start and latest ID, confirm and
 * end times.
 */
using System;

namespace IxleRa.EVRANO.Platform.ParlorPerformanceCommon.MilkPerformance.Interfaces
{
    public interface ITotalIdleDurationCalculator
    {
        TimeSpan Calculate(DateTime minMilkStart, DateTime maxId, DateTime maxMilkConfirm, DateTime maxMilkEnd);
    }
}
