/*
 * Turns one milking record into three detail-graph points that share the record's begin, end and
 * ID times, animal and group. The first two mark the record's first and last line times under its
 * MPC number. The third repeats the last time under the MPC value -1.
 */
using System.Collections.Generic;
using DevExpress.Xpo;

namespace IxleRa.EVRANO.Platform.ParlorPerformanceCommon.MilkPerformance
{
    public class DetailGraphSeriesPointFactory
    {
        /// <summary>
        /// Length of the array each call returns.
        /// </summary>
        private const int ScatterPointsCount = 3;
        /// <summary>
        /// MPC number given to the third point of every record in place of the record's own.
        /// </summary>
        private const int UnknownMPC = -1;

        private Session _session;

        public DetailGraphSeriesPointFactory(Session session)
        {
            _session = session;
        }

        /// <summary>
        /// Returned order is fixed: first line point, last line point, then the -1 point at the
        /// same time as the second. Each time method on the record is called exactly once.
        /// </summary>
        public virtual IEnumerable<MilkPerformanceDetailGraphSeriesPoint> CreateDetailGraphSeriesPoint(ISessionMilkBaseData milkBaseData)
        {
            MilkPerformanceDetailGraphSeriesPoint[] points = new MilkPerformanceDetailGraphSeriesPoint[ScatterPointsCount];
            var firstPoint = milkBaseData.FirstDetailGraphLinePoint();
            var endPoint = milkBaseData.LastDetailGraphLinePoint();
            var mpcNumber = milkBaseData.MPCNo;
            points[0] = CreateScatterLinePoint(milkBaseData, firstPoint, mpcNumber);
            points[1] = CreateScatterLinePoint(milkBaseData, endPoint, mpcNumber);
            points[2] = CreateScatterLineEmptyPoint(milkBaseData, endPoint);
            return points;
        }

        private MilkPerformanceDetailGraphSeriesPoint CreateScatterLinePoint(ISessionMilkBaseData milkBaseData, System.DateTime time, int mpcNo)
        {
            return new MilkPerformanceDetailGraphSeriesPoint(this._session)
            {
                MPCNo = mpcNo,
                TotalTime = time,

                BeginTime = milkBaseData.BeginTime,
                EndTime = milkBaseData.EndTime,
                IDTime = milkBaseData.IdTime,
                AnimalNumber = milkBaseData.AnimalNumber,
                GroupNumber = milkBaseData.GroupNumber,
            };
        }

        /// <summary>
        /// Copies the same fields as CreateScatterLinePoint, except MPCNo, which is forced to
        /// UnknownMPC.
        /// </summary>
        private MilkPerformanceDetailGraphSeriesPoint CreateScatterLineEmptyPoint(ISessionMilkBaseData milkBaseData, System.DateTime endPoint)
        {
            return new MilkPerformanceDetailGraphSeriesPoint(this._session)
            {
                MPCNo = UnknownMPC,
                TotalTime = endPoint,

                BeginTime = milkBaseData.BeginTime,
                EndTime = milkBaseData.EndTime,
                IDTime = milkBaseData.IdTime,
                AnimalNumber = milkBaseData.AnimalNumber,
                GroupNumber = milkBaseData.GroupNumber,
            };
        }

    }
}
