using System;
using System.Threading;

namespace PolygonX.view.utils
{
    /// <summary>
    /// Runs an action every period ms from Start until Stop, posted to the given context (the UI
    /// thread when created there); a single-shot process runs it once and stops.
    /// </summary>
    public class RepeatableProcess
    {
        private readonly int period;
        private readonly SynchronizationContext context;
        private readonly Action action;
        private readonly bool singleShot;
        private Timer timer;

        public RepeatableProcess(int period, SynchronizationContext context, Action action, bool singleShot = false)
        {
            this.period = period;
            this.context = context;
            this.action = action;
            this.singleShot = singleShot;
        }

        public bool IsRunning => timer != null;

        public void Start()
        {
            Stop();
            timer = new Timer(Tick, null, period, singleShot ? Timeout.Infinite : period);
        }

        public void Stop()
        {
            timer?.Dispose();
            timer = null;
        }

        private void Tick(object state)
        {
            if (singleShot)
                Stop();
            if (context != null)
                context.Post(_ => action(), null);
            else
                action();
        }
    }
}
