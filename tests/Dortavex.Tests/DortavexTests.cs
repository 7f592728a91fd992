/*
 * Tests the ordering, equality and hashing that MeasureValue, HealthCheckResult, Timeout and
 * TimeoutResult offer to C# callers. The sort tests build shuffled lists, call List.Sort with its
 * default comparer and compare the result with Assert.Equal, which checks element by element. The
 * equality tests build equal values separately and check that Equals and GetHashCode agree.
 * Several also call the two-argument Equals with F#'s GenericEqualityComparer, which the NaN case
 * shows can disagree with plain Equals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dortavex.Internals;
using Microsoft.FSharp.Core;
using NodaTime;
using Xunit;

namespace Dortavex.Tests {
  public class MeasureValueTests {
    [Fact]
    public void SortsByKindThenNumber() {
      // Both cases appear with negative and positive numbers, so the expected order shows that
      // kind is compared before number: both F values ascending, then both L values ascending.
      var values = new List<MeasureValue> { MeasureValue.NewL(1), MeasureValue.NewF(5.0), MeasureValue.NewL(-3), MeasureValue.NewF(-2.5) };
      values.Sort();
      Assert.Equal(new[] { MeasureValue.NewF(-2.5), MeasureValue.NewF(5.0), MeasureValue.NewL(-3), MeasureValue.NewL(1) }, values);
    }

    [Fact]
    public void EqualityAndHashing() {
      Assert.Equal(MeasureValue.NewL(4).GetHashCode(), MeasureValue.NewL(4).GetHashCode());
      Assert.Equal(MeasureValue.NewF(4.0).GetHashCode(), MeasureValue.NewF(4.0).GetHashCode());
      Assert.NotEqual(MeasureValue.NewF(4.0), MeasureValue.NewL(4));
      // Values of different kinds must not compare as zero either, which keeps CompareTo
      // consistent with Equals.
      Assert.NotEqual(0, MeasureValue.NewF(4.0).CompareTo(MeasureValue.NewL(4)));

      // Plain Equals treats two NaN payloads as equal, while the comparer overload follows IEEE
      // rules, under which NaN never equals NaN.
      var nan = MeasureValue.NewF(double.NaN);
      var otherNan = MeasureValue.NewF(double.NaN);
      Assert.True(nan.Equals(otherNan));
      Assert.False(nan.Equals(otherNan, LanguagePrimitives.GenericEqualityComparer));
    }

    [Fact]
    public void CompareToWithForeignObjectThrows() {
      // An argument that is not a MeasureValue makes the object overload throw
      // InvalidCastException instead of returning an order.
      Assert.Throws<InvalidCastException>(() => MeasureValue.NewL(1).CompareTo((object)"1"));
    }
  }

  public class HealthCheckResultTests {
    /// <summary>
    /// A record, so equal field values give equal data with equal hashes, which is what the result
    /// equality below depends on.
    /// </summary>
    sealed record Probe(string Name, int Latency) : ResultData;

    [Fact]
    public void NoValueAgainstHasValue() {
      var result = HealthCheckResult.NewHasValue(new Probe("db", 12));
      Assert.True(result.IsHasValue);
      Assert.Equal(new Probe("db", 12), ((HealthCheckResult.HasValue)result).Item);
      Assert.True(HealthCheckResult.NoValue.IsNoValue);
      Assert.NotEqual(HealthCheckResult.NoValue, result);
    }

    [Fact]
    public void EqualExactlyWhenDataEqual() {
      var a = HealthCheckResult.NewHasValue(new Probe("db", 12));
      var b = HealthCheckResult.NewHasValue(new Probe("db", 12));
      var c = HealthCheckResult.NewHasValue(new Probe("db", 13));
      Assert.Equal(a, b);
      Assert.Equal(a.GetHashCode(), b.GetHashCode());
      Assert.True(a.Equals(b, LanguagePrimitives.GenericEqualityComparer));
      Assert.NotEqual(a, c);
      // Data differing only in Latency, 12 against 13, makes the results unequal under both
      // equality paths.
      Assert.False(a.Equals(c, LanguagePrimitives.GenericEqualityComparer));
    }

    [Fact]
    public void ToStringNamesTheCase() {
      Assert.Equal("NoValue", HealthCheckResult.NoValue.ToString());
      // Only the case name and its trailing space are asserted; the rest of the text is left
      // unchecked.
      Assert.StartsWith("HasValue ", HealthCheckResult.NewHasValue(new Probe("db", 12)).ToString());
    }
  }

  public class TimeoutTests {
    [Fact]
    public void InfiniteSortsFirstThenByLength() {
      var values = new List<Timeout> { Timeout.NewTimeout(Duration.FromSeconds(5)), Timeout.Infinite, Timeout.NewTimeout(Duration.FromSeconds(1)) };
      values.Sort();
      Assert.Equal(new[] { Timeout.Infinite, Timeout.NewTimeout(Duration.FromSeconds(1)), Timeout.NewTimeout(Duration.FromSeconds(5)) }, values);
      // Infinite ranks below even a zero-length timeout, and also through the structural comparer,
      // so no finite Duration sorts ahead of it.
      Assert.True(((IStructuralComparable)Timeout.Infinite).CompareTo(Timeout.NewTimeout(Duration.Zero), LanguagePrimitives.GenericComparer) < 0);
    }

    [Fact]
    public void EqualityAndHashing() {
      var a = Timeout.NewTimeout(Duration.FromMilliseconds(250));
      var b = Timeout.NewTimeout(Duration.FromMilliseconds(250));
      Assert.Equal(a, b);
      Assert.Equal(a.GetHashCode(), b.GetHashCode());
      Assert.NotEqual(a, Timeout.NewTimeout(Duration.FromMilliseconds(251)));
      Assert.NotEqual(Timeout.Infinite, a);
      Assert.False(a.Equals(Timeout.Infinite, LanguagePrimitives.GenericEqualityComparer));
    }

    [Fact]
    public void NullSortsFirst() {
      // An instance compares greater than null and returns 1, so null references sort before any
      // value.
      Assert.Equal(1, Timeout.Infinite.CompareTo((Timeout)null));
      Assert.False(Timeout.Infinite.Equals((Timeout)null));
    }
  }

  public class TimeoutResultTests {
    [Fact]
    public void TimedOutSortsFirstThenByPayload() {
      var values = new List<TimeoutResult<string>> { TimeoutResult<string>.NewSuccess("b"), TimeoutResult<string>.TimedOut, TimeoutResult<string>.NewSuccess("a") };
      values.Sort();
      // Successes order by their string payload, so "a" comes before "b", and both follow
      // TimedOut.
      Assert.Equal(new[] { TimeoutResult<string>.TimedOut, TimeoutResult<string>.NewSuccess("a"), TimeoutResult<string>.NewSuccess("b") }, values);
    }

    [Fact]
    public void EqualityAndHashing() {
      var a = TimeoutResult<int>.NewSuccess(7);
      var b = TimeoutResult<int>.NewSuccess(7);
      Assert.Equal(a, b);
      Assert.Equal(a.GetHashCode(), b.GetHashCode());
      Assert.True(a.Equals(b, LanguagePrimitives.GenericEqualityComparer));
      Assert.NotEqual(a, TimeoutResult<int>.NewSuccess(8));
      Assert.NotEqual(TimeoutResult<int>.TimedOut, a);
    }
  }
}
