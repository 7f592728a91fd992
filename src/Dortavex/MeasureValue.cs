/*
 * Holds a value that is either a double (case F) or a long (case L), with structural equality,
 * hashing and ordering. Callers build values through NewF and NewL. Tag tells the two cases apart.
 * Comparison and equality first match tags and only then cast to the concrete case and compare
 * payloads. Because of this, every F orders before every L, whatever their numbers.
 */
namespace Dortavex {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Runtime.CompilerServices;
  using Microsoft.FSharp.Core;
  using NodaTime;
  using NodaTime.TimeZones;

  [Serializable]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  public abstract class MeasureValue : IEquatable<MeasureValue>, IStructuralEquatable, IComparable<MeasureValue>, IComparable, IStructuralComparable {
    /// <summary>
    /// The internal constructor keeps subclasses inside this assembly, so F and L are the only
    /// cases the casts below expect.
    /// </summary>
    internal MeasureValue() {
    }

    public static MeasureValue NewF(double item) {
      return new F(item);
    }

    public bool IsF {
      get { return this is F; }
    }

    public static MeasureValue NewL(long item) {
      return new L(item);
    }

    public bool IsL {
      get { return this is L; }
    }

    /// <summary>
    /// L gives 1 and anything else gives 0, so F is 0; the casts in CompareTo, GetHashCode and
    /// Equals rely on this.
    /// </summary>
    public int Tag {
      get { return this is L ? 1 : 0; }
    }

    internal object __DebugDisplay() {
      // Formats the whole value with F# structured printing for the debugger view.
      var format = new PrintfFormat<FSharpFunc<MeasureValue, string>, Unit, string, string, string>("%+0.8A");
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<MeasureValue, string>>(format).Invoke(this);
    }

    public int CompareTo(MeasureValue obj) {
      return CompareTo(obj, LanguagePrimitives.GenericComparer);
    }

    public int CompareTo(object obj) {
      return CompareTo((MeasureValue)obj);
    }

    public int CompareTo(object obj, IComparer comp) {
      var other = (MeasureValue)obj;
      // Null sorts before any value, so comparing against null gives 1.
      if (other == null)
        return 1;
      int thisTag = Tag;
      int otherTag = other.Tag;
      if (thisTag != otherTag)
        return thisTag - otherTag;
      var thisF = this as F;
      if (thisF != null) {
        double x = thisF.item;
        double y = ((F)other).item;
        if (x < y)
          return -1;
        if (x > y)
          return 1;
        if (x == y)
          return 0;
        // Reached only when a NaN makes <, > and == all false; the comparer then decides.
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(comp, x, y);
      }
      long a = ((L)this).item;
      long b = ((L)other).item;
      if (a < b)
        return -1;
      return a > b ? 1 : 0;
    }

    public int GetHashCode(IEqualityComparer comp) {
      unchecked {
        var thisF = this as F;
        if (thisF != null) {
          int seed = 0;
          // The tag term is 0 for F here, and 64 for L below ((1<<6) + (1>>2)), so equal payloads
          // in different cases usually hash apart.
          return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, thisF.item) + ((seed << 6) + (seed >> 2)));
        }
        var thisL = (L)this;
        int tag = 1;
        return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<long>(comp, thisL.item) + ((tag << 6) + (tag >> 2)));
      }
    }

    public sealed override int GetHashCode() {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(object obj, IEqualityComparer comp) {
      var other = obj as MeasureValue;
      if (other == null)
        return false;
      if (Tag != other.Tag)
        return false;
      var thisF = this as F;
      if (thisF != null)
        return thisF.item == ((F)other).item;
      return ((L)this).item == ((L)other).item;
    }

    public bool Equals(MeasureValue obj) {
      if (obj == null)
        return false;
      if (Tag != obj.Tag)
        return false;
      var thisF = this as F;
      if (thisF != null) {
        double x = thisF.item;
        double y = ((F)obj).item;
        // Two NaN payloads count as equal here, so an F holding NaN equals itself.
        if (double.IsNaN(x) && double.IsNaN(y))
          return true;
        return x == y;
      }
      return ((L)this).item == ((L)obj).item;
    }

    public sealed override bool Equals(object obj) {
      var other = obj as MeasureValue;
      if (other != null)
        return Equals(other);
      return false;
    }

    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class F : MeasureValue {
      internal readonly double item;

      internal F(double item) {
        this.item = item;
      }

      public double Item {
        get { return item; }
      }
    }

    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class L : MeasureValue {
      internal readonly long item;

      internal L(long item) {
        this.item = item;
      }

      public long Item {
        get { return item; }
      }
    }
  }
}
