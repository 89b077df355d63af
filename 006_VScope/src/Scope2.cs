/*
 * Extends Scope with COM-sourced events. Each event's add and remove accessors combine or remove
 * delegates in a private field, and a matching On* method raises the event to the subscribers. Any
 * exception thrown by a handler is discarded, so the caller's flow continues. Limits and
 * GraphsWithLimits share one filter (non-null graphs whose Y axis is not in Logic mode), so the
 * 1-based index given to Limits lines up with the count. OpenFile wraps the base method and
 * reports 1.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using VScope;
using Iocomp.Instrumentation;
using Microsoft.VisualBasic;
using Iocomp.Instrumentation.Plotting;
using System.Windows.Forms;
namespace VScope
{
    [ComSourceInterfaces(typeof(IScopeEvents2))]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("B2234AD5-C680-428f-854E-E7D55113B0CA")]
    public class Scope2 : Scope, IScope2
    {
        /// <summary>
        /// Backing delegate fields; each is null until a handler subscribes, which is why every
        /// raise checks it first.
        /// </summary>
        StopEventHandler StopPressedEvent;
        StartEventHandler StartPressedEvent;
        ErrorEventHandler ErrorThrownEvent;
        TriggerEventHandler TriggerPressedEvent;
        RecordEventHandler RecordPressedEvent;
        AutoRearmEventHandler AutoRearmPressedEvent;
        OnClosing ClosingEvent;

        public event StopEventHandler StopPressed
        {
            // Synchronized locks the instance, so concurrent add and remove calls cannot lose a
            // handler during the read, combine and write.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                StopPressedEvent = (StopEventHandler)
                    System.Delegate.Combine(StopPressedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                StopPressedEvent = (StopEventHandler)
                    System.Delegate.Remove(StopPressedEvent, value);
            }
        }

        public event StartEventHandler StartPressed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                StartPressedEvent = (StartEventHandler)
                    System.Delegate.Combine(StartPressedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                StartPressedEvent = (StartEventHandler)
                    System.Delegate.Remove(StartPressedEvent, value);
            }
        }

        public event ErrorEventHandler ErrorThrown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ErrorThrownEvent = (ErrorEventHandler)
                    System.Delegate.Combine(ErrorThrownEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ErrorThrownEvent = (ErrorEventHandler)
                    System.Delegate.Remove(ErrorThrownEvent, value);
            }
        }

        public event TriggerEventHandler TriggerPressed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                TriggerPressedEvent = (TriggerEventHandler)
                    System.Delegate.Combine(TriggerPressedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                TriggerPressedEvent = (TriggerEventHandler)
                    System.Delegate.Remove(TriggerPressedEvent, value);
            }
        }

        public event RecordEventHandler RecordPressed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                RecordPressedEvent = (RecordEventHandler)
                    System.Delegate.Combine(RecordPressedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                RecordPressedEvent = (RecordEventHandler)
                    System.Delegate.Remove(RecordPressedEvent, value);
            }
        }

        public event AutoRearmEventHandler AutoRearmPressed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                AutoRearmPressedEvent = (AutoRearmEventHandler)
                    System.Delegate.Combine(AutoRearmPressedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                AutoRearmPressedEvent = (AutoRearmEventHandler)
                    System.Delegate.Remove(AutoRearmPressedEvent, value);
            }
        }

        public event OnClosing Closing
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ClosingEvent = (OnClosing)
                    System.Delegate.Combine(ClosingEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ClosingEvent = (OnClosing)
                    System.Delegate.Remove(ClosingEvent, value);
            }
        }

        /// <summary>
        /// The result is the index-th (counting from 1) non-null graph whose Y axis is not in Logic
        /// mode, or null when index lies outside 1..GraphsWithLimits.
        /// </summary>
        public Scope.ProcessLimits Limits(int index)
        {
            // An index above the count returns null; an index of 0 or below never reaches 0 in the
            // loop and also returns null.
            if (index > this.GraphsWithLimits)
            {
                return null;
            }
            else
            {
                // For graphs [Analog, null, Logic, Analog] and index 2, the first graph takes
                // index to 1, the null and Logic graphs are skipped, and the last graph takes it
                // to 0 and its Limits are returned.
                int len = this.Graphs.Item.Length;
                for (int i = 0; i < len; i++)
                {
                    if (this.Graphs.Item[i] != null)
                    {
                        if (this.Graphs.Item[i].Axes.Y.Mode != Scope.YAxisModes.Logic)
                        {
                            index--;
                            if (index == 0) return this.Graphs.Item[i].Processing.Limits;
                        }
                    }
                }
                return null;
            }
        }

        public int GraphsWithLimits
        {
            get
            {
                int total = 0;
                int len = this.Graphs.Item.Length;
                for (int i = 0; i < len; i++)
                {
                    if (this.Graphs.Item[i] != null)
                    {
                        if (this.Graphs.Item[i].Axes.Y.Mode != Scope.YAxisModes.Logic)
                        {
                            total++;
                        }
                    }
                }

                return total;
            }
        }

        /// <summary>
        /// Raises Closing with stop-style event data.
        /// </summary>
        public virtual void ClosingNow(StopEventArgs e)
        {
            try
            {
                // A throwing handler ends the multicast call, so later subscribers are skipped,
                // and the exception itself is discarded.
                if (ClosingEvent != null) ClosingEvent(this, e);
            }
            catch
            {
            }
        }

        public virtual void OnRecordPressed(StopEventArgs e)
        {
            try
            {
                if (RecordPressedEvent != null) RecordPressedEvent(this, e);
            }
            catch
            {
            }
        }

        public virtual void OnAutoRearmPressed(StopEventArgs e)
        {
            try
            {
                if (AutoRearmPressedEvent != null) AutoRearmPressedEvent(this, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Overrides the base hook so trigger presses reach COM and .NET subscribers.
        /// </summary>
        public override void OnTiggerPressed(TriggerEventArgs e)
        {
            try
            {
                if (TriggerPressedEvent != null) TriggerPressedEvent(this, e);
            }
            catch
            {
            }
        }

        public virtual void OnErrorThrown(ErrorEventArgs e)
        {
            try
            {
                if (ErrorThrownEvent != null) ErrorThrownEvent(this, e);
            }
            catch
            {
            }
        }

        public override void OnStopPressed(StopEventArgs e)
        {
            try
            {
                if (StopPressedEvent != null) StopPressedEvent(this, e);
            }
            catch
            {
            }
        }

        public override void OnStartPressed(StartEventArgs e)
        {
            try
            {
                if (StartPressedEvent != null) StartPressedEvent(this, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns 1 whenever the base call returns normally; any exception from the base call
        /// still propagates.
        /// </summary>
        public int OpenFile(string filename)
        {
            base.OpenFile(filename);
            return 1;
        }
    }
}
