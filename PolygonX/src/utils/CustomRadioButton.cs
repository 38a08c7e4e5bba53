/*
 * A radio button that adds nothing to RadioButton.
 */
using System.Windows.Forms;

namespace PolygonX.view.utils
{
    public class CustomRadioButton : RadioButton
    {
    }
}
