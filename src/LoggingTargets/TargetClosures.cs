/*
 * Wraps three actions on a target instance (sending a log line, sending a measure, and shutting
 * the target down) as F# function values, so each can be passed where F# code expects a function
 * of a target.
 */
namespace LoggingTargets {
    using System;
    using Microsoft.FSharp.Control;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Dortavex;
    using Dortavex.Internals;
    using NodaTime;
    using FSharp.Actor;

    static class TargetClosures {
        [Serializable]
        internal class LogLineSender : FSharpFunc<Dortavex.Target.TargetInstance, Unit> {
            public Dortavex.LogLine line;
            
            internal LogLineSender(Dortavex.LogLine line) {
                this.line = line;
            }

            /// <summary>
            /// Each call forwards the one captured line, so invoking this object on several targets
            /// sends the same line to each.
            /// </summary>
            public override Unit Invoke(Dortavex.Target.TargetInstance b) {
                Dortavex.Target.sendLogLine(b, line);
                // F# represents the unit value as null, so null is the normal return here.
                return null;
            }
        }

        [Serializable]
        internal class MeasureSender : FSharpFunc<Dortavex.Target.TargetInstance, Unit> {
            public Dortavex.Measure Measure;
            
            internal MeasureSender(Dortavex.Measure m) {
                this.Measure = m;
            }

            public override Unit Invoke(Dortavex.Target.TargetInstance b) {
                Dortavex.Target.sendMeasure(b, Measure);
                return null;
            }
        }

        [Serializable]
        internal class ShutdownRunner : FSharpFunc<Dortavex.Target.TargetInstance, Unit> {
            internal ShutdownRunner() {
            }

            public override Unit Invoke(Dortavex.Target.TargetInstance x) {
                // Blocks until the target's shutdown completes and discards the acks reply; the
                // two nulls pass no timeout and no cancellation token.
                return FSharpAsync.RunSynchronously<Unit>(FSharpAsync.Ignore<RPC<Dortavex.Internals.Acks>>(Dortavex.Target.shutdown(x)), null, null);
            }
        }
    }
}
