namespace WindowsPack.UserControls
{
    partial class PickTaskPage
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tblMain = new WindowsPack.UserControls.TableControl();
            this.basePanel1 = new WindowsPack.BaseControls.BasePanel();
            this.pagingControl1 = new WindowsPack.UserControls.PagingControl();
            this.btnAutoRefresh = new WindowsPack.BaseControls.RoundButton();
            this.basePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Name = "tblMain";
            this.tblMain.Padding = new System.Windows.Forms.Padding(30);
            this.tblMain.Size = new System.Drawing.Size(930, 537);
            this.tblMain.TabIndex = 0;
            // 
            // basePanel1
            // 
            this.basePanel1.Controls.Add(this.pagingControl1);
            this.basePanel1.Controls.Add(this.btnAutoRefresh);
            this.basePanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.basePanel1.Location = new System.Drawing.Point(0, 537);
            this.basePanel1.Name = "basePanel1";
            this.basePanel1.Size = new System.Drawing.Size(930, 80);
            this.basePanel1.TabIndex = 1;
            // 
            // pagingControl1
            // 
            this.pagingControl1.BackColor = System.Drawing.Color.White;
            this.pagingControl1.Location = new System.Drawing.Point(30, 10);
            this.pagingControl1.Name = "pagingControl1";
            this.pagingControl1.Size = new System.Drawing.Size(638, 45);
            this.pagingControl1.TabIndex = 7;
            // 
            // btnAutoRefresh
            // 
            this.btnAutoRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoRefresh.BackColor = System.Drawing.Color.White;
            this.btnAutoRefresh.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAutoRefresh.ForeColor = System.Drawing.Color.Black;
            this.btnAutoRefresh.Location = new System.Drawing.Point(752, 9);
            this.btnAutoRefresh.Margin = new System.Windows.Forms.Padding(7);
            this.btnAutoRefresh.Name = "btnAutoRefresh";
            this.btnAutoRefresh.Size = new System.Drawing.Size(153, 45);
            this.btnAutoRefresh.TabIndex = 6;
            this.btnAutoRefresh.Text = "自动刷新";
            this.btnAutoRefresh.xBorderColor = System.Drawing.Color.Gray;
            this.btnAutoRefresh.xMouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnAutoRefresh.xMouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnAutoRefresh.xShowCircle = false;
            this.btnAutoRefresh.Click += new System.EventHandler(this.btnAutoRefresh_Click);
            // 
            // PickTaskPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Controls.Add(this.basePanel1);
            this.Name = "PickTaskPage";
            this.Size = new System.Drawing.Size(930, 617);
            this.basePanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TableControl tblMain;
        private BaseControls.BasePanel basePanel1;
        private BaseControls.RoundButton btnAutoRefresh;
        private PagingControl pagingControl1;
    }
}
