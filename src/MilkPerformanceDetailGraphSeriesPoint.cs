/*
 * Non-persistent object for one point of the details graph. DetailGraphSeriesPointFactory emits
 * three per milking record, copying the record's times, animal and group and varying only
 * TotalTime and MPCNo.
 */
using System;
using IxleRa.EVRANO.CommonApp.Platform.BO;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;

namespace IxleRa.EVRANO.Platform.ParlorPerformanceCommon.MilkPerformance
{
    [NonPersistent]
    [CoverageExcludeAttribute("Nothing to test")]
    public class MilkPerformanceDetailGraphSeriesPoint : BasicObject
    {
        public MilkPerformanceDetailGraphSeriesPoint(Session session) : base(session)
        {
        }

        [ModelDefault("Caption", "Begin Time")]
        public DateTime BeginTime { get; set; }

        [ModelDefault("Caption", "End Time")]
        public DateTime EndTime { get; set; }

        [ModelDefault("Caption", "ID Time")]
        public DateTime IDTime { get; set; }

        [ModelDefault("Caption", "Animal Number")]
        public int AnimalNumber { get; set; }

        [ModelDefault("Caption", "Group No")]
        public int GroupNumber { get; set; }

        /// <summary>
        /// Position on the time line: the record's first or last detail-graph time.
        /// </summary>
        [ModelDefault("Caption", "Total Time")]
        public DateTime TotalTime { get; set; }

        /// <summary>
        /// Either the record's MPC number, or -1 for the third point of a record.
        /// </summary>
        [ModelDefault("Caption", "MPC Number")]
        public int MPCNo { get; set; }
    }
}
