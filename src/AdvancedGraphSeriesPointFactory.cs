/*
 * Folds one group of milking records into a single point of the advanced graph.
 * CreateAdvancedGraphSeriesPoint walks the group once. It sums counters, durations and flows, and
 * tracks the earliest and latest ID, start, end and confirm times. From those it derives minute
 * spans and per-record averages. For non-rotary parlors only, it also gets an idle total from the
 * injected calculator. The stored session is handed to every point it creates.
 */
using System;
using System.Linq;
using IxleRa.EVRANO.Platform.ParlorPerformanceCommon.MilkPerformance.Interfaces;
using DevExpress.Xpo;

namespace IxleRa.EVRANO.Platform.ParlorPerformanceCommon.MilkPerformance
{
    public class AdvancedGraphSeriesPointFactory
    {
        /// <summary>
        /// Passed to each created point's constructor; no queries are run against it here.
        /// </summary>
        private readonly Session _session;
        /// <summary>
        /// Consulted only when isRotaryParlor is false.
        /// </summary>
        private readonly ITotalIdleDurationCalculator _totalIdleDurationCalculator;

        public AdvancedGraphSeriesPointFactory(Session session, ITotalIdleDurationCalculator totalIdleDurationCalculator)
        {
            _session = session;
            _totalIdleDurationCalculator = totalIdleDurationCalculator;
        }

        /// <summary>
        /// The group key is never read; the x-axis value comes from the first record's BatchNo
        /// instead.
        /// </summary>
        public virtual MilkPerformanceAdvancedGraphSeriesPoint CreateAdvancedGraphSeriesPoint(IGrouping<int, ISessionMilkBaseData> groupedElement, bool isRotaryParlor)
        {
            int groupCounter = 0;
            double totalMilkDurationInMinutes = 0;
            double totalAverageFlow = 0;
            int reattachCounter = 0;
            int manualModeCounter = 0;
            int overrideCounter = 0;
            int slipsCounter = 0;
            int blocksCounter = 0;
            int kickOffsCounter = 0;
            int bloodAlarmCounter = 0;
            int conductivityAlarmCounter = 0;
            int secondLapCounter = 0;
            int manualIdCounter = 0;
            int manualDetachCounter = 0;
            // Min trackers start at DateTime.MaxValue and max trackers at DateTime.MinValue, so
            // the first record always replaces them. End and confirm times keep only their latest
            // value, because no span below needs their earliest.
            var totalIdTimeToAttachTime = TimeSpan.Zero;
            DateTime minIdTime = DateTime.MaxValue;
            DateTime maxIdTime = DateTime.MinValue;
            DateTime minMilkStart = DateTime.MaxValue;
            DateTime maxMilkStart = DateTime.MinValue;
            DateTime maxMilkEnd = DateTime.MinValue;
            DateTime maxMilkConfirm = DateTime.MinValue;

            foreach (ISessionMilkBaseData milkBaseData in groupedElement)
            {
                groupCounter++;
                totalMilkDurationInMinutes += milkBaseData.DurationInMinutes;
                totalAverageFlow += milkBaseData.AverageFlow;
                reattachCounter += milkBaseData.NoOfReattaches;
                manualModeCounter += milkBaseData.ManualMode;
                overrideCounter += milkBaseData.BlockOverride;
                slipsCounter += milkBaseData.Slips;
                blocksCounter += milkBaseData.Blocks;
                kickOffsCounter += milkBaseData.KickOffs;
                bloodAlarmCounter += milkBaseData.BloodAlarm;
                conductivityAlarmCounter += milkBaseData.ConductivityAlarm;
                secondLapCounter += milkBaseData.SecondLap;
                manualIdCounter += milkBaseData.ManualID;
                // Kept as a TimeSpan sum and converted to minutes only when averaged below.
                totalIdTimeToAttachTime += milkBaseData.IDTimeToAttachTime;
                manualDetachCounter += milkBaseData.ManualDetach;
                if (minIdTime > milkBaseData.IdTime) minIdTime = milkBaseData.IdTime;
                if (maxIdTime < milkBaseData.IdTime) maxIdTime = milkBaseData.IdTime;
                if (minMilkStart > milkBaseData.BeginTime) minMilkStart = milkBaseData.BeginTime;
                if (maxMilkStart < milkBaseData.BeginTime) maxMilkStart = milkBaseData.BeginTime;
                if (maxMilkEnd < milkBaseData.EndTime) maxMilkEnd = milkBaseData.EndTime;
                if (maxMilkConfirm < milkBaseData.MilkConfirmTime) maxMilkConfirm = milkBaseData.MilkConfirmTime;
            }

            // Rotary parlors get zero idle time. For others, the calculator receives the earliest
            // start, latest ID, latest confirm and latest end, all taken across the whole group.
            var totalIdleDuration = isRotaryParlor ? TimeSpan.Zero : _totalIdleDurationCalculator.Calculate(minMilkStart, maxIdTime, maxMilkConfirm, maxMilkEnd);
            // BatchRotationNumber falls back to -1 when the group has no first record. Spans are
            // max minus min in minutes, so IDs at 06:00 and 06:12 give LoadBatch 12. Averages
            // divide sums by the record count, so durations 8 and 10 over 2 records give
            // AvgMilkDuration 9. Counters are copied as sums into double properties.
            return new MilkPerformanceAdvancedGraphSeriesPoint(this._session)
            {
                BatchRotationNumber = groupedElement.FirstOrDefault()?.BatchNo ?? -1,
                LoadBatch = CalculateMinutesBetweenDates(minIdTime, maxIdTime),
                FirstMilkTimeToLastMilkTime = CalculateMinutesBetweenDates(minMilkStart, maxMilkStart),
                MilkingBatchRotation = CalculateMinutesBetweenDates(minMilkStart, maxMilkEnd),
                AvgMilkDuration = totalMilkDurationInMinutes / groupCounter,
                AvgFlow = totalAverageFlow / groupCounter,
                Reattaches = reattachCounter,
                ManualControl = manualModeCounter,
                Override = overrideCounter,
                Slips = slipsCounter,
                Blocks = blocksCounter,
                Kickoffs = kickOffsCounter,
                BloodAlarm = bloodAlarmCounter,
                ConductivityAlarm = conductivityAlarmCounter,
                SecondLap = secondLapCounter,
                ManualID = manualIdCounter,
                AvgIDTimeToAttachTime = totalIdTimeToAttachTime.TotalMinutes / groupCounter,
                TotalIdleDuration = totalIdleDuration.TotalMinutes,
                ManualDetach = manualDetachCounter
            };
        }

        /// <summary>
        /// Signed result: a maxTime earlier than minTime yields negative minutes.
        /// </summary>
        private static double CalculateMinutesBetweenDates(DateTime minTime, DateTime maxTime)
        {
            return maxTime.Subtract(minTime).TotalMinutes;
        }
    }
}
