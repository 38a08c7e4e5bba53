using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// A progress strip shared by several workers. Each worker (ProgressID and, for file writes,
    /// its UUID) sets its text and progress or runs the animation, and hides its entry when done;
    /// the strip shows the newest entry still open. Calls may come from any thread.
    /// </summary>
    public class AnimatedProgressPanel : Control
    {
        private class Entry
        {
            public string Text;
            public int Progress;
            public bool Animated;
        }

        private readonly Control owner;
        private readonly List<KeyValuePair<string, Entry>> entries = new List<KeyValuePair<string, Entry>>();
        private readonly Timer timer = new Timer();
        private int offset;

        /// <summary>
        /// Animation period, in ms.
        /// </summary>
        public int Period
        {
            get { return timer.Interval; }
            set { timer.Interval = value; }
        }

        /// <summary>
        /// Pixels the animated segment moves each period.
        /// </summary>
        public int Increment { get; set; } = 1;

        /// <summary>
        /// The text of the entry shown, or null when the strip is idle.
        /// </summary>
        public string InfoText => Current?.Text;

        private Entry Current => entries.Count > 0 ? entries[entries.Count - 1].Value : null;

        public AnimatedProgressPanel(Control owner)
        {
            this.owner = owner;
            DoubleBuffered = true;
            timer.Tick += (s, e) => { offset = (offset + Increment) % Math.Max(1, Width); Invalidate(); };
        }

        private void Run(Action action)
        {
            Control target = owner != null && owner.IsHandleCreated ? owner : this;
            if (target.IsHandleCreated && target.InvokeRequired)
                target.BeginInvoke(action);
            else
                action();
        }

        private Entry Get(ProgressID UID, string UUID)
        {
            string key = UID + "/" + UUID;
            Entry entry = entries.FirstOrDefault(x => x.Key == key).Value;
            if (entry == null)
            {
                entry = new Entry();
                entries.Add(new KeyValuePair<string, Entry>(key, entry));
            }
            return entry;
        }

        private void Changed()
        {
            timer.Enabled = Current != null && Current.Animated;
            Invalidate();
        }

        public void SetAnimatedInfoText(string message, ProgressID UID, string UUID = null)
        {
            Run(() => { Entry e = Get(UID, UUID); e.Text = message; e.Animated = true; Changed(); });
        }

        public void SetInfoLabelText(string message, ProgressID UID, string UUID = null)
        {
            Run(() => { Entry e = Get(UID, UUID); e.Text = message; e.Animated = false; Changed(); });
        }

        public void SetInfoProgress(int value, ProgressID UID, string UUID = null)
        {
            Run(() => { Entry e = Get(UID, UUID); e.Progress = Math.Max(0, Math.Min(100, value)); e.Animated = false; Changed(); });
        }

        public void HideInfoText(ProgressID UID, string UUID = null)
        {
            Run(() => { entries.RemoveAll(x => x.Key == UID + "/" + UUID); Changed(); });
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Entry current = Current;
            if (current == null)
                return;
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(131, 147, 202)))
            {
                if (current.Animated)
                    e.Graphics.FillRectangle(brush, offset, 0, Width / 4, Height);
                else
                    e.Graphics.FillRectangle(brush, 0, 0, Width * current.Progress / 100, Height);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
