/*
 * Shows one of two task lists inside the designer-built container panel and adds a profiles button
 * beneath them. The constructor builds both lists and the button once. The IsPolygonTasks setter
 * swaps which list sits in containerPanel, while SelectAll and RemoveTasks act only when the
 * polygon list is shown. Until the property is first set, neither list is displayed.
 */
using System;
using System.Windows.Forms;

using PolygonX.view.utils;

namespace PolygonX.view
{
    public partial class NetControl : UserControl
    {
        #region Fields
        /// <summary>
        /// Stays null until IsPolygonTasks is first assigned, so that first assignment always fills
        /// the container, whichever value it carries.
        /// </summary>
        private bool? _isPolygonTasks = null;
        public NetControlPolygonTasks ncPolygonTasks;
        public NetControlPrinterTasks ncPrinterTasks;

        /// <summary>
        /// Asks for the material profiles manager.
        /// </summary>
        public event EventHandler ProfilesEditButtonClick;

        /// <summary>
        /// Raises ProfilesEditButtonClick; docked under the lists.
        /// </summary>
        private Button profilesEditButton;
        #endregion

        public NetControl()
        {
            InitializeComponent();
            ncPolygonTasks = new NetControlPolygonTasks()
            {
                Dock = DockStyle.Fill
            };
            ncPrinterTasks = new NetControlPrinterTasks()
            {
                Dock = DockStyle.Fill
            };
            profilesEditButton = new Button()
            {
                Dock = DockStyle.Bottom,
                Height = 32
            };
            // Re-raises the click as this control's event, with this control as sender; nothing
            // happens when no handler is attached.
            profilesEditButton.Click += (s, e) => ProfilesEditButtonClick?.Invoke(this, EventArgs.Empty);
            // Goes into panelControls rather than containerPanel, so clearing the container on a
            // list switch leaves the button in place.
            panelControls.Controls.Add(profilesEditButton);

            translate();
        }
        /// <summary>
        /// Only the online list and the profiles button are translated here.
        /// </summary>
        public void translate()
        {
            ncPolygonTasks.translate();
            profilesEditButton.Text = Trans.T("L_PROFILE_CAPTION");
        }

        #region Properties
        public bool IsPolygonTasks
        {
            get
            {
                // A null field counts as false, so the getter reports false before any assignment.
                if (_isPolygonTasks != null && (bool)_isPolygonTasks == true)
                    return true;
                return false;
            }
            set
            {
                // A nullable holding null never equals a bool, so assigning false first still
                // shows the printer list; repeating the current value does nothing.
                if (_isPolygonTasks != value)
                {
                    _isPolygonTasks = value;
                    if ((bool)_isPolygonTasks == true)
                    {
                        containerPanel.Controls.Clear();
                        containerPanel.Controls.Add(ncPolygonTasks);
                    }
                    else
                    {
                        containerPanel.Controls.Clear();
                        containerPanel.Controls.Add(ncPrinterTasks);
                    }
                }
            }
        }

        public void SelectAll()
        {
            if (IsPolygonTasks)
            {
                ncPolygonTasks.SelectAll();
            }
        }

        public bool RemoveTasks()
        {
            bool status = false;
            if (IsPolygonTasks)
            {
                // When the printer list is shown, the method returns false without touching either
                // list.
                return ncPolygonTasks.RemoveTasks();
            }
            return status;
        }

        #endregion
    }
}
