/*
 * Checks the ActiveX wrapper's event path and its guard against use before a control exists. A
 * multicaster built on the wrapper forwards CodeStatusChange to the handlers and writes their flag
 * back through its ref argument. Members throw while no control is attached. Event providers built
 * by reflection accept the removal of handlers that were never added.
 */
using System;
using System.Windows.Forms;
using AxprineRen;
using Xunit;

namespace Tests
{
    public class AxprineRenTests
    {
        [Fact]
        public void CodeStatusChangeReachesHandlersAndReturnsTheirFlag()
        {
            using (var ax = new AxprineRenorization())
            {
                bool seen = false;
                // The flag comes in as false, so seen becomes true. The handler then sets the flag
                // to true, which lets the test check both what went in and what was written back.
                ax.CodeStatusChange += (s, e) => { seen = !e.bCodeReady; e.bCodeReady = true; };
                bool flag = false;
                new AxprineRenorizationEventMulticaster(ax).CodeStatusChange(ref flag);
                Assert.True(seen);
                Assert.True(flag);
            }
        }

        [Fact]
        public void CodeStatusChangeWithoutHandlersLeavesFlag()
        {
            using (var ax = new AxprineRenorization())
            {
                bool flag = false;
                // With no handler attached, nothing writes to the ref argument, so the flag stays
                // false.
                new AxprineRenorizationEventMulticaster(ax).CodeStatusChange(ref flag);
                Assert.False(flag);
            }
        }

        [Fact]
        public void MembersRefuseWithoutAnAttachedControl()
        {
            using (var ax = new AxprineRenorization())
            {
                int days = 30;
                // The call throws before it touches the ref argument, so days keeps its value of
                // 30.
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.EnableTrial(ref days));
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.RegisteredFlags);
                Assert.Equal(30, days);
            }
        }

        [Fact]
        public void RemovingAHandlerThatWasNeverAddedDoesNothing()
        {
            var asm = typeof(prineRen.ListFeatures).Assembly;
            // The provider types are found by name in the interop assembly and built with one null
            // constructor argument.
            var list = (prineRen.__ListFeatures_Event)Activator.CreateInstance(asm.GetType("prineRen.__ListFeatures_EventProvider"), new object[] { null });
            list.remove_ItmAdd(() => { });
            list.remove_ItmRemove(() => { });
            var auth = (prineRen.__prineRenorization_Event)Activator.CreateInstance(asm.GetType("prineRen.__prineRenorization_EventProvider"), new object[] { null });
            auth.remove_CodeStatusChange((ref bool ready) => { });
        }
    }
}
