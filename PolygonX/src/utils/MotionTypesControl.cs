/*
 * A panel that picks which group of colour check boxes is shown, according to the view mode chosen
 * in a combo box. The constructor builds the designer layout and then replaces every caption with
 * its translated text. A change of the combo's index shows either the two nozzle boxes or the nine
 * motion-type boxes and hides the other group.
 */
using System;
using System.Windows.Forms;
using PolygonX.utils;
using PolygonX.Properties;

namespace PolygonX.view.utils
{
    public partial class MotionTypesControl : UserControl
    {
        public MotionTypesControl()
        {
            InitializeComponent();

            // The designer sets the source-language captions, and these are overwritten here after
            // the controls exist.
            translate();
        }

        /// <summary>
        /// Public so that captions can be refreshed again, for example after the language changes.
        /// It touches only texts, not visibility or checked state.
        /// </summary>
        public void translate()
        {
            motionColorsLabel.Text = Trans.T("Режим просмотра");

            firstNozzleColor.Text = Trans.T("Сопло №1");
            secondNozzleColor.Text = Trans.T("Сопло №2");

            extLoopsColor.Text = Trans.T("Периметры");
            intLoopsColor.Text = Trans.T("Внутренние периметры");
            infillColor.Text = Trans.T("Заполнение");
            topBottomColor.Text = Trans.T("Верхние и нижние слои");
            supportColor.Text = Trans.T("Поддержка");
            supportISPColor.Text = Trans.T("Интерфейсные слои");
            supportSISPColor.Text = Trans.T("Субинтерфейсные слои");
            adhesionColor.Text = Trans.T("Адгезия");
            bridgesColor.Text = Trans.T("Мосты");
        }

        /// <summary>
        /// The nozzle boxes sit at the same positions as the first motion-type boxes, so exactly
        /// one group must be visible. Any index other than 0 or 1 leaves visibility unchanged.
        /// </summary>
        private void motionColorsMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (motionColorsMode.SelectedIndex)
            {
                // Index 0: colouring by material, so only the two nozzle boxes are shown.
                case 0:
                    intLoopsColor.Visible = false;
                    extLoopsColor.Visible = false;
                    infillColor.Visible = false;
                    topBottomColor.Visible = false;
                    supportColor.Visible = false;
                    supportISPColor.Visible = false;
                    supportSISPColor.Visible = false;
                    adhesionColor.Visible = false;
                    bridgesColor.Visible = false;
                    firstNozzleColor.Visible = true;
                    secondNozzleColor.Visible = true;
                    break;
                // Index 1: colouring by motion type, so the nine motion-type boxes are shown and
                // the nozzle boxes are hidden.
                case 1:
                    intLoopsColor.Visible = true;
                    extLoopsColor.Visible = true;
                    infillColor.Visible = true;
                    topBottomColor.Visible = true;
                    supportColor.Visible = true;
                    supportISPColor.Visible = true;
                    supportSISPColor.Visible = true;
                    adhesionColor.Visible = true;
                    bridgesColor.Visible = true;
                    firstNozzleColor.Visible = false;
                    secondNozzleColor.Visible = false;
                    break;
            }
        }
    }
}
