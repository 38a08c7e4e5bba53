/*
 * A fixed 35×18 selectable control that holds one of three states and shows a matching background
 * image. Left clicks on either half pick the first or second state, and arrow keys toggle between
 * those two. Only the State setter changes the value: it redraws through UpdateState and then
 * raises ValueChanged. The Enabled flag picks the active or the dimmed image set. A strip image is
 * shown while the control has focus or the mouse is over it.
 */
namespace PolygonX.view.utils
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class NozzleSelector : UserControl
	{
		/// <summary>
		/// Starts at nssFirst to match the Nozzle1Active background set in InitializeComponent.
		/// </summary>
		private NozzleSelectorState state = NozzleSelectorState.nssFirst;

		public event EventHandler ValueChanged;
		protected virtual void OnValueChanged()
		{
			if (ValueChanged != null)
				ValueChanged(this, new System.EventArgs());
		}

		public NozzleSelectorState State
		{
			get
			{
				return state;
			}
			// Assigning the current value does nothing and raises no event. nssMixed can only be
			// reached by assignment here, never by a click or a key.
			set
			{
				if (state != value)
				{
					state = value;
					UpdateState(this.Enabled);
					OnValueChanged();
				}
			}
		}
		public NozzleSelector()
		{
			InitializeComponent();
			// Without this style the control can't take focus, so Select, OnEnter and the arrow
			// keys would not work.
			this.SetStyle(ControlStyles.Selectable, true);
		}

		/// <summary>
		/// A state outside the three cases leaves the background image as it was.
		/// </summary>
		private void UpdateState(bool enabled)
		{
			if (enabled)
			{
				switch (state)
				{
					case NozzleSelectorState.nssFirst:
						this.BackgroundImage = PolygonX.Properties.Resources.Nozzle1Active;
						break;
					case NozzleSelectorState.nssSecond:
						this.BackgroundImage = PolygonX.Properties.Resources.Nozzle2Active;
						break;
					case NozzleSelectorState.nssMixed:
						this.BackgroundImage = PolygonX.Properties.Resources.Nozzle12Active;
						break;
				}
			}
			else
			{
				switch (state)
				{
					case NozzleSelectorState.nssFirst:
						this.BackgroundImage = PolygonX.Properties.Resources.Nozzle1;
						break;
					case NozzleSelectorState.nssSecond:
						this.BackgroundImage = PolygonX.Properties.Resources.Nozzle2;
						break;
					case NozzleSelectorState.nssMixed:
						this.BackgroundImage = PolygonX.Properties.Resources.Nozzle12;
						break;
				}
			}
		}

		private void NozzleSelector_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.Select();

				// With the 35-pixel width each half is 17 wide, covering x 0–16 and 17–33, so a
				// click at x = 34 matches neither half and changes nothing.
				Rectangle leftRight = new Rectangle(
					this.ClientRectangle.Left,
					this.ClientRectangle.Top,
					this.ClientRectangle.Width / 2,
					this.ClientRectangle.Height);

				Rectangle rightPart = new Rectangle(
					this.ClientRectangle.Left + this.ClientRectangle.Width / 2,
					this.ClientRectangle.Top,
					this.ClientRectangle.Width / 2,
					this.ClientRectangle.Height);

				if (leftRight.Contains(e.Location))
				{
					State = NozzleSelectorState.nssFirst;
				}
				if (rightPart.Contains(e.Location))
				{
					State = NozzleSelectorState.nssSecond;
				}
			}
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			hoverPicture.Visible = true;
			this.Invalidate();
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			hoverPicture.Visible = false;
			this.Invalidate();
		}

		/// <summary>
		/// Arrow keys would otherwise move focus to another control and never reach KeyDown.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
					return true;
				default:
					return base.IsInputKey(keyData);
			}
		}

		private void NozzleSelector_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
					// Switches to the other nozzle; from nssMixed it goes to nssFirst.
					State = State == NozzleSelectorState.nssFirst ? NozzleSelectorState.nssSecond : NozzleSelectorState.nssFirst;
					break;
			}
		}

		private void NozzleSelector_EnabledChanged(object sender, EventArgs e)
		{
			UpdateState(this.Enabled);
		}

		private void NozzleSelector_MouseEnter(object sender, EventArgs e)
		{
			hoverPicture.Visible = true;
		}

		/// <summary>
		/// Hides the strip even while the control still has focus; it reappears on the next Enter
		/// or hover.
		/// </summary>
		private void NozzleSelector_MouseLeave(object sender, EventArgs e)
		{
			hoverPicture.Visible = false;
		}
	}
}
