using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestFramework("PolygonX.Tests.UiTestFramework", "PolygonX.Tests")]

namespace PolygonX.Tests
{
    /// <summary>
    /// The one thread of the tests' windows, as a program has one: Mono's X11 driver reads the
    /// display's events on whichever thread pumps, so a second pumping thread takes events that a
    /// window's own thread waits for (a scroll's expose) and hangs it. Mono also posts every
    /// WinForms continuation (await in a form) to the first thread that made a control; this thread
    /// makes it first (started with the test framework, before any test), keeps pumping, and runs
    /// every test (<see cref="UiTestFramework"/>).
    /// </summary>
    static class UiThread
    {
        internal static Control Control { get; private set; }

        internal static void Start()
        {
            if (Control != null)
                return;
            var ready = new ManualResetEventSlim();
            Exception failed = null;
            new Thread(() =>
            {
                try
                {
                    Control = new Control();
                    Control.CreateControl();
                }
                catch (Exception e)
                {
                    failed = e;
                }
                ready.Set();
                if (failed == null)
                    Application.Run();
            }) { IsBackground = true }.Start();
            if (!ready.Wait(60000) || failed != null)
                throw new InvalidOperationException("The tests' window thread did not start.", failed);
        }

        /// <summary>
        /// Waits for a task as a window's thread must: pumping, so that the continuations it posts
        /// back to this thread run.
        /// </summary>
        internal static T Await<T>(this Task<T> task)
        {
            ((Task)task).Await();
            return task.Result;
        }

        internal static void Await(this Task task)
        {
            for (var end = DateTime.Now.AddSeconds(60); !task.IsCompleted && DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
            if (!task.Wait(0))
                throw new TimeoutException();
        }
    }

    /// <summary>
    /// xunit's own framework, with the test run started on <see cref="UiThread"/>: its awaits come
    /// back there, so every test class is made, run and disposed on that thread.
    /// </summary>
    public class UiTestFramework : XunitTestFramework
    {
        public UiTestFramework(IMessageSink messageSink) : base(messageSink)
        {
            UiThread.Start();
        }

        protected override ITestFrameworkExecutor CreateExecutor(AssemblyName assemblyName)
        {
            return new Executor(assemblyName, SourceInformationProvider, DiagnosticMessageSink);
        }

        private class Executor : XunitTestFrameworkExecutor
        {
            public Executor(AssemblyName assemblyName, ISourceInformationProvider sourceInformationProvider, IMessageSink diagnosticMessageSink)
                : base(assemblyName, sourceInformationProvider, diagnosticMessageSink)
            {
            }

            protected override void RunTestCases(IEnumerable<IXunitTestCase> testCases, IMessageSink executionMessageSink, ITestFrameworkExecutionOptions executionOptions)
            {
                UiThread.Control.BeginInvoke((Action)(() => base.RunTestCases(testCases, executionMessageSink, executionOptions)));
            }
        }
    }
}
