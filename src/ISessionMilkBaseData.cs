/*
 * Read-only view of one milking record that both point factories consume. The int flags are summed
 * per group by the advanced factory, so each adds its value rather than being tested for nonzero.
 * The two methods supply the detail graph's line endpoints.
 */
using System;

namespace IxleRa.EVRANO.Platform.ParlorPerformanceCommon.MilkPerformance
{
    public interface ISessionMilkBaseData
    {
        int AnimalNumber { get; }
        double AverageFlow { get; }
        int BatchNo { get; }
        DateTime BeginTime { get; }
        int BlockOverride { get; }
        int Blocks { get; }
        int BloodAlarm { get; }
        int ConductivityAlarm { get; }
        double DurationInMinutes { get; }
        DateTime EndTime { get; }
        int GroupNumber { get; }
        DateTime IdTime { get; }
        TimeSpan IDTimeToAttachTime { get; }
        int KickOffs { get; }
        int ManualDetach { get; }
        int ManualID { get; }
        int ManualMode { get; }
        DateTime MilkConfirmTime { get; }
        int MPCNo { get; }
        int NoOfReattaches { get; }
        int Parlor { get; }
        int SecondLap { get; }
        int Slips { get; }
        DateTime FirstDetailGraphLinePoint();
        DateTime LastDetailGraphLinePoint();
    }
}
