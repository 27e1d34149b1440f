/*
 * A Label that applies the shared default graphics style before the standard label painting.
 */
using System.Windows.Forms;

namespace WindowsPack.BaseControls
{
    public class BaseLabel : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            UtilityHelper.SetGraphicsDefaultStyle(e.Graphics);
            base.OnPaint(e);
        }
    }
}
