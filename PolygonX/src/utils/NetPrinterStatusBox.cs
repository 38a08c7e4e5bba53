/*
 * Draws a square printer-status badge: a status image chosen by Status, scaled to a centred
 * square, with a printer-model logo chosen by Type drawn on top at its own size. Every box
 * registers in a static list, and one shared timer steps a shared size between 43 and 51 pixels,
 * repainting each box whose Active flag is set. All active boxes therefore pulse in step, while
 * inactive ones stay at 43. Status also decides Active, and each setter repaints only when its
 * value changes. Dispose removes the box from the list and stops the timer once the list is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    public class NetPrinterStatusBox : UserControl
    {
        /// <summary>
        /// Shared by all boxes and walked on each timer tick; a box joins in its constructor and
        /// leaves only in Dispose(true).
        /// </summary>
        private static List<NetPrinterStatusBox> instanceList;
        private static readonly System.Timers.Timer mainTimer;

        /// <summary>
        /// Pulse state shared by all boxes: rectSize moves between minSizeValue and maxSizeValue in
        /// steps of 2, and isIncrease holds the direction.
        /// </summary>
        private static int maxSizeValue;
        private static int minSizeValue;
        private static int rectSize;
        private static bool isIncrease;

        private Image logo;

        private NetPrinterStatus status = NetPrinterStatus.npsInitialState;
        private bool active;
        private PrinterType type;

        private IContainer components = null;

        /// <summary>
        /// When true, the timer repaints this box each tick and the status image is drawn at the
        /// pulsing size; when false, it is drawn at minSizeValue.
        /// </summary>
        public bool Active
        {
            get => active;
            set
            {
                if (active != value)
                {
                    active = value;
                    Invalidate();
                }
            }
        }

        public NetPrinterStatus Status
        {
            get => status;
            set
            {
                if (status != value)
                {
                    status = value;
                    // The switch compares the status with its highest bit cleared, while the
                    // connection-error check below tests the unmasked value. A value that matches
                    // no case keeps the previous image and Active setting.
                    switch (status & (NetPrinterStatus)0x7fffffff)
                    {
                        case NetPrinterStatus.npsPrintPaused:
                            {
                                Active = true;
                                BackgroundImage = Properties.Resources._7_yellow;
                            }
                            break;

                        case NetPrinterStatus.npsMainPrint:
                            {
                                Active = false;
                                BackgroundImage = Properties.Resources._5_green;
                            }
                            break;
                        case NetPrinterStatus.npsPrintDone:
                            {
                                Active = true;
                                BackgroundImage = Properties.Resources._5_green;
                            }
                            break;
                        case NetPrinterStatus.npsPrintProblem:
                            {
                                Active = false;
                                BackgroundImage = Properties.Resources.logo_printer_blue;
                            }
                            break;
                        case NetPrinterStatus.npsWaitUser:
                            {
                                Active = false;
                                BackgroundImage = Properties.Resources._3_orange;
                            }
                            break;
                        case NetPrinterStatus.npsAdjectiveWarning:
                            {
                                Active = true;
                                BackgroundImage = Properties.Resources._3_orange;
                            }
                            break;
                        case NetPrinterStatus.npsCriticalError:
                            {
                                Active = true;
                                BackgroundImage = Properties.Resources._4_red;
                            }
                            break;
                        case NetPrinterStatus.npsWaitNewTask:
                            {
                                Active = false;
                                BackgroundImage = Properties.Resources._5_black;
                            }
                            break;
                        case NetPrinterStatus.npsService:
                            {
                                Active = true;
                                BackgroundImage = Properties.Resources.logo_printer_blue;
                            }
                            break;
                    }
                    // When every bit of npsConnectionError is set, the box pulses whatever the
                    // case above chose.
                    if ((status & NetPrinterStatus.npsConnectionError) == NetPrinterStatus.npsConnectionError)
                    {
                        Active = true;
                    }
                    // Invalidate runs even when Active did not change, because the image may have.
                    Invalidate();
                }
            }
        }

        public PrinterType Type
        {
            get => type;
            set
            {
                // Each pair of model variants shares one logo, and a type with no case keeps the
                // current logo, at first the constructor's. Setting Type to the value it already
                // holds, including the enum default before any assignment, changes nothing.
                if (type != value)
                {
                    type = value;
                    switch (type)
                    {
                        case PrinterType.DesignerX:
                        case PrinterType.DesignerX2:
                            {
                                logo = Properties.Resources._8_X;
                            }
                            break;
                        case PrinterType.DesignerXL:
                        case PrinterType.DesignerXL2:
                            {
                                logo = Properties.Resources._10_XL;
                            }
                            break;
                        case PrinterType.DesignerXLPro:
                        case PrinterType.DesignerXLPro2:
                            {
                                logo = Properties.Resources._11_XLpro;
                            }
                            break;
                        case PrinterType.DesignerXPro:
                        case PrinterType.DesignerXPro2:
                            {
                                logo = Properties.Resources._9_Xpro;
                            }
                            break;
                        case PrinterType.DesignerClassic:
                            {
                                logo = Properties.Resources.SmallClassicIcon;
                            }
                            break;
                        case PrinterType.DesignerClassicAdv:
                            {
                                logo = Properties.Resources.SmallClassicAdvIcon;
                            }
                            break;
                    }
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The timer starts at 100 ms before any box exists, so ticks can run over an empty list.
        /// </summary>
        static NetPrinterStatusBox()
        {
            instanceList = new List<NetPrinterStatusBox>();

            maxSizeValue = 51;
            minSizeValue = 43;
            rectSize = minSizeValue;
            isIncrease = true;

            mainTimer = new System.Timers.Timer();
            mainTimer.Elapsed += MainTimer_Elapsed;
            mainTimer.Interval = 100;
            mainTimer.Start();
        }

        /// <summary>
        /// Start restarts the timer if an earlier Dispose stopped it; on a running timer it changes
        /// nothing.
        /// </summary>
        public NetPrinterStatusBox()
        {
            InitializeComponent();

            logo = Properties.Resources._9_Xpro;
            this.BackgroundImage = Properties.Resources._5_black;
            instanceList.Add(this);
            mainTimer.Start();
        }

        /// <summary>
        /// Moves the size one step per tick, shortening the interval while growing and lengthening
        /// it while shrinking. From 43 at 100 ms the sizes run 45 (83.3 ms), 47 (69.4), 49 (57.9)
        /// and 51 (48.2). The next tick only flips the direction, then 49 (57.9), 47 (69.4), 45
        /// (83.3) and 43 (100), and another tick flips it back, so every cycle ends at 100 ms
        /// again.
        /// </summary>
        private static void MainTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (isIncrease)
            {
                if (rectSize >= maxSizeValue)
                {
                    isIncrease = false;
                }
                else
                {
                    rectSize += 2;
                    mainTimer.Interval = mainTimer.Interval / 1.2;
                }
            }
            else
            {
                if (rectSize <= minSizeValue)
                {
                    isIncrease = true;
                }
                else
                {
                    rectSize -= 2;
                    mainTimer.Interval = mainTimer.Interval * 1.2;
                }
            }

            // Only active boxes are invalidated, since inactive ones are drawn at minSizeValue and
            // would look the same.
            foreach (NetPrinterStatusBox item in instanceList)
            {
                if (item.Active)
                    item.Invalidate();
            }
        }

        /// <summary>
        /// Clears the client area with BackColor, draws the status image scaled into a centred
        /// square, then draws the logo over it at its own size.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            using (SolidBrush backGroundBrush = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(backGroundBrush, ClientRectangle);
            }

            if (BackgroundImage != null)
            {
                using (Bitmap logoBitmap = new Bitmap(BackgroundImage))
                {
                    // In the 51x51 control, an active box at rectSize 47 gets a 47x47 square at
                    // (2, 2), while an inactive box always gets 43x43 at (4, 4).
                    int pieRectSize = Active ? rectSize : minSizeValue;

                    Point topLeftLogoPoint = new Point((ClientRectangle.Width - pieRectSize) / 2, (ClientRectangle.Height - pieRectSize) / 2);
                    Rectangle logoRect = new Rectangle(topLeftLogoPoint, new Size(pieRectSize, pieRectSize));

                    e.Graphics.DrawImage(logoBitmap, logoRect);
                }
            }

            if (logo != null)
            {
                using (Bitmap logoBitmap = new Bitmap(logo))
                {
                    // Integer division centres the logo, so an odd leftover pixel falls to the
                    // right and bottom: a 28-pixel-wide logo in 51 starts at 11, leaving 12 on the
                    // right.
                    Point topLeftLogoPoint = new Point((ClientRectangle.Width - logo.Width) / 2, (ClientRectangle.Height - logo.Height) / 2);
                    Rectangle logoRect = new Rectangle(topLeftLogoPoint, logo.Size);

                    e.Graphics.DrawImage(logoBitmap, logoRect);
                }
            }
        }

        /// <summary>
        /// The last box to be disposed stops the shared timer; the next box starts it again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the disposing path leaves the list; a box that is never disposed stays in
                // it and is visited on every tick.
                instanceList.Remove(this);
                if (instanceList.Count == 0)
                {
                    mainTimer.Stop();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The 51x51 size equals maxSizeValue, so the largest pulse fills the control exactly.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NetPrinterStatusBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DoubleBuffered = true;
            this.Name = "NetPrinterStatusBox";
            this.Size = new System.Drawing.Size(51, 51);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
