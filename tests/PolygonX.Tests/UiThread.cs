using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace PolygonX.Tests
{
    /// <summary>
    /// Mono posts every WinForms continuation (await in a form) to the first thread of the process
    /// that made a control. The tests run on varying threads, so that first thread is one of the
    /// test assembly's own that never stops pumping, whichever test makes a form first.
    /// </summary>
    static class UiThread
    {
        [ModuleInitializer]
        internal static void Start()
        {
            var ready = new ManualResetEventSlim();
            new Thread(() =>
            {
                new Control().CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true }.Start();
            ready.Wait();
        }
    }
}
