namespace WindowsPack.UserControls
{
    partial class PickCompletePage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tblMain = new TableControl();
            this.basePanel1 = new WindowsPack.BaseControls.BasePanel();
            this.pagingControl1 = new PagingControl();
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
            // PickCompletePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Controls.Add(this.basePanel1);
            this.Name = "PickCompletePage";
            this.Size = new System.Drawing.Size(930, 617);
            this.basePanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private WindowsPack.BaseControls.BasePanel basePanel1;
        private PagingControl pagingControl1;
        public TableControl tblMain;
    }
}
