/*
 * Supplies test milkings as a record, so tests derive variants with with-expressions, and turns
 * minute offsets into times after one fixed start through At.
 */
using System;
using IxleRa.EVRANO.Platform.ParlorPerformanceCommon.MilkPerformance;

namespace MilkPerformance.Tests
{
    /// <summary>
    /// A milking as the program's records hand it in; the timeline points are set apart from the
    /// begin and end times so that a test sees which the factory reads.
    /// </summary>
    public record MilkingRecord : ISessionMilkBaseData
    {
        /// <summary>
        /// The common zero point of every test time; the assertions depend only on offsets from it.
        /// </summary>
        public static readonly DateTime Start = new DateTime(2026, 12, 1, 6, 0, 0);

        /// <summary>
        /// Fractional minutes are allowed, so At(0.5) is thirty seconds after Start.
        /// </summary>
        public static DateTime At(double minutes) => Start.AddMinutes(minutes);

        public int AnimalNumber { get; init; }
        public double AverageFlow { get; init; }
        public int BatchNo { get; init; }
        public DateTime BeginTime { get; init; }
        public int BlockOverride { get; init; }
        public int Blocks { get; init; }
        public int BloodAlarm { get; init; }
        public int ConductivityAlarm { get; init; }
        public double DurationInMinutes { get; init; }
        public DateTime EndTime { get; init; }
        public int GroupNumber { get; init; }
        public DateTime IdTime { get; init; }
        public TimeSpan IDTimeToAttachTime { get; init; }
        public int KickOffs { get; init; }
        public int ManualDetach { get; init; }
        public int ManualID { get; init; }
        public int ManualMode { get; init; }
        public DateTime MilkConfirmTime { get; init; }
        public int MPCNo { get; init; }
        public int NoOfReattaches { get; init; }
        public int Parlor { get; init; }
        public int SecondLap { get; init; }
        public int Slips { get; init; }
        /// <summary>
        /// Kept apart from BeginTime and EndTime; left unset they stay default DateTime, so a test
        /// that reads the timeline has to set them.
        /// </summary>
        public DateTime FirstLinePoint { get; init; }
        public DateTime LastLinePoint { get; init; }
        public DateTime FirstDetailGraphLinePoint() => FirstLinePoint;
        public DateTime LastDetailGraphLinePoint() => LastLinePoint;
    }
}
