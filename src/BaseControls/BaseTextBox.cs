/*
 * A TextBox that turns on double buffering and applies the shared default graphics style before
 * its base painting.
 */
using System.Windows.Forms;

namespace WindowsPack.BaseControls
{
    public class BaseTextBox : TextBox
    {
        public BaseTextBox()
        {
            this.DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            UtilityHelper.SetGraphicsDefaultStyle(e.Graphics);
            base.OnPaint(e);
        }
    }

}
