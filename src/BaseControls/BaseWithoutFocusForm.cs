/*
 * A double-buffered form that returns true for ShowWithoutActivation, so showing it does not take
 * focus from the active window.
 */
using System.Windows.Forms;

namespace WindowsPack.BaseControls
{
    public class BaseWithoutFocusForm : Form
    {
        public BaseWithoutFocusForm()
        {
            this.DoubleBuffered = true;
        }
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }
    }
}
