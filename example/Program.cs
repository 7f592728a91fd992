/*
 * Builds small lists of MeasureValue, Timeout and TimeoutResult values, sorts each with List.Sort,
 * which uses each type's own default comparison, and prints the result. Between those demos it
 * wraps two equal DiskCheck records in HealthCheckResult to show that results compare by their
 * data. Each printing loop checks the Is flag before casting to read Item.
 */
using System;
using System.Collections.Generic;
using Dortavex;
using Dortavex.Internals;
using NodaTime;

// A caller's own health-check data; a record compares and hashes by value.
sealed record DiskCheck(string Volume, long FreeBytes) : ResultData;

static class Program {
  static void Main() {
    var measures = new List<MeasureValue> {
      MeasureValue.NewL(42), MeasureValue.NewF(3.5), MeasureValue.NewL(7), MeasureValue.NewF(-1.25)
    };
    // Before sorting the list holds 42, 3.5, 7, -1.25 in mixed cases, so the printed order shows
    // how the cases are ranked first and the numbers second.
    measures.Sort();
    Console.WriteLine("Measures sorted (F before L, then by number):");
    foreach (var m in measures)
      Console.WriteLine(m.IsF ? $"  F {((MeasureValue.F)m).Item}" : $"  L {((MeasureValue.L)m).Item}");
    // The tests assert that F 4.0 and L 4 are unequal, so two cases holding the same number are
    // not equal.
    Console.WriteLine($"F 2.0 equals L 2: {MeasureValue.NewF(2.0).Equals(MeasureValue.NewL(2))}");

    var root = HealthCheckResult.NewHasValue(new DiskCheck("/", 1024));
    // A separately built but equal record, so the check below compares the data by value and not
    // by reference.
    var sameRoot = HealthCheckResult.NewHasValue(new DiskCheck("/", 1024));
    Console.WriteLine($"Health: {HealthCheckResult.NoValue} | {root}");
    // Expected to print True and then False, because the two records have equal fields and a
    // NoValue never equals a HasValue.
    Console.WriteLine($"Same data gives equal results: {root.Equals(sameRoot)}, NoValue equals it: {HealthCheckResult.NoValue.Equals(root)}");

    var timeouts = new List<Timeout> {
      Timeout.NewTimeout(Duration.FromSeconds(30)), Timeout.Infinite, Timeout.NewTimeout(Duration.FromMilliseconds(500))
    };
    // Infinite sorts ahead of every finite timeout, and the finite ones sort by length, giving
    // Infinite, then 500 ms, then 30 s.
    timeouts.Sort();
    Console.WriteLine("Timeouts sorted:");
    foreach (var t in timeouts)
      Console.WriteLine(t.IsInfinite ? "  Infinite" : $"  {((Timeout._Timeout)t).Item}");

    var results = new List<TimeoutResult<int>> {
      TimeoutResult<int>.NewSuccess(9), TimeoutResult<int>.TimedOut, TimeoutResult<int>.NewSuccess(3)
    };
    // TimedOut sorts first and successes sort by payload, giving TimedOut, Success 3, Success 9.
    results.Sort();
    Console.WriteLine("Timeout results sorted:");
    foreach (var r in results)
      Console.WriteLine(r.IsTimedOut ? "  TimedOut" : $"  Success {((TimeoutResult<int>.Success)r).Item}");
  }
}
