/*
 * Checks the chart factory against small hand-made milkings timed in minutes from one fixed start:
 * one summary point per batch with sums, averages and spans in minutes, idle time that drops
 * negative gaps and is zero in a rotary parlor, three timeline points per milking, empty results
 * for null input, and a Time or Number type per caption. Each test builds its own factory through
 * CreateFactory, so no state passes between tests.
 */
using System;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;
using IxleRa.EVRANO.CommonApp.Platform.BO;
using IxleRa.EVRANO.Platform.ParlorPerformanceCommon.MilkPerformance;
using Xunit;
using static MilkPerformance.Tests.MilkingRecord;

namespace MilkPerformance.Tests
{
    public class MilkPerformanceGraphTests
    {
        private static MilkPerformanceGraphSeriesPointsFactory CreateFactory()
        {
            var session = new Session();
            return new MilkPerformanceGraphSeriesPointsFactory(session, new DetailGraphSeriesPointFactory(session),
                new AdvancedGraphSeriesPointFactory(session, new TotalIdleDurationCalculator()));
        }

        /// <summary>
        /// End is begin plus duration, so DurationInMinutes matches the span; tests add other
        /// fields with with-expressions.
        /// </summary>
        private static MilkingRecord Milking(int batch, double id, double begin, double duration, double confirm) => new MilkingRecord
        {
            BatchNo = batch, IdTime = At(id), BeginTime = At(begin), EndTime = At(begin + duration),
            DurationInMinutes = duration, MilkConfirmTime = At(confirm),
        };

        [Fact]
        public void AdvancedGraph_GivesOneSummaryPointPerGroup()
        {
            // Batch 4 is identified at 0 and 1, milked from 2 to 10 and 3 to 12, both confirmed at
            // 13; batch 7 holds one milking and only checks the grouping.
            var first = Milking(4, 0, 2, 8, 13) with { AverageFlow = 2.5, IDTimeToAttachTime = TimeSpan.FromSeconds(30), NoOfReattaches = 1, Slips = 2, ManualDetach = 1 };
            var second = Milking(4, 1, 3, 9, 13) with { AverageFlow = 3.5, IDTimeToAttachTime = TimeSpan.FromSeconds(90), NoOfReattaches = 2, BloodAlarm = 1, ManualID = 1 };
            var milkings = new[] { first, second, Milking(7, 20, 21, 5, 26) };

            var points = CreateFactory().CreateForAdvancedGraph(milkings.GroupBy(m => m.BatchNo), isRotaryParlor: false);

            Assert.Equal(new[] { 4, 7 }, points.Select(p => p.BatchRotationNumber));
            var point = points[0];
            // Traced: load batch is ID 0 to 1, first to last milk start is 2 to 3, rotation is
            // first start 2 to last end 12, duration is (8 + 9) / 2 = 8.5, flow is (2.5 + 3.5) / 2
            // = 3 and ID to attach is (30 + 90) / 2 = 60 seconds, 1 minute; the counts are sums
            // over both milkings, as Slips 2 + 0 = 2.
            Assert.Equal(1.0, point.LoadBatch, 9);
            Assert.Equal(1.0, point.FirstMilkTimeToLastMilkTime, 9);
            Assert.Equal(10.0, point.MilkingBatchRotation, 9);
            Assert.Equal(8.5, point.AvgMilkDuration, 9);
            Assert.Equal(3.0, point.AvgFlow, 9);
            Assert.Equal(1.0, point.AvgIDTimeToAttachTime, 9);
            Assert.Equal((3.0, 2.0, 1.0, 1.0, 1.0), (point.Reattaches, point.Slips, point.ManualDetach, point.BloodAlarm, point.ManualID));
            // First milk at 06:02 after the last ID at 06:01, confirm at 06:13 after the last end at 06:12.
            Assert.Equal(2.0, point.TotalIdleDuration, 9);

            // The batch that gave 2 idle minutes above must give zero in a rotary parlor.
            var rotary = CreateFactory().CreateForAdvancedGraph(milkings.GroupBy(m => m.BatchNo), isRotaryParlor: true);
            Assert.Equal(0.0, rotary[0].TotalIdleDuration);
        }

