/*
 * Exercises the selection-change event provider built over the host's Application. Each test
 * attaches the handlers a and b, selects a new rectangle and compares the ordered log in calls.
 * Each handler logs its letter with the first selected shape's name, so the log shows how many
 * times and in which order the handlers ran.
 */
using System.Collections.Generic;
using Xunit;

namespace OneKeyTools_WPS.Tests
{
    /// <summary>
    /// The application events through the provider the interop creates on the host's Application.
    /// A removal always leaves a handler attached: removing the last one ends in
    /// Marshal.ReleaseComObject, which needs a real COM connection point.
    /// </summary>
    public class EventTests
    {
        private readonly Host host = new Host();
        private readonly List<string> calls = new List<string>();
        /// <summary>
        /// Assigned in the constructor because a field initializer cannot refer to the instance
        /// field calls.
        /// </summary>
        private readonly PowerPoint.EApplication_WindowSelectionChangeEventHandler a, b;

        public EventTests()
        {
            a = sel => calls.Add("a " + sel.ShapeRange[1].Name);
            b = sel => calls.Add("b " + sel.ShapeRange[1].Name);
        }

        [Fact]
        public void SelectionChangeCallsEachAddedHandlerOncePerAddWithTheSelection()
        {
            PowerPoint.EApplication_EventProvider events = new PowerPoint.EApplication_EventProvider(host.App);
            events.add_WindowSelectionChange(a);
            // The same delegate added twice is expected to run twice per event, so the provider
            // keeps duplicates rather than a set.
            events.add_WindowSelectionChange(a);
            events.add_WindowSelectionChange(b);
            host.Rect(0, 0, 10, 10).Select();
            Assert.Equal(new[] { "a Rectangle 1", "a Rectangle 1", "b Rectangle 1" }, calls);
        }

        [Fact]
        public void RemovingAHandlerStopsItsCallsAndAnUnknownHandlerChangesNothing()
        {
            PowerPoint.EApplication_EventProvider events = new PowerPoint.EApplication_EventProvider(host.App);
            events.add_WindowSelectionChange(a);
            events.add_WindowSelectionChange(b);
            events.remove_WindowSelectionChange(a);
            // A new lambda is a distinct delegate that was never added; removing it must neither
            // throw nor detach b.
            events.remove_WindowSelectionChange(sel => calls.Add("never added"));
            host.Rect(0, 0, 10, 10).Select();
            Assert.Equal(new[] { "b Rectangle 1" }, calls);
        }

        [Fact]
        public void DisposeStopsEveryHandler()
        {
            PowerPoint.EApplication_EventProvider events = new PowerPoint.EApplication_EventProvider(host.App);
            events.add_WindowSelectionChange(a);
            events.add_WindowSelectionChange(b);
            // Dispose comes before the selection, so the selection raises no call at all.
            events.Dispose();
            host.Rect(0, 0, 10, 10).Select();
            Assert.Empty(calls);
        }
    }
}
