/*
 * Defines a two-case tagged value: either the shared NoValue instance or a HasValue case that
 * wraps a ResultData. Tag reports the case as 0 or 1. Equality and hashing compare the tag first
 * and then, for HasValue, the wrapped item through F# generic equality and hashing. ToString and
 * the debugger display both use F# structured printf formatting, and the nested proxy classes
 * decide what a debugger shows for each case.
 */
#pragma warning disable 1591

namespace Dortavex {
  using System;
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Microsoft.FSharp.Core;
  using Dortavex;
  using System.Diagnostics;
  
  /// <summary>
  /// Abstract base for both cases; code outside the assembly can only get instances through NoValue
  /// and NewHasValue.
  /// </summary>
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public abstract class HealthCheckResult : IEquatable<HealthCheckResult>, IStructuralEquatable
  {
    /// <summary>
    /// The internal constructor keeps subclasses inside this assembly, so _NoValue and HasValue are
    /// the only cases that the checks below handle.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal HealthCheckResult() { }
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]

    internal static readonly HealthCheckResult _unique_NoValue = new _NoValue();
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static HealthCheckResult NoValue { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return _unique_NoValue; } }
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsNoValue { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return this is HealthCheckResult._NoValue; } }

    [Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [System.Diagnostics.DebuggerTypeProxy(typeof(NoValueDebugTypeProxy))]
    internal class _NoValue : HealthCheckResult
    {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal _NoValue() : base() { }
    }
  /// <summary>
  /// Wraps the item exactly as given; nothing here checks it for null.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
  public static HealthCheckResult NewHasValue(ResultData item)
  {
    return new HasValue(item);
  }
  [System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
  public bool IsHasValue { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return this is HealthCheckResult.HasValue; } }

  [System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
  public int Tag { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return (this is HealthCheckResult.HasValue) ? 1 : 0; } }

  [System.Runtime.CompilerServices.SpecialName]
  [System.Diagnostics.DebuggerNonUserCodeAttribute()]
  internal object __DebugDisplay()
  {
    // The format text is handed to F# printf, which prints this value as a structured %A rendering
    // for the debugger.
    var format = new PrintfFormat<FSharpFunc<HealthCheckResult, string>, Unit, string, string, string>("%+0.8A");
    return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HealthCheckResult, string>>(format).Invoke(this);
  }

  public override string ToString()
  {
    var format = new PrintfFormat<FSharpFunc<HealthCheckResult, string>, Unit, string, string, HealthCheckResult>("%+A");
    return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HealthCheckResult, string>>(format).Invoke(this);
  }

  /// <summary>
  /// NoValue hashes to its Tag, which is 0. For HasValue the seed 1 adds (1&lt;&lt;6)+(1&gt;&gt;2)
  /// = 64, so the result is the item hash plus 64 plus the fixed constant.
  /// </summary>
  public int GetHashCode(IEqualityComparer comp)
  {
    var hasValue = this as HealthCheckResult.HasValue;
    if (hasValue != null)
    {
      int seed = 1;
      return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<ResultData>(comp, hasValue.item) + ((seed << 6) + (seed >> 2)));
    }
    return this.Tag;
  }

  /// <summary>
  /// Uses F#'s default generic comparer, so equal values under Equals(object) hash the same.
  /// </summary>
  public sealed override int GetHashCode()
  {
    return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
  }

  /// <summary>
  /// Different tags or a non-HealthCheckResult argument give false. Two NoValue values are always
  /// equal.
  /// </summary>
  public bool Equals(object obj, IEqualityComparer comp)
  {
    var other = obj as HealthCheckResult;
    if (other == null) return false;
    if (this.Tag != other.Tag) return false;
    var hasValue = this as HealthCheckResult.HasValue;
    if (hasValue != null)
    {
      // This cast cannot fail, because the matching tags mean other is also HasValue.
      var otherHasValue = (HealthCheckResult.HasValue)other;
      return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<ResultData>(comp, hasValue.item, otherHasValue.item);
    }
    return true;
  }

  /// <summary>
  /// Uses the ER form of F# generic equality, which treats item comparison as an equivalence
  /// relation instead of going through a supplied comparer.
  /// </summary>
  public bool Equals(HealthCheckResult obj)
  {
    if (obj == null) return false;
    if (this.Tag != obj.Tag) return false;
    var hasValue = this as HealthCheckResult.HasValue;
    if (hasValue != null)
    {
      var otherHasValue = (HealthCheckResult.HasValue)obj;
      return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<ResultData>(hasValue.item, otherHasValue.item);
    }
    return true;
  }

  /// <summary>
  /// Sends every object comparison to the typed Equals, so it follows the same ER equality rules.
  /// </summary>
  public sealed override bool Equals(object obj)
  {
    var other = obj as HealthCheckResult;
    if (other != null) return Equals(other);
    return false;
  }

  /// <summary>
  /// The data-carrying case. The item is set only by the constructor and is readonly afterward.
  /// </summary>
  [Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [System.Diagnostics.DebuggerTypeProxy(typeof(HasValueDebugTypeProxy))]
    public class HasValue : HealthCheckResult
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly Dortavex.ResultData item;

      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal HasValue(ResultData item) : base()
      { this.item = item; }

      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      public Dortavex.ResultData Item { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return this.item; } }
    }

    /// <summary>
    /// The debugger shows this proxy for NoValue; it holds no members to display.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class NoValueDebugTypeProxy
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal HealthCheckResult._NoValue _obj;

      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public NoValueDebugTypeProxy(HealthCheckResult._NoValue obj)
      { _obj = obj; }
    }

    /// <summary>
    /// The debugger shows this proxy for HasValue, so only Item appears in the debugger instead of
    /// the hidden field.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class HasValueDebugTypeProxy
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal HealthCheckResult.HasValue _obj;

      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public HasValueDebugTypeProxy(HealthCheckResult.HasValue obj)
      { _obj = obj; }

      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Dortavex.ResultData Item { [System.Diagnostics.DebuggerNonUserCodeAttribute()] get { return _obj.item; } }
    }
  }
}
