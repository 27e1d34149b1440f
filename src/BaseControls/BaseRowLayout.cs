/*
 * A row control that binds one IData item and reports clicks through the DataClick callback. On
 * load it wires the children of GetRowContainer. Children inside a BasePanel report their own
 * Name; every other child reports the container's Name. Each click passes the bound Data.
 * Subclasses can override the container, header mode and data binding.
 */
using System;
using System.Drawing;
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
        public Func<string, IData, Task> DataClick;//参数是触发对象的UserControl名
        public IData Data;//这一行绑定的数据

        public virtual void AsHeader()
        {

        }

        public virtual void SetData(IData data)
        {
            Data = data;
        }

        /// <summary>
        /// A cell label as the row layouts lay them out: Microsoft YaHei 12, black, one row high.
        /// </summary>
        protected static T NewCell<T>(string name, string text, int width, int height, ContentAlignment align) where T : Label, new()
        {
            return new T
            {
                Anchor = AnchorStyles.None,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                ForeColor = Color.Black,
                Margin = new Padding(0),
                Name = name,
                Size = new Size(width, height),
                Text = text,
                TextAlign = align
            };
        }

        public virtual Control GetRowContainer()
        {
            return this;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // No handlers are attached in the designer.
            if (DesignMode)
                return;
            //两个类型 BasePanel 和 非BasePanel
            foreach (Control child in GetRowContainer().Controls)
            {
                // Wiring goes only to direct children and to one level inside a BasePanel; deeper
                // controls get no click handler.
                if (child is BasePanel)
                {
                    foreach (Control panelChild in child.Controls)
                    {
                        // Panel children go through baseButton_Click, which passes the clicked
                        // control's Name.
                        panelChild.Click += baseButton_Click;
                    }
                }
                else
                {
                    child.Click += labelButton_Click;
                }
            }
        }

        private async void baseButton_Click(object sender, EventArgs e)
        {
            // Data is passed as it is, so it is null if SetData was never called.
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
