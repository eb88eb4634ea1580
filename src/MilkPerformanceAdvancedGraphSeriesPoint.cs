/*
 * Non-persistent business object holding one batch or rotation's aggregated values for the
 * advanced graph, with captions supplied through ModelDefault. GetValueTypeDescription classifies
 * a series name as time or number by whether it appears in a fixed list of the six minute-valued
 * series.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using IxleRa.EVRANO.CommonApp.Platform.BO;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;

namespace IxleRa.EVRANO.Platform.ParlorPerformanceCommon.MilkPerformance
{
    /// <summary>
    /// NonPersistent means XPO keeps no table for this class, so points exist only in memory.
    /// </summary>
    [NonPersistent]
    public class MilkPerformanceAdvancedGraphSeriesPoint : BasicObject
    {
        /// <summary>
        /// Holds the caption-style series names from MilkPerformanceGraphConsts, not the property
        /// names, so lookups must pass a display name such as "Load Batch(Minutes)". AvgFlow and
        /// every counter series are left out and therefore report Number.
        /// </summary>
        private static readonly ReadOnlyCollection<string> _minutesSeries = new List<string>()
        {
            MilkPerformanceGraphConsts.LoadBatchSeries,
            MilkPerformanceGraphConsts.FirstMilkTimeToLastMilkTimeSeries,
            MilkPerformanceGraphConsts.MilkingBatchRotationSeries,
            MilkPerformanceGraphConsts.TotalIdleDurationSeries,
            MilkPerformanceGraphConsts.AvgIDTimeToAttachTimeSeries,
            MilkPerformanceGraphConsts.AvgMilkDurationSeries
        }.AsReadOnly();

        public MilkPerformanceAdvancedGraphSeriesPoint(Session session) : base(session)
        {
        }

        /// <summary>
        /// X-axis value; -1 when the factory found no first record in the group.
        /// </summary>
        [ModelDefault("Caption", "Batch/Rotation Number")]
        public int BatchRotationNumber { get; set; }

        [ModelDefault("Caption", "Load Batch(Minutes)")]
        public double LoadBatch { get; set; }

        [ModelDefault("Caption", "First Milk Time To Last Milk Time(Minutes)")]
        public double FirstMilkTimeToLastMilkTime { get; set; }

        [ModelDefault("Caption", "Milking Batch/Rotation(Minutes)")]
        public double MilkingBatchRotation { get; set; }
        
        [ModelDefault("Caption", "Total Idle Duration(Minutes)")]
        public double TotalIdleDuration { get; set; }

        [ModelDefault("Caption", "Avg. ID Time To Attach (Minutes)")]
        public double AvgIDTimeToAttachTime { get; set; }

        [ModelDefault("Caption", "Avg. Milk Duration (Minutes)")]
        public double AvgMilkDuration { get; set; }

        [ModelDefault("Caption", "Avg. Flow")]
        public double AvgFlow { get; set; }

        /// <summary>
        /// This and the counter properties below are double, although the factory assigns int sums.
        /// </summary>
        [ModelDefault("Caption", "Reattaches")]
        public double Reattaches { get; set; }

        [ModelDefault("Caption", "Manual Control")]
        public double ManualControl { get; set; }

        [ModelDefault("Caption", "Manual Detach")]
        public double ManualDetach { get; set; }

        [ModelDefault("Caption", "Override")]
        public double Override { get; set; }

        [ModelDefault("Caption", "Slips")]
        public double Slips { get; set; }

        [ModelDefault("Caption", "Blocks")]
        public double Blocks { get; set; }

        [ModelDefault("Caption", "Kickoffs")]
        public double Kickoffs { get; set; }

        [ModelDefault("Caption", "Blood Alarm")]
        public double BloodAlarm { get; set; }

        [ModelDefault("Caption", "Conductivity Alarm")]
        public double ConductivityAlarm { get; set; }

        [ModelDefault("Caption", "Second Lap")]
        public double SecondLap { get; set; }

        [ModelDefault("Caption", "Manual ID")]
        public double ManualID { get; set; }

        /// <summary>
        /// Matching is exact and case-sensitive through ReadOnlyCollection.Contains. Any unknown or
        /// null name, including a property name like "LoadBatch", returns Number.
        /// </summary>
        public static ValueTypeDescription GetValueTypeDescription(string seriesName)
        {
            if (_minutesSeries.Contains(seriesName))
            {
                return ValueTypeDescription.Time;
            }
            return ValueTypeDescription.Number;
        }
    }
}
