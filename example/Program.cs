/*
 * Builds four milkings in two batches of two, feeds them through one chart factory and prints what
 * it makes: a summary point per batch for the advanced graph, first under the ordinary and then
 * under the rotary idle rule, then the detail graph's timeline points, then whether each series
 * caption is shown as a time or a number. The factory is wired from a detail factory and an
 * advanced factory, the latter with an idle duration calculator, all in one session.
 */
using System;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;
using IxleRa.EVRANO.Platform.ParlorPerformanceCommon.MilkPerformance;

// Does a caller's part: hands a handful of milkings in two batches to the chart factories and
// prints what they make.
var start = new DateTime(2026, 12, 1, 6, 0, 0);
// Every time is given in whole minutes after start, and the end is begin plus duration, so
// DurationInMinutes and the begin-to-end span always agree. ManualID is animal modulo 2, so 101
// and 103 count one manual ID each and 102 and 104 none.
Milking Make(int batch, int animal, int mpc, int idMinute, int beginMinute, int durationMinutes, int confirmMinute, int idToAttachSeconds, double flow, int reattaches) => new Milking
{
    BatchNo = batch, AnimalNumber = animal, MPCNo = mpc, GroupNumber = 1, Parlor = 1,
    IdTime = start.AddMinutes(idMinute), BeginTime = start.AddMinutes(beginMinute),
    EndTime = start.AddMinutes(beginMinute + durationMinutes), MilkConfirmTime = start.AddMinutes(confirmMinute),
    DurationInMinutes = durationMinutes, IDTimeToAttachTime = TimeSpan.FromSeconds(idToAttachSeconds),
    AverageFlow = flow, NoOfReattaches = reattaches, Slips = 1, ManualID = animal % 2,
};
// Batch 1 is identified at minutes 0 and 1 and milked from 1 to 9 and 2 to 11; batch 2 from 17 to
// 24 and 18 to 28. GroupBy keeps first-seen order, so batch 1 reaches the factory first.
var milkings = new[]
{
    Make(1, 101, 1, 0, 1, 8, 12, 30, 2.5, 1),
    Make(1, 102, 2, 1, 2, 9, 12, 90, 3.0, 0),
    Make(2, 103, 1, 15, 17, 7, 25, 60, 2.8, 2),
    Make(2, 104, 2, 16, 18, 10, 29, 45, 3.4, 0),
};

var session = new Session();
var factory = new MilkPerformanceGraphSeriesPointsFactory(session, new DetailGraphSeriesPointFactory(session),
    new AdvancedGraphSeriesPointFactory(session, new TotalIdleDurationCalculator()));

Console.WriteLine($"== {MilkPerformanceGraphConsts.MilkPerformanceAdvancedGraphName}");
foreach (var point in factory.CreateForAdvancedGraph(milkings.GroupBy(m => m.BatchNo), isRotaryParlor: false))
{
    Console.WriteLine($"Batch {point.BatchRotationNumber}");
    // Each double property is labelled with its ModelDefaultAttribute value, the caption, and
    // printed to at most two decimals with 0.##.
    foreach (var property in typeof(MilkPerformanceAdvancedGraphSeriesPoint).GetProperties().Where(p => p.PropertyType == typeof(double)))
        Console.WriteLine($"  {property.GetCustomAttribute<ModelDefaultAttribute>().PropertyValue}: {property.GetValue(point):0.##}");
}

foreach (var point in factory.CreateForAdvancedGraph(milkings.GroupBy(m => m.BatchNo), isRotaryParlor: true))
    Console.WriteLine($"Batch {point.BatchRotationNumber} in a rotary parlor: Total Idle Duration(Minutes): {point.TotalIdleDuration}");

Console.WriteLine($"== {MilkPerformanceGraphConsts.MilkPerformanceDetailGraphName}");
// These milkings' timeline runs from begin to end, so animal 101 should print at 06:01, 06:09 and
// 06:09, the last under MPC -1 as the tests expect.
foreach (var point in factory.CreateForDetailGraph(milkings))
    Console.WriteLine($"Animal {point.AnimalNumber}  MPC {point.MPCNo,2}  {point.TotalTime:HH:mm}");

Console.WriteLine("== Series value types");
// Only caption constants end in Series; the SeriesProperty names do not match. The fields are
// static, so GetValue takes null.
foreach (var field in typeof(MilkPerformanceGraphConsts).GetFields().Where(f => f.Name.EndsWith("Series")))
{
    var caption = (string)field.GetValue(null);
    Console.WriteLine($"{caption}: {MilkPerformanceAdvancedGraphSeriesPoint.GetValueTypeDescription(caption)}");
}

/// <summary>
/// One milking as the milking records hand it in; the detail timeline runs from its begin to its
/// end time.
/// </summary>
class Milking : ISessionMilkBaseData
{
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
    public DateTime FirstDetailGraphLinePoint() => BeginTime;
    public DateTime LastDetailGraphLinePoint() => EndTime;
}
