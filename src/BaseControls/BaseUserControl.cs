/*
 * A double-buffered UserControl base that gives subclasses a ServiceProvider for this control,
 * plus shortcuts to the shared loading indicator and toast, anchored to this control.
 */
using System.Windows.Forms;
using WindowsPack.Services;

namespace WindowsPack.BaseControls
{
    public class BaseUserControl : UserControl
    {
        public BaseUserControl()
        {
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Each read creates a new ServiceProvider bound to this control; no instance is kept.
        /// </summary>
        protected ServiceProvider service { get { return new ServiceProvider(this); } }

        protected void ShowLoading()
        {
            UtilityHelper.ShowLoading(this);
        }

        protected void HideLoading()
        {
            UtilityHelper.HideLoading();
        }

        protected void Toast(string text)
        {
            UtilityHelper.Toast(text, this);
        }
    }

}
