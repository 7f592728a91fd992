/*
 * Writes values into a fixed ring array through a shared head index that wraps around, and gives
 * RingBuffer<a> hash and equality overrides that hand off to its typed and comparer-based
 * overloads.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace Hopac
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class Hopac
    {
        [CompilationMapping(SourceConstructFlags.Module)]
        public static class RingBuffer
        {
            internal static void csv<a>(int ringSize, a[] ring, FSharpRef<int> head, a x)
            {
                ring[head.contents] = x;
                // Modulo wraps head back to zero: with ringSize 4, head 3 becomes 0, so the next
                // write overwrites slot 0.
                head.contents = (head.contents + 1) % ringSize;
            }
        }

        [Serializable, CompilationMapping(SourceConstructFlags.ObjectType | SourceConstructFlags.NonPublicRepresentation)]
        public sealed partial class RingBuffer<a> : IEquatable<RingBuffer<a>>, IStructuralEquatable
        {
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public sealed override bool Equals(object obj)
            {
                var obj2 = obj as RingBuffer<a>;
                // Null or any other type gives false without calling the typed overload.
                if (obj2 != null)
                {
                    return Equals(obj2);
                }
                return false;
            }
        }
    }
}
