/*
 * Calls SyleTo.Menu.Installation.Error directly, without a server. One test checks the sections of
 * the report that RaiseError throws, one checks that a null exception raises nothing, and one
 * checks which stack frame GetParentMethod returns. NoInlining keeps the test methods as real
 * frames, so method names and call traces can be asserted.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using SyleTo.Menu.Installation;
using Xunit;

namespace SiteTests
{
    public class ErrorTests
    {
        /// <summary>
        /// Its two property values are expected to appear in the report as Name=value lines.
        /// </summary>
        private class Component
        {
            public string Name { get { return "menu1"; } }
            public int Depth { get { return 4; } }
        }

        [Fact]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RaiseErrorThrowsOneReportWithItsSections()
        {
            Exception cause;
            // The caught exception becomes the inner exception of the "outer" exception passed to
            // RaiseError.
            try { Error.DoException(); throw null; } catch (Exception e) { cause = e; }
            var thrown = Assert.Throws<Exception>(() => Error.RaiseError(new Exception("outer", cause), MethodBase.GetCurrentMethod(), "while loading", new Component()));
            string report = thrown.Message;
            Assert.Contains("Component Property Values:", report);
            Assert.Contains("Name=menu1\r\nDepth=4\r\n", report);
            // The custom text passed in must follow its section heading.
            Assert.True(report.IndexOf("Custom Error Message:") < report.IndexOf("while loading"));
            Assert.Contains("Exception Message:\r\n--------------------------------------\r\n\r\nouter", report);
            // The inner exception's message is the one DoException throws.
            Assert.Contains("Internal Message:\r\n--------------------------------------\r\n\r\nCustomly defined Exception", report);
            Assert.Contains("Methods call trace:", report);
            Assert.Contains("RaiseErrorThrowsOneReportWithItsSections ->", report);
            // The call trace names the frames in order, joined by " ->", with RaiseError last,
            // then a blank line.
            Assert.EndsWith("RaiseError\r\n\r\n", report);
        }

        [Fact]
        public void RaiseErrorWithoutAnExceptionRaisesNothing()
        {
            Error.RaiseError(null, null, "ignored");
        }

        /// <summary>
        /// NoInlining keeps Inner as its own frame, so the caller's caller seen from
        /// GetParentMethod is the test method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static MethodBase Inner() { return Error.GetParentMethod(); }

        [Fact]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetParentMethodGivesTheCallersCaller()
        {
            Assert.Equal(nameof(GetParentMethodGivesTheCallersCaller), Inner().Name);
        }
    }
}