        [Fact]
        public void IdleTime_LeavesOutEachNegativeGap()
        {
            // Each batch holds one milking, so its own times are the last ID, first start, last
            // end and confirm; in batch 3 both gaps are negative (start 2 before ID 5, confirm 5
            // before end 10), so it sums to zero.
            var milkings = new[]
            {
                Milking(1, 0, 2, 8, 5),   // confirmed before the end: only the 2 minutes from ID to milk start
                Milking(2, 5, 2, 8, 13),  // ID after the milk start: only the 3 minutes from end to confirm
                Milking(3, 5, 2, 8, 5),
            };

            var points = CreateFactory().CreateForAdvancedGraph(milkings.GroupBy(m => m.BatchNo), isRotaryParlor: false);

            // Rounding to nine places keeps floating error from the minute arithmetic out of the
            // exact comparison.
            Assert.Equal(new[] { 2.0, 3.0, 0.0 }, points.Select(p => Math.Round(p.TotalIdleDuration, 9)));
        }

        [Fact]
        public void DetailGraph_GivesStartEndAndUnknownUnitPointForEachMilking()
        {
            // Line points (1 and 11) differ from begin and end (2 and 10), so TotalTime shows the
            // factory reads the timeline methods, not the times.
            var milkings = new[]
            {
                Milking(1, 0, 2, 8, 13) with { AnimalNumber = 101, MPCNo = 3, GroupNumber = 5, FirstLinePoint = At(1), LastLinePoint = At(11) },
                Milking(1, 1, 3, 9, 13) with { AnimalNumber = 102, MPCNo = 4, GroupNumber = 6, FirstLinePoint = At(2), LastLinePoint = At(14) },
            };

            var points = CreateFactory().CreateForDetailGraph(milkings);

            Assert.Equal(6, points.Count);
            for (int i = 0; i < milkings.Length; i++)
            {
                var milking = milkings[i];
                // Points come in input order, three per milking: line start and end under the
                // milking's MPC, then a third at the line end under MPC -1, each with the
                // milking's own times, animal and group.
                var three = points.Skip(3 * i).Take(3).ToArray();
                Assert.Equal(new[] { milking.MPCNo, milking.MPCNo, -1 }, three.Select(p => p.MPCNo));
                Assert.Equal(new[] { milking.FirstLinePoint, milking.LastLinePoint, milking.LastLinePoint }, three.Select(p => p.TotalTime));
                Assert.All(three, p => Assert.Equal((milking.BeginTime, milking.EndTime, milking.IdTime, milking.AnimalNumber, milking.GroupNumber),
                    (p.BeginTime, p.EndTime, p.IDTime, p.AnimalNumber, p.GroupNumber)));
            }
        }

        [Fact]
        public void NullInput_GivesEmptyCollections()
        {
            var factory = CreateFactory();
            Assert.Empty(factory.CreateForAdvancedGraph(null, isRotaryParlor: false));
            Assert.Empty(factory.CreateForDetailGraph(null));
        }

        [Fact]
        public void ValueType_IsTimeForTheMinutesCaptionsOnly()
        {
            var minutesCaptions = new[]
            {
                MilkPerformanceGraphConsts.LoadBatchSeries, MilkPerformanceGraphConsts.FirstMilkTimeToLastMilkTimeSeries,
                MilkPerformanceGraphConsts.MilkingBatchRotationSeries, MilkPerformanceGraphConsts.TotalIdleDurationSeries,
                MilkPerformanceGraphConsts.AvgIDTimeToAttachTimeSeries, MilkPerformanceGraphConsts.AvgMilkDurationSeries,
            };
            Assert.All(minutesCaptions, c => Assert.Equal(ValueTypeDescription.Time, MilkPerformanceAdvancedGraphSeriesPoint.GetValueTypeDescription(c)));
            Assert.Equal(ValueTypeDescription.Number, MilkPerformanceAdvancedGraphSeriesPoint.GetValueTypeDescription(MilkPerformanceGraphConsts.AvgFlowSeries));
            Assert.Equal(ValueTypeDescription.Number, MilkPerformanceAdvancedGraphSeriesPoint.GetValueTypeDescription(null));
        }

        [Fact]
        public void SeriesConstants_NameThePointPropertiesAndTheirCaptions()
        {
            // Replace turns a name ending in SeriesProperty into the same name ending in Series,
            // whose caption the named property must carry as its Caption default.
            var constants = typeof(MilkPerformanceGraphConsts).GetFields().ToDictionary(f => f.Name, f => (string)f.GetValue(null));
            var propertyConstants = constants.Keys.Where(name => name.EndsWith("SeriesProperty")).ToList();
            Assert.Equal(18, propertyConstants.Count);
            foreach (var name in propertyConstants)
            {
                var property = typeof(MilkPerformanceAdvancedGraphSeriesPoint).GetProperty(constants[name]);
                Assert.NotNull(property);
                var caption = property.GetCustomAttribute<ModelDefaultAttribute>();
                Assert.Equal(("Caption", constants[name.Replace("SeriesProperty", "Series")]), (caption.PropertyName, caption.PropertyValue));
            }
        }
    }
}
