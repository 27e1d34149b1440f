/*
 * Shows one PickList as a row of fixed-width cells in a non-wrapping flow panel. SetData fills the
 * labels, and AsHeader turns an instance into the column header by swapping the button for the
 * "操作" label. GetRowContainer returns the inner panel rather than the row itself. The LightGray
 * background showing through the padding of 1, 0, 1, 1 draws the left, right and bottom borders.
 */
using System.Drawing;
using System.Windows.Forms;
using WindowsPack.BaseControls;
using WindowsPack.Services.Dto;

namespace WindowsPack.UserControls
{
    /// <summary>
    /// One packed order in PickCompletePage. The button reaches DataClick as "columnModify"; any
    /// other cell as "pnlColumns".
    /// </summary>
    public class PackCompleteRowLayout : BaseRowLayout
    {
        public FlowLayoutPanel pnlColumns;
        public BaseLabel columnNo;
        public BaseLabel columnState;
        public BaseLabel columnSource;
        public BaseLabel columnPackUser;
        public BaseLabel columnPackageCount;
        public BasePanel pnlAction;
        public RoundButton columnModify;
        public BaseLabel lblAction;

        public PackCompleteRowLayout()
        {
            InitializeComponent();
        }

        public override void SetData(IData data)
        {
            base.SetData(data);
            // The data is expected to be a PickList, because each field below is read from model.
            PickList model = data as PickList;

            this.columnNo.Text = model.No;
            this.columnState.Text = model.StateDisplay;
            this.columnSource.Text = model.SourceName;
            this.columnPackUser.Text = model.PackUserDisplay;
            this.columnPackageCount.Text = model.PackageCount.ToString();
        }

        /// <summary>
        /// Header cells keep the titles they were given at creation; only the action column
        /// changes, from the button to the label.
        /// </summary>
        public override void AsHeader()
        {
            this.columnModify.Visible = false;
            this.lblAction.Visible = true;
        }

        /// <summary>
        /// The inner flow panel holding the cells, not the padded row that draws the borders.
        /// </summary>
        public override Control GetRowContainer()
        {
            return this.pnlColumns;
        }

        private void InitializeComponent()
        {
            this.pnlColumns = new FlowLayoutPanel();
            this.columnNo = NewCell<BaseLabel>("columnNo", "拣货单编号", 150, 60, ContentAlignment.MiddleCenter);
            this.columnState = NewCell<BaseLabel>("columnState", "拣货单状态", 100, 60, ContentAlignment.MiddleCenter);
            this.columnSource = NewCell<BaseLabel>("columnSource", "用户名称", 240, 60, ContentAlignment.MiddleLeft);
            this.columnPackUser = NewCell<BaseLabel>("columnPackUser", "打包员", 80, 60, ContentAlignment.MiddleCenter);
            this.columnPackageCount = NewCell<BaseLabel>("columnPackageCount", "包裹数", 80, 60, ContentAlignment.MiddleCenter);
            this.pnlAction = new BasePanel();
            this.columnModify = new RoundButton();
            this.lblAction = NewCell<BaseLabel>("lblAction", "操作", 147, 60, ContentAlignment.MiddleCenter);
            this.pnlColumns.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlColumns
            // 
            this.pnlColumns.BackColor = Color.White;
            this.pnlColumns.Controls.Add(this.columnNo);
            this.pnlColumns.Controls.Add(this.columnState);
            this.pnlColumns.Controls.Add(this.columnSource);
            this.pnlColumns.Controls.Add(this.columnPackUser);
            this.pnlColumns.Controls.Add(this.columnPackageCount);
            this.pnlColumns.Controls.Add(this.pnlAction);
            this.pnlColumns.Dock = DockStyle.Fill;
            this.pnlColumns.Margin = new Padding(0);
            this.pnlColumns.Name = "pnlColumns";
            this.pnlColumns.Size = new Size(1070, 59);
            this.pnlColumns.WrapContents = false;
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.columnModify);
            this.pnlAction.Controls.Add(this.lblAction);
            this.pnlAction.Margin = new Padding(0);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new Size(147, 60);
            // 
            // columnModify
            // 
            this.columnModify.BackColor = Color.FromArgb(22, 155, 213);
            this.columnModify.Font = new Font("Microsoft YaHei", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.columnModify.ForeColor = Color.White;
            this.columnModify.Location = new Point(7, 7);
            this.columnModify.Margin = new Padding(0);
            this.columnModify.Name = "columnModify";
            this.columnModify.Size = new Size(133, 45);
            this.columnModify.TabIndex = 3;
            this.columnModify.Text = "修改包裹数";
            this.columnModify.xBorderColor = Color.FromArgb(0, 0, 0, 0);
            this.columnModify.xMouseDownBackColor = Color.FromArgb(16, 122, 168);
            this.columnModify.xMouseOverBackColor = Color.FromArgb(18, 139, 191);
            this.columnModify.xShowCircle = false;
            // 
            // lblAction
            // 
            this.lblAction.Dock = DockStyle.Fill;
            this.lblAction.Visible = false;
            // 
            // PackCompleteRowLayout
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightGray;
            this.Controls.Add(this.pnlColumns);
            this.Margin = new Padding(0);
            this.Name = "PackCompleteRowLayout";
            this.Padding = new Padding(1, 0, 1, 1);
            this.Size = new Size(1072, 60);
            this.pnlColumns.ResumeLayout(false);
            this.pnlAction.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
