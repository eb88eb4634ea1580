/*
 * Names shared by the two graphs: graph titles, the advanced point's property names for each
 * series, the matching display names, and the axis and series fields of the details graph. Each
 * *SeriesProperty value spells a property of MilkPerformanceAdvancedGraphSeriesPoint. Each *Series
 * value repeats that property's Caption text.
 */
namespace IxleRa.EVRANO.Platform.ParlorPerformanceCommon.MilkPerformance
{
    public static class MilkPerformanceGraphConsts
    {
        public const string MilkPerformanceAdvancedGraphName = "Milking performance advanced Graph";
        /// <summary>
        /// These property names are literals, not nameof, so renaming a property of the advanced
        /// point does not update them.
        /// </summary>
        public const string LoadBatchSeriesProperty = "LoadBatch";
        public const string FirstMilkTimeToLastMilkTimeSeriesProperty = "FirstMilkTimeToLastMilkTime";
        public const string MilkingBatchRotationSeriesProperty = "MilkingBatchRotation";
        public const string TotalIdleDurationSeriesProperty = "TotalIdleDuration";
        public const string AvgIDTimeToAttachTimeSeriesProperty = "AvgIDTimeToAttachTime";
        public const string AvgMilkDurationSeriesProperty = "AvgMilkDuration";
        public const string AvgFlowSeriesProperty = "AvgFlow";
        public const string ReattachesSeriesProperty = "Reattaches";
        public const string ManualControlSeriesProperty = "ManualControl";
        public const string ManualDetachSeriesProperty = "ManualDetach";
        public const string OverrideSeriesProperty = "Override";
        public const string SlipsSeriesProperty = "Slips";
        public const string BlocksSeriesProperty = "Blocks";
        public const string KickoffsSeriesProperty = "Kickoffs";
        public const string BloodAlarmSeriesProperty = "BloodAlarm";
        public const string ConductivityAlarmSeriesProperty = "ConductivityAlarm";
        public const string SecondLapSeriesProperty = "SecondLap";
        public const string ManualIDSeriesProperty = "ManualID";
        /// <summary>
        /// Uses nameof, so it follows renames of BatchRotationNumber.
        /// </summary>
        public const string XAxisName = nameof(MilkPerformanceAdvancedGraphSeriesPoint.BatchRotationNumber);
        /// <summary>
        /// The six minute series here also fill _minutesSeries, so the name a caller passes to
        /// GetValueTypeDescription must equal these values. The Caption attributes repeat the same
        /// text as separate literals.
        /// </summary>
        public const string LoadBatchSeries = "Load Batch(Minutes)";
        public const string FirstMilkTimeToLastMilkTimeSeries = "First Milk Time To Last Milk Time(Minutes)";
        public const string MilkingBatchRotationSeries = "Milking Batch/Rotation(Minutes)";
        public const string TotalIdleDurationSeries = "Total Idle Duration(Minutes)";
        public const string AvgIDTimeToAttachTimeSeries = "Avg. ID Time To Attach (Minutes)";
        public const string AvgMilkDurationSeries = "Avg. Milk Duration (Minutes)";
        public const string AvgFlowSeries = "Avg. Flow";
        public const string ReattachesSeries = "Reattaches";
        public const string ManualControlSeries = "Manual Control";
        public const string ManualDetachSeries = "Manual Detach";
        public const string OverrideSeries = "Override";
        public const string SlipsSeries = "Slips";
        public const string BlocksSeries = "Blocks";
        public const string KickoffsSeries = "Kickoffs";
        public const string BloodAlarmSeries = "Blood Alarm";
        public const string ConductivityAlarmSeries = "Conductivity Alarm";
        public const string SecondLapSeries = "Second Lap";
        public const string ManualIDSeries = "Manual ID";


        public const string MilkPerformanceDetailGraphName = "Milking performance details graph";
        /// <summary>
        /// Detail-graph property names come from nameof and track the detail point's properties.
        /// </summary>
        public const string MPCNumberProperty = nameof(MilkPerformanceDetailGraphSeriesPoint.MPCNo);
        public const string TotalTimeSeries = "Total Time";
        public const string TotalTimeProperty = nameof(MilkPerformanceDetailGraphSeriesPoint.TotalTime);
    }
}
