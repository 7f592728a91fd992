/*
 * Defines two two-case sum types: Timeout, which is either Infinite or a finite NodaTime Duration,
 * and TimeoutResult<a>, which is either TimedOut or a Success carrying a value. Each type keeps
 * one shared static instance for its payload-free case and allocates a new nested-class instance
 * for its payload case through a factory. Equality, hashing and ordering are structural. They
 * first compare case tags (0 for the payload-free case, 1 for the payload case) and only then
 * compare payloads through F# generic equality, hashing or comparison. Text for ToString and the
 * debugger display comes from F# printf formatting.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using NodaTime;

namespace Dortavex.Internals
{
    /// <summary>
    /// Abstract base of the two Timeout cases. The internal constructor stops code outside this
    /// assembly from adding further subclasses, and the tag logic below treats any instance that is
    /// not _Timeout as Infinite.
    /// </summary>
    [Serializable, DebuggerDisplay("{__DebugDisplay(),nq}")]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class Timeout : IEquatable<Timeout>, IStructuralEquatable, IComparable<Timeout>, IComparable, IStructuralComparable
    {
        [DebuggerNonUserCode]
        internal Timeout() { }

        [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static Timeout Infinite
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get
            {
                // Every call hands back the same static instance. Reference comparison of two
                // Infinite values is therefore true, although Equals does not depend on that.
                return _unique_Infinite;
            }
        }

        [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Boolean IsInfinite
        {
            [DebuggerNonUserCode]
            get
            {
                // The case is decided by runtime type alone. The Infinite case has no data to
                // inspect.
                return this is Timeout._Infinite;
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static Timeout NewTimeout(Duration item)
        {
            // Each call allocates a new instance. Two calls with the same duration give distinct
            // objects that are still Equal and have equal hashes.
            return new Timeout._Timeout(item);
        }

        [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Boolean IsTimeout
        {
            [DebuggerNonUserCode]
            get
            {
                return this is Timeout._Timeout;
            }
        }

        [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Int32 Tag
        {
            [DebuggerNonUserCode]
            get
            {
                // Tag 0 is Infinite and tag 1 is the finite case. CompareTo subtracts these tags
                // when the cases differ.
                return this is Timeout._Timeout ? 1 : 0;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Timeout _unique_Infinite = new Timeout._Infinite();

        [DebuggerNonUserCode, SpecialName]
        internal Object __DebugDisplay()
        {
            // Referenced by the DebuggerDisplay attribute on each class. The "%+0.8A" format
            // limits how deeply nested content is printed in the debugger.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Timeout, String>>(new PrintfFormat<FSharpFunc<Timeout, String>, Unit, String, String, String>("%+0.8A")).Invoke(this);
        }

        public override String ToString()
        {
            // Formats the value with F# structured printing, so the text shows the case name and,
            // for the finite case, the duration.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Timeout, String>>(new PrintfFormat<FSharpFunc<Timeout, String>, Unit, String, String, Timeout>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Ordering is by case first, not by length. Infinite.CompareTo(NewTimeout(5 seconds))
        /// gives tags 0 and 1 and returns 0 - 1 = -1, so Infinite sorts below every finite timeout.
        /// Two finite timeouts compare by their durations.
        /// </summary>
        public Int32 CompareTo(Timeout obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    Int32 thisTag = this is Timeout._Timeout ? 1 : 0;
                    Int32 otherTag = obj is Timeout._Timeout ? 1 : 0;
                    if (thisTag == otherTag)
                    {
                        if (this is Timeout._Timeout)
                        {
                            Timeout._Timeout timeoutCase = (Timeout._Timeout)this;
                            Timeout._Timeout timeoutCase2 = (Timeout._Timeout)obj;
                            // Both tags are 1 here, so both casts succeed. The durations are
                            // compared with F# generic comparison.
                            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Duration>(LanguagePrimitives.GenericComparer, timeoutCase.item, timeoutCase2.item);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        // Tags are only 0 or 1, so this yields -1 or 1.
                        return thisTag - otherTag;
                    }
                }
                else
                {
                    // A null argument sorts below any instance.
                    return 1;
                }
            }
            else
            {
                if (obj != null)
                {
                    return -1;
                }
                return 0;
            }
        }

        public Int32 CompareTo(Object obj)
        {
            // The cast throws InvalidCastException when obj is a non-null object of another type.
            // A null obj passes through and compares as 1.
            return CompareTo((Timeout)obj);
        }

        public Int32 CompareTo(Object obj, IComparer comp)
        {
            // The cast runs before the null test. A non-Timeout argument throws here instead of
            // being treated as unequal.
            Timeout timeout = (Timeout)obj;
            if (this != null)
            {
                if (obj != null)
                {
                    Int32 thisTag = this is Timeout._Timeout ? 1 : 0;
                    Int32 otherTag = timeout is Timeout._Timeout ? 1 : 0;
                    if (thisTag == otherTag)
                    {
                        if (this is Timeout._Timeout)
                        {
                            Timeout._Timeout timeoutCase = (Timeout._Timeout)this;
                            Timeout._Timeout timeoutCase2 = (Timeout._Timeout)timeout;
                            // Unlike CompareTo(Timeout), this overload passes the caller's
                            // comparer on to the payload comparison.
                            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Duration>(comp, timeoutCase.item, timeoutCase2.item);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return thisTag - otherTag;
                    }
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                if (obj != null)
                {
                    return -1;
                }
                return 0;
            }
        }

        /// <summary>
        /// The hash of the finite case mixes in its tag so that it differs from the Infinite hash.
        /// The payload hash is taken with the supplied comparer.
        /// </summary>
        public Int32 GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                Int32 tag = 0;
                if (this is Timeout._Timeout)
                {
                    Timeout._Timeout timeoutCase = (Timeout._Timeout)this;
                    tag = 1;
                    // With tag = 1 the mix term is (1 << 6) + (1 >> 2) = 64. The hash is therefore
                    // -1640531527 + payloadHash + 64, and a payload hash of 0 gives -1640531463.
                    return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Duration>(comp, timeoutCase.item) + ((tag << 6) + (tag >> 2)));
                }
                // Reached only when the instance is not the finite case. The test is then false,
                // so Infinite hashes to 0.
                return this is Timeout._Timeout ? 1 : 0;
            }
            return 0;
        }

        [DebuggerNonUserCode]
        public sealed override Int32 GetHashCode()
        {
            // Uses the F# generic equality comparer, so the hash agrees with Equals(Timeout).
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Uses the supplied comparer for the payload. An obj of any other type, or null, yields
        /// false rather than throwing as the comparison overloads do.
        /// </summary>
        public Boolean Equals(Object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                Timeout timeout = obj as Timeout;
                if (timeout != null)
                {
                    Int32 thisTag = this is Timeout._Timeout ? 1 : 0;
                    Int32 otherTag = timeout is Timeout._Timeout ? 1 : 0;
                    if (thisTag == otherTag)
                    {
                        if (this is Timeout._Timeout)
                        {
                            Timeout._Timeout timeoutCase = (Timeout._Timeout)this;
                            Timeout._Timeout timeoutCase2 = (Timeout._Timeout)timeout;
                            // Both instances are the finite case here. The durations are equal
                            // only as judged by comp.
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Duration>(comp, timeoutCase.item, timeoutCase2.item);
                        }
                        else
                        {
                            // Both are Infinite, which has no payload, so they are equal.
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }

        public Boolean Equals(Timeout obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    Int32 thisTag = this is Timeout._Timeout ? 1 : 0;
                    Int32 otherTag = obj is Timeout._Timeout ? 1 : 0;
                    if (thisTag == otherTag)
                    {
                        if (this is Timeout._Timeout)
                        {
                            Timeout._Timeout timeoutCase = (Timeout._Timeout)this;
                            Timeout._Timeout timeoutCase2 = (Timeout._Timeout)obj;
                            // Compares the two durations with F# generic equality in its
                            // equivalence-relation form.
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Duration>(timeoutCase.item, timeoutCase2.item);
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }

        [DebuggerNonUserCode]
        public sealed override Boolean Equals(Object obj)
        {
            // The as cast turns null or a foreign type into false before the typed overload runs.
            Timeout timeout = obj as Timeout;
            if (timeout != null)
            {
                return Equals(timeout);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Payload-free case. It is internal, so callers reach it only through the Infinite
        /// property.
        /// </summary>
        [Serializable, DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(_Infinite_DebugTypeProxy))]
        internal class _Infinite : Timeout
        {
            [DebuggerNonUserCode]
            internal _Infinite()
            {
            }
        }

        /// <summary>
        /// This case is public so that callers can downcast and read Item. Its constructor is
        /// internal, so NewTimeout is the way to create one.
        /// </summary>
        [Serializable, DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(Timeout_DebugTypeProxy))]
        public class _Timeout : Timeout
        {
            [DebuggerNonUserCode]
            internal _Timeout(Duration item)
            {
                this.item = item;
            }

            [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public Duration Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly Duration item;
        }

        /// <summary>
        /// The debugger shows this proxy instead of an Infinite instance. Its only field is hidden,
        /// so the case appears with no members.
        /// </summary>
        internal class _Infinite_DebugTypeProxy
        {
            [DebuggerNonUserCode]
            public _Infinite_DebugTypeProxy(Timeout._Infinite obj)
            {
                _obj = obj;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Timeout._Infinite _obj;
        }

        /// <summary>
        /// The debugger shows this proxy for a finite timeout, and its one visible member is the
        /// duration.
        /// </summary>
        internal class Timeout_DebugTypeProxy
        {
            [DebuggerNonUserCode]
            public Timeout_DebugTypeProxy(Timeout._Timeout obj)
            {
                _obj = obj;
            }

            [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public Duration Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Timeout._Timeout _obj;
        }
    }

    /// <summary>
    /// Mirrors Timeout with a generic payload. TimedOut carries nothing, and Success carries one
    /// value of type a. The same tag-first rules apply to its ordering, hashing and equality.
    /// </summary>
    [Serializable, DebuggerDisplay("{__DebugDisplay(),nq}")]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class TimeoutResult<a> : IEquatable<TimeoutResult<a>>, IStructuralEquatable, IComparable<TimeoutResult<a>>, IComparable, IStructuralComparable
    {
        [DebuggerNonUserCode]
        internal TimeoutResult() { }

        [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static TimeoutResult<a> TimedOut
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get
            {
                // Static fields exist per constructed generic type. TimeoutResult<int>.TimedOut
                // and TimeoutResult<string>.TimedOut are therefore separate objects, and each is
                // shared within its own type.
                return _unique_TimedOut;
            }
        }

        [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Boolean IsTimedOut
        {
            [DebuggerNonUserCode]
            get
            {
                return this is TimeoutResult<a>._TimedOut;
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static TimeoutResult<a> NewSuccess(a item)
        {
            // Allocates a new Success on every call. The value is stored as given and read back
            // through Item.
            return new TimeoutResult<a>.Success(item);
        }

        [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Boolean IsSuccess
        {
            [DebuggerNonUserCode]
            get
            {
                return this is TimeoutResult<a>.Success;
            }
        }

        [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Int32 Tag
        {
            [DebuggerNonUserCode]
            get
            {
                // Tag 0 is TimedOut and tag 1 is Success, so TimedOut sorts below every Success.
                return this is TimeoutResult<a>.Success ? 1 : 0;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly TimeoutResult<a> _unique_TimedOut = new TimeoutResult<a>._TimedOut();

        [DebuggerNonUserCode, SpecialName]
        internal Object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<TimeoutResult<a>, String>>(new PrintfFormat<FSharpFunc<TimeoutResult<a>, String>, Unit, String, String, String>("%+0.8A")).Invoke(this);
        }

        public override String ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<TimeoutResult<a>, String>>(new PrintfFormat<FSharpFunc<TimeoutResult<a>, String>, Unit, String, String, TimeoutResult<a>>("%+A")).Invoke(this);
        }

        /// <summary>
        /// The cases are compared first. TimedOut against Success returns 0 - 1 = -1. Two Success
        /// values compare their items with F# generic comparison, and two TimedOut values return 0.
        /// </summary>
        public Int32 CompareTo(TimeoutResult<a> obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    Int32 thisTag = this is TimeoutResult<a>.Success ? 1 : 0;
                    Int32 otherTag = obj is TimeoutResult<a>.Success ? 1 : 0;
                    if (thisTag == otherTag)
                    {
                        if (this is TimeoutResult<a>.Success)
                        {
                            TimeoutResult<a>.Success success = (TimeoutResult<a>.Success)this;
                            TimeoutResult<a>.Success success2 = (TimeoutResult<a>.Success)obj;
                            // The payload order comes from F# generic comparison over type a, with
                            // the default comparer rather than one from the caller.
                            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<a>(LanguagePrimitives.GenericComparer, success.item, success2.item);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return thisTag - otherTag;
                    }
                }
                else
                {
                    // Any instance sorts above null.
                    return 1;
                }
            }
            else
            {
                if (obj != null)
                {
                    return -1;
                }
                return 0;
            }
        }

        public Int32 CompareTo(Object obj)
        {
            // Throws InvalidCastException for a non-null argument of another type. A null argument
            // compares as 1.
            return CompareTo((TimeoutResult<a>)obj);
        }

        public Int32 CompareTo(Object obj, IComparer comp)
        {
            // The cast precedes the null test, so a wrong-typed argument throws before any tag is
            // read.
            TimeoutResult<a> timeoutResult = (TimeoutResult<a>)obj;
            if (this != null)
            {
                if (obj != null)
                {
                    Int32 thisTag = this is TimeoutResult<a>.Success ? 1 : 0;
                    Int32 otherTag = timeoutResult is TimeoutResult<a>.Success ? 1 : 0;
                    if (thisTag == otherTag)
                    {
                        if (this is TimeoutResult<a>.Success)
                        {
                            TimeoutResult<a>.Success success = (TimeoutResult<a>.Success)this;
                            TimeoutResult<a>.Success success2 = (TimeoutResult<a>.Success)timeoutResult;
                            // The supplied comparer decides the order of the two payloads.
                            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<a>(comp, success.item, success2.item);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return thisTag - otherTag;
                    }
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                if (obj != null)
                {
                    return -1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Success hashes its item with comp and adds the tag mix. Equal Success values must
        /// therefore have items that comp hashes equally.
        /// </summary>
        public Int32 GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                Int32 tag = 0;
                if (this is TimeoutResult<a>.Success)
                {
                    TimeoutResult<a>.Success success = (TimeoutResult<a>.Success)this;
                    tag = 1;
                    // With tag = 1 the mix term is 64, so the hash is -1640531527 + valueHash +
                    // 64. A value hashing to 0 gives -1640531463.
                    return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<a>(comp, success.item) + ((tag << 6) + (tag >> 2)));
                }
                // Only a non-Success instance gets here, so the test is false and TimedOut hashes
                // to 0.
                return this is TimeoutResult<a>.Success ? 1 : 0;
            }
            return 0;
        }

        [DebuggerNonUserCode]
        public sealed override Int32 GetHashCode()
        {
            // Uses the F# generic equality comparer, which keeps the hash in step with the default
            // equality.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public Boolean Equals(Object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                // Null or a value of another type yields false through the as cast.
                TimeoutResult<a> timeoutResult = obj as TimeoutResult<a>;
                if (timeoutResult != null)
                {
                    Int32 thisTag = this is TimeoutResult<a>.Success ? 1 : 0;
                    Int32 otherTag = timeoutResult is TimeoutResult<a>.Success ? 1 : 0;
                    if (thisTag == otherTag)
                    {
                        if (this is TimeoutResult<a>.Success)
                        {
                            TimeoutResult<a>.Success success = (TimeoutResult<a>.Success)this;
                            TimeoutResult<a>.Success success2 = (TimeoutResult<a>.Success)timeoutResult;
                            // The items are judged equal by the caller's comparer, not by the
                            // default equality.
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<a>(comp, success.item, success2.item);
                        }
                        else
                        {
                            // Both are TimedOut with no payload, so they are equal.
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }

        public Boolean Equals(TimeoutResult<a> obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    Int32 thisTag = this is TimeoutResult<a>.Success ? 1 : 0;
                    Int32 otherTag = obj is TimeoutResult<a>.Success ? 1 : 0;
                    if (thisTag == otherTag)
                    {
                        if (this is TimeoutResult<a>.Success)
                        {
                            TimeoutResult<a>.Success success = (TimeoutResult<a>.Success)this;
                            TimeoutResult<a>.Success success2 = (TimeoutResult<a>.Success)obj;
                            // The two items are compared with F# generic equality in its
                            // equivalence-relation form.
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<a>(success.item, success2.item);
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // This branch pairs a null receiver with a null argument.
                return obj == null;
            }
        }

        [DebuggerNonUserCode]
        public sealed override Boolean Equals(Object obj)
        {
            // Returns false for null or for any object that is not a TimeoutResult of the same
            // type argument.
            TimeoutResult<a> timeoutResult = obj as TimeoutResult<a>;
            if (timeoutResult != null)
            {
                return Equals(timeoutResult);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Payload-free case, reached through the TimedOut property rather than constructed by
        /// callers.
        /// </summary>
        [Serializable, DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(TimeoutResult<>._TimedOut_DebugTypeProxy))]
        internal class _TimedOut : TimeoutResult<a>
        {
            [DebuggerNonUserCode]
            internal _TimedOut()
            {
            }
        }

        /// <summary>
        /// Public so callers can downcast after checking IsSuccess and read Item. Instances come
        /// from NewSuccess.
        /// </summary>
        [Serializable, DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(TimeoutResult<>.Success_DebugTypeProxy))]
        public class Success : TimeoutResult<a>
        {
            [DebuggerNonUserCode]
            internal Success(a item)
            {
                this.item = item;
            }

            [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public a Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly a item;
        }

        /// <summary>
        /// The debugger shows this proxy for TimedOut. Its single field is hidden, so no members
        /// appear.
        /// </summary>
        internal class _TimedOut_DebugTypeProxy
        {
            [DebuggerNonUserCode]
            public _TimedOut_DebugTypeProxy(TimeoutResult<a>._TimedOut obj)
            {
                _obj = obj;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal TimeoutResult<a>._TimedOut _obj;
        }

        /// <summary>
        /// The debugger shows this proxy for a Success, and its only visible member is the carried
        /// item.
        /// </summary>
        internal class Success_DebugTypeProxy
        {
            [DebuggerNonUserCode]
            public Success_DebugTypeProxy(TimeoutResult<a>.Success obj)
            {
                _obj = obj;
            }

            [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public a Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal TimeoutResult<a>.Success _obj;
        }
    }
}
