/*
 * Clickable card that shows a printer model's picture and toggles a selected state. Its background
 * switches between plain, hovered and selected images. Clicking the card or its logo flips
 * Selected, and leaving the card restores the plain or selected image. Setting PrinterType swaps
 * the logo.
 */
using System;
using System.Windows.Forms;
using PolygonX.Properties;
using PolygonX.view.utils;

namespace PolygonX.view.PersonalizationAndNetwork.Controls {
    public partial class PrinterSelector : UserControl {

        /// <summary>
        /// Starts as DesignerClassic, which matches the DesClassic image the designer loads, so
        /// assigning DesignerClassic first keeps that image.
        /// </summary>
        private PrinterType printerType = PrinterType.DesignerClassic;

        public PrinterType PrinterType {
            get => printerType;
            set {
                // The logo is replaced only when the type actually changes, and any type without a
                // case below clears the image.
                if (printerType != value) {
                    printerType = value;
                    switch (printerType) {
                        case PrinterType.DesignerClassic:
                            printerLogo.Image = Resources.DesClassic;
                            break;
                        case PrinterType.DesignerX:
                            printerLogo.Image = Resources.DesX;
                            break;
                        case PrinterType.DesignerXPro:
                            printerLogo.Image = Resources.DesXPro;
                            break;
                        case PrinterType.DesignerXL:
                            printerLogo.Image = Resources.DesXL;
                            break;
                        case PrinterType.DesignerXLPro:
                            printerLogo.Image = Resources.DesXLPro;
                            break;
                        case PrinterType.DesignerX2:
                            printerLogo.Image = Resources.DesX2;
                            break;
                        case PrinterType.DesignerXPro2:
                            printerLogo.Image = Resources.DesXPro2;
                            break;
                        case PrinterType.DesignerXL2:
                            printerLogo.Image = Resources.DesXL2;
                            break;
                        case PrinterType.DesignerXLPro2:
                            printerLogo.Image = Resources.DesXLPro2;
                            break;
                        default:
                            printerLogo.Image = null;
                            break;
                    }
                }
            }
        }

        private bool selected = false;
        public bool Selected {
            get => selected;
            set {
                // The card image changes only on a real change, so assigning the current value
                // leaves a hover image in place.
                if (selected != value) {
                    selected = value;
                    if (selected)
                        this.BackgroundImage = Resources.printerCardSelected;
                    else
                        this.BackgroundImage = Resources.printerCard;
                }

            }
        }
        public PrinterSelector() {
            InitializeComponent();
        }

        private void item_Click(object sender, EventArgs e) {
            // Also wired to the logo picture, so a click anywhere on the card toggles. The new
            // image replaces the hover look at once.
            Selected = !Selected;
        }

        private void item_MouseEnter(object sender, EventArgs e) {
            BackgroundImage = Resources.printerCardHovered;
        }

        private void item_MouseLeave(object sender, EventArgs e) {
            // Leaving restores the image that matches Selected, undoing the hover image set on
            // enter.
            if (Selected)
                BackgroundImage = Resources.printerCardSelected;
            else
                BackgroundImage = Resources.printerCard;
        }
    }
}
