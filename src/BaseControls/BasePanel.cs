/*
 * A plain Panel subclass; BaseRowLayout reports clicks on its children under each child's own
 * Name.
 */
using System.Windows.Forms;

namespace WindowsPack.BaseControls
{
    public class BasePanel : Panel
    {
        public BasePanel()
        {
        }
    }
}
