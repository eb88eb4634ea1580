/*
 * Builds the in-memory collections that feed the two graphs. It delegates each group or record to
 * the advanced or detail factory and gathers the results. Both public methods start from an empty
 * XPCollection bound to the session, with database loading off and change events suspended. Points
 * are added in input order, and null input yields that empty collection.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;

namespace IxleRa.EVRANO.Platform.ParlorPerformanceCommon.MilkPerformance
{
    public class MilkPerformanceGraphSeriesPointsFactory
    {
        private readonly DetailGraphSeriesPointFactory _detailGraphSeriesPointFactory;
        private readonly AdvancedGraphSeriesPointFactory _advancedGraphSeriesPointFactory;
        private readonly Session _session;

        public MilkPerformanceGraphSeriesPointsFactory(Session session, DetailGraphSeriesPointFactory detailGraphSeriesPointFactory, AdvancedGraphSeriesPointFactory advancedGraphSeriesPointFactory)
        {
            _session = session;
            _detailGraphSeriesPointFactory = detailGraphSeriesPointFactory;
            _advancedGraphSeriesPointFactory = advancedGraphSeriesPointFactory;
        }

        /// <summary>
        /// One point per group, in enumeration order; isRotaryParlor is passed through unchanged.
        /// </summary>
        public XPCollection<MilkPerformanceAdvancedGraphSeriesPoint> CreateForAdvancedGraph(IEnumerable<IGrouping<int, ISessionMilkBaseData>> groupedData, bool isRotaryParlor)
        {
            var advancedGraphSeriesPoints = XpCollectionWithSuspendChangedEvents<MilkPerformanceAdvancedGraphSeriesPoint>();
            if (groupedData == null)
                return advancedGraphSeriesPoints;

            foreach (var groupedElement in groupedData)
            {
                MilkPerformanceAdvancedGraphSeriesPoint graphPoint =
                    _advancedGraphSeriesPointFactory.CreateAdvancedGraphSeriesPoint(groupedElement, isRotaryParlor);
                advancedGraphSeriesPoints.Add(graphPoint);
            }
            return advancedGraphSeriesPoints;
        }

        /// <summary>
        /// Three points per record, so two records give six entries.
        /// </summary>
        public XPCollection<MilkPerformanceDetailGraphSeriesPoint> CreateForDetailGraph(IEnumerable<ISessionMilkBaseData> milkBaseDataCollection)
        {
            var detailGraphSeriesPoints = XpCollectionWithSuspendChangedEvents<MilkPerformanceDetailGraphSeriesPoint>();
            if (milkBaseDataCollection == null)
                return detailGraphSeriesPoints;

            foreach (var milkBaseData in milkBaseDataCollection)
            {
                var graphPointsToAdd = _detailGraphSeriesPointFactory.CreateDetailGraphSeriesPoint(milkBaseData);
                detailGraphSeriesPoints.AddRange(graphPointsToAdd);
            }

            return detailGraphSeriesPoints;
        }

        /// <summary>
        /// With LoadingEnabled set to false, the collection never queries the data store and holds
        /// only the points added here. Change events are suspended before any Add, and the
        /// collection is returned still suspended.
        /// </summary>
        private XPCollection<T> XpCollectionWithSuspendChangedEvents<T>()
        {
            XPCollection<T> xpCollection = new XPCollection<T>(_session);
            xpCollection.LoadingEnabled = false;
            xpCollection.SuspendChangedEvents();
            return xpCollection;
        }
    }
}
