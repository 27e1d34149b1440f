using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsPack.Services.Dto;

namespace WindowsPack.BaseControls
{
    /// <summary>
    /// 采购表格的通用行样式
    /// </summary>
    public class BaseRowLayout : BaseUserControl
    {
        /// <summary>
        /// Receives the clicked control's Name and the bound Data; the returned Task is awaited
        /// inside an async void handler.
        /// </summary>
        public Func<string, IData, Task> DataClick;//参数是触发对象的UserControl名
        public IData Data;//这一行绑定的数据

        public virtual void AsHeader()
        {

        }

        public virtual void SetData(IData data)
        {
            Data = data;
        }

        public virtual Control GetRowContainer()
        {
            return this;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skips wiring in the designer, where handlers would run against unbound rows.
            if (DesignMode)
                return;
            //两个类型 BasePanel 和 非BasePanel
            foreach (var child in GetRowContainer().Controls)
            {
                // Children of a BasePanel report their own Name; any other child reports the row
                // container's Name. Only one level inside a BasePanel is wired.
                if (child is BasePanel)
                {
                    foreach (var go in ((Control)child).Controls)
                    {
                        ((Control)go).Click += baseButton_Click;
                    }
                }
                else
                {
                    ((Control)child).Click += labelButton_Click;
                }
            }
        }

        private async void baseButton_Click(object sender, EventArgs e)
        {
            if (DataClick != null)
                await DataClick(((Control)sender).Name, Data);
        }

        private async void labelButton_Click(object sender, EventArgs e)
        {
            if (DataClick != null)
                await DataClick(GetRowContainer().Name, Data);
        }
    }
}
