using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    /// <summary>
    /// The tile of one network printer in the main window: its name and type, its status box and,
    /// in the full mode, the job, its progress and the temperatures. UpdateState asks the printer
    /// for its state (Main's StateTimer calls it); a printer that does not answer shows the
    /// connection error.
    /// </summary>
    public class PrinterNetControl : UserControl
    {
        /// <summary>The tile's close button: the printer is no longer used.</summary>
        public event EventHandler Closing;
        public event EventHandler SelectedChanged;
        /// <summary>A click on the selected tile goes back to the local task base.</summary>
        public event EventHandler LocalStorageSelected;
        /// <summary>The pointer rests on the status box; the text is the printer's errors.</summary>
        public event EventHandler<string> ShowToolTip;
        public event EventHandler HideToolTip;

        public Printer Printer { get; }
        /// <summary>The last state read, null before the first.</summary>
        public PrinterState State { get; private set; }

        private readonly NetPrinterStatusBox statusBox = new NetPrinterStatusBox();
        private readonly Label nameLabel = new Label();
        private readonly Label typeLabel = new Label();
        private readonly Label jobLabel = new Label();
        private readonly Label closeButton = new Label();

        private bool selected;
        public bool Selected
        {
            get => selected;
            set
            {
                if (selected != value)
                {
                    selected = value;
                    BackColor = selected ? Color.FromArgb(131, 147, 201) : Color.White;
                    SelectedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public PrinterNetControl(Printer printer, PNCMode mode)
        {
            Printer = printer;
            Size = new Size(220, mode == PNCMode.pncmFull ? 92 : 58);
            BackColor = Color.White;
            Font = new Font("Trebuchet MS", 13F, GraphicsUnit.Pixel);

            statusBox.Location = new Point(3, 3);
            nameLabel.Location = new Point(58, 4);
            nameLabel.Size = new Size(140, 18);
            typeLabel.Location = new Point(58, 24);
            typeLabel.Size = new Size(160, 18);
            typeLabel.ForeColor = Color.FromArgb(131, 147, 202);
            jobLabel.Location = new Point(4, 56);
            jobLabel.Size = new Size(212, 34);
            jobLabel.Visible = mode == PNCMode.pncmFull;
            closeButton.Location = new Point(200, 2);
            closeButton.Size = new Size(18, 18);
            closeButton.Image = Properties.Resources._28_Menu_krestik;
            closeButton.Click += (s, e) => Closing?.Invoke(this, EventArgs.Empty);

            Controls.AddRange(new Control[] { statusBox, nameLabel, typeLabel, jobLabel, closeButton });
            foreach (Control c in new Control[] { this, statusBox, nameLabel, typeLabel, jobLabel })
                c.Click += Tile_Click;
            statusBox.MouseEnter += (s, e) => ShowToolTip?.Invoke(this, State?.Errors ?? Trans.T("MB_NET_ERROR"));
            statusBox.MouseLeave += (s, e) => HideToolTip?.Invoke(this, EventArgs.Empty);

            UpdateInfo();
            translate();
        }

        private void Tile_Click(object sender, EventArgs e)
        {
            if (!Selected)
                Selected = true;
            else
            {
                Selected = false;
                LocalStorageSelected?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Shows the printer's name and type again, e.g. after a rename.</summary>
        public void UpdateInfo()
        {
            nameLabel.Text = Printer.Name;
            statusBox.Type = Printer.Type;
            typeLabel.Text = Printer.Type == PrinterType.None ? Trans.T("UNKNOWN_PRINTER_TYPE") : PrinterIconControl.PrinterTypeString[(int)Printer.Type];
        }

        public void translate()
        {
            UpdateInfo();
            ShowState();
        }

        public async Task UpdateState()
        {
            State = await Printer.GetPrinterState();
            ShowState();
        }

        private void ShowState()
        {
            if (State == null)
                return;
            if (State.ExchangeState == ExchangeState.NoAnswer)
            {
                statusBox.Status |= NetPrinterStatus.npsConnectionError;
                jobLabel.Text = Trans.T("MB_NET_ERROR");
                return;
            }
            statusBox.Status = State.Status;
            string task = State.TaskName.TrimEnd('\0');
            jobLabel.Text = task.Length == 0 ? string.Empty
                : $"{task} {State.Progress}% {State.TimeLeft:hh\\:mm}\nT1 {State.T1:0} T2 {State.T2:0} {State.Bed:0}";
        }

        /// <summary>The status box shows the state read last, connection error included.</summary>
        public NetPrinterStatus Status => statusBox.Status;

        protected override void Dispose(bool disposing)
        {
            if (disposing && Printer.PrinterGUI == this)
                Printer.PrinterGUI = null;
            base.Dispose(disposing);
        }
    }
}
