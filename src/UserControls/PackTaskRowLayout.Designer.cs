namespace WindowsPack.UserControls
{
    partial class PackTaskRowLayout
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlColumns = new System.Windows.Forms.FlowLayoutPanel();
            this.columnNo = new WindowsPack.BaseControls.BaseLabel();
            this.columnState = new WindowsPack.BaseControls.BaseLabel();
            this.columnSource = new WindowsPack.BaseControls.BaseLabel();
            this.columnPickUser = new WindowsPack.BaseControls.BaseLabel();
            this.pnlAction = new WindowsPack.BaseControls.BasePanel();
            this.columnComplete = new WindowsPack.BaseControls.RoundButton();
            this.lblAction = new WindowsPack.BaseControls.BaseLabel();
            this.pnlColumns.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlColumns
            // 
            this.pnlColumns.BackColor = System.Drawing.Color.White;
            this.pnlColumns.Controls.Add(this.columnNo);
            this.pnlColumns.Controls.Add(this.columnState);
            this.pnlColumns.Controls.Add(this.columnSource);
            this.pnlColumns.Controls.Add(this.columnPickUser);
            this.pnlColumns.Controls.Add(this.pnlAction);
            this.pnlColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlColumns.Location = new System.Drawing.Point(1, 0);
            this.pnlColumns.Margin = new System.Windows.Forms.Padding(0);
            this.pnlColumns.Name = "pnlColumns";
            this.pnlColumns.Size = new System.Drawing.Size(1070, 59);
            this.pnlColumns.TabIndex = 1;
            this.pnlColumns.WrapContents = false;
            // 
            // columnNo
            // 
            this.columnNo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.columnNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.columnNo.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.columnNo.ForeColor = System.Drawing.Color.Black;
            this.columnNo.Location = new System.Drawing.Point(3, 0);
            this.columnNo.Name = "columnNo";
            this.columnNo.Size = new System.Drawing.Size(150, 60);
            this.columnNo.TabIndex = 10;
            this.columnNo.Text = "拣货单编号";
            this.columnNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // columnState
            // 
            this.columnState.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.columnState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.columnState.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.columnState.ForeColor = System.Drawing.Color.Black;
            this.columnState.Location = new System.Drawing.Point(156, 0);
            this.columnState.Margin = new System.Windows.Forms.Padding(0);
            this.columnState.Name = "columnState";
            this.columnState.Size = new System.Drawing.Size(100, 60);
            this.columnState.TabIndex = 11;
            this.columnState.Text = "拣货单状态";
            this.columnState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // columnSource
            // 
            this.columnSource.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.columnSource.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.columnSource.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.columnSource.ForeColor = System.Drawing.Color.Black;
            this.columnSource.Location = new System.Drawing.Point(259, 0);
            this.columnSource.Name = "columnSource";
            this.columnSource.Size = new System.Drawing.Size(240, 60);
            this.columnSource.TabIndex = 12;
            this.columnSource.Text = "用户名称";
            this.columnSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // columnPickUser
            // 
            this.columnPickUser.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.columnPickUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.columnPickUser.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.columnPickUser.ForeColor = System.Drawing.Color.Black;
            this.columnPickUser.Location = new System.Drawing.Point(505, 0);
            this.columnPickUser.Name = "columnPickUser";
            this.columnPickUser.Size = new System.Drawing.Size(80, 60);
            this.columnPickUser.TabIndex = 13;
            this.columnPickUser.Text = "拣货员";
            this.columnPickUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.columnComplete);
            this.pnlAction.Controls.Add(this.lblAction);
            this.pnlAction.Location = new System.Drawing.Point(588, 0);
            this.pnlAction.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(147, 60);
            this.pnlAction.TabIndex = 9;
            this.pnlAction.Visible = false;
            // 
            // columnComplete
            // 
            this.columnComplete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(155)))), ((int)(((byte)(213)))));
            this.columnComplete.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.columnComplete.ForeColor = System.Drawing.Color.White;
            this.columnComplete.Location = new System.Drawing.Point(7, 7);
            this.columnComplete.Margin = new System.Windows.Forms.Padding(0);
            this.columnComplete.Name = "columnComplete";
            this.columnComplete.Size = new System.Drawing.Size(133, 45);
            this.columnComplete.TabIndex = 3;
            this.columnComplete.Text = "完成打包";
            this.columnComplete.Visible = false;
            this.columnComplete.xBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.columnComplete.xMouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(122)))), ((int)(((byte)(168)))));
            this.columnComplete.xMouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(139)))), ((int)(((byte)(191)))));
            this.columnComplete.xShowCircle = false;
            // 
            // lblAction
            // 
            this.lblAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblAction.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAction.ForeColor = System.Drawing.Color.Black;
            this.lblAction.Location = new System.Drawing.Point(0, 0);
            this.lblAction.Margin = new System.Windows.Forms.Padding(0);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(147, 60);
            this.lblAction.TabIndex = 10;
            this.lblAction.Text = "操作";
            this.lblAction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAction.Visible = false;
            // 
            // PackTaskRowLayout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.pnlColumns);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PackTaskRowLayout";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.Size = new System.Drawing.Size(1072, 60);
            this.pnlColumns.ResumeLayout(false);
            this.pnlAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.FlowLayoutPanel pnlColumns;
        public WindowsPack.BaseControls.RoundButton columnComplete;
        public BaseControls.BasePanel pnlAction;
        public BaseControls.BaseLabel columnNo;
        public BaseControls.BaseLabel columnState;
        public BaseControls.BaseLabel columnSource;
        public BaseControls.BaseLabel columnPickUser;
        public BaseControls.BaseLabel lblAction;
    }
}
