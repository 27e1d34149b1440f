namespace WindowsPack.UserControls
{
    partial class PickInfoItemForm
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
            this.basePanel1 = new WindowsPack.BaseControls.BasePanel();
            this.pnlPic = new WindowsPack.BaseControls.BasePanel();
            this.picCoverImage = new System.Windows.Forms.PictureBox();
            this.lblQuantity = new WindowsPack.BaseControls.BaseLabel();
            this.lblUnit = new WindowsPack.BaseControls.BaseLabel();
            this.lblSpec = new WindowsPack.BaseControls.BaseLabel();
            this.lblName = new WindowsPack.BaseControls.BaseLabel();
            this.lblBarcode = new WindowsPack.BaseControls.BaseLabel();
            this.lblNo = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel11 = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel7 = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel5 = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel3 = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel9 = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel1 = new WindowsPack.BaseControls.BaseLabel();
            this.btnClose = new WindowsPack.BaseControls.RoundButton();
            this.basePanel3 = new WindowsPack.BaseControls.BasePanel();
            this.basePanel1.SuspendLayout();
            this.pnlPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCoverImage)).BeginInit();
            this.basePanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel1
            // 
            this.basePanel1.BackColor = System.Drawing.Color.White;
            this.basePanel1.Controls.Add(this.pnlPic);
            this.basePanel1.Controls.Add(this.lblQuantity);
            this.basePanel1.Controls.Add(this.lblUnit);
            this.basePanel1.Controls.Add(this.lblSpec);
            this.basePanel1.Controls.Add(this.lblName);
            this.basePanel1.Controls.Add(this.lblBarcode);
            this.basePanel1.Controls.Add(this.lblNo);
            this.basePanel1.Controls.Add(this.baseLabel11);
            this.basePanel1.Controls.Add(this.baseLabel7);
            this.basePanel1.Controls.Add(this.baseLabel5);
            this.basePanel1.Controls.Add(this.baseLabel3);
            this.basePanel1.Controls.Add(this.baseLabel9);
            this.basePanel1.Controls.Add(this.baseLabel1);
            this.basePanel1.Controls.Add(this.btnClose);
            this.basePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel1.Location = new System.Drawing.Point(1, 1);
            this.basePanel1.Name = "basePanel1";
            this.basePanel1.Size = new System.Drawing.Size(585, 583);
            this.basePanel1.TabIndex = 0;
            // 
            // pnlPic
            // 
            this.pnlPic.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.pnlPic.Controls.Add(this.picCoverImage);
            this.pnlPic.Location = new System.Drawing.Point(32, 23);
            this.pnlPic.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPic.Name = "pnlPic";
            this.pnlPic.Padding = new System.Windows.Forms.Padding(1);
            this.pnlPic.Size = new System.Drawing.Size(526, 197);
            this.pnlPic.TabIndex = 13;
            // 
            // picCoverImage
            // 
            this.picCoverImage.BackColor = System.Drawing.Color.White;
            this.picCoverImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCoverImage.Location = new System.Drawing.Point(1, 1);
            this.picCoverImage.Name = "picCoverImage";
            this.picCoverImage.Size = new System.Drawing.Size(524, 195);
            this.picCoverImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCoverImage.TabIndex = 11;
            this.picCoverImage.TabStop = false;
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQuantity.Location = new System.Drawing.Point(150, 449);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(51, 28);
            this.lblQuantity.TabIndex = 12;
            this.lblQuantity.Text = "text";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnit.Location = new System.Drawing.Point(150, 412);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(51, 28);
            this.lblUnit.TabIndex = 12;
            this.lblUnit.Text = "text";
            // 
            // lblSpec
            // 
            this.lblSpec.AutoSize = true;
            this.lblSpec.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSpec.Location = new System.Drawing.Point(150, 375);
            this.lblSpec.Name = "lblSpec";
            this.lblSpec.Size = new System.Drawing.Size(51, 28);
            this.lblSpec.TabIndex = 12;
            this.lblSpec.Text = "text";
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.Location = new System.Drawing.Point(150, 322);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(408, 62);
            this.lblName.TabIndex = 12;
            this.lblName.Text = "text";
            // 
            // lblBarcode
            // 
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarcode.Location = new System.Drawing.Point(150, 246);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(51, 28);
            this.lblBarcode.TabIndex = 12;
            this.lblBarcode.Text = "text";
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNo.Location = new System.Drawing.Point(150, 284);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(51, 28);
            this.lblNo.TabIndex = 12;
            this.lblNo.Text = "text";
            // 
            // baseLabel11
            // 
            this.baseLabel11.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel11.Location = new System.Drawing.Point(27, 449);
            this.baseLabel11.Name = "baseLabel11";
            this.baseLabel11.Size = new System.Drawing.Size(117, 28);
            this.baseLabel11.TabIndex = 12;
            this.baseLabel11.Text = "数量：";
            this.baseLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseLabel7
            // 
            this.baseLabel7.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel7.Location = new System.Drawing.Point(27, 412);
            this.baseLabel7.Name = "baseLabel7";
            this.baseLabel7.Size = new System.Drawing.Size(117, 28);
            this.baseLabel7.TabIndex = 12;
            this.baseLabel7.Text = "单位：";
            this.baseLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseLabel5
            // 
            this.baseLabel5.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel5.Location = new System.Drawing.Point(27, 375);
            this.baseLabel5.Name = "baseLabel5";
            this.baseLabel5.Size = new System.Drawing.Size(117, 28);
            this.baseLabel5.TabIndex = 12;
            this.baseLabel5.Text = "规格：";
            this.baseLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseLabel3
            // 
            this.baseLabel3.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel3.Location = new System.Drawing.Point(27, 322);
            this.baseLabel3.Name = "baseLabel3";
            this.baseLabel3.Size = new System.Drawing.Size(120, 28);
            this.baseLabel3.TabIndex = 12;
            this.baseLabel3.Text = "名称：";
            this.baseLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseLabel9
            // 
            this.baseLabel9.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel9.Location = new System.Drawing.Point(27, 246);
            this.baseLabel9.Name = "baseLabel9";
            this.baseLabel9.Size = new System.Drawing.Size(120, 28);
            this.baseLabel9.TabIndex = 12;
            this.baseLabel9.Text = "条形码：";
            this.baseLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseLabel1
            // 
            this.baseLabel1.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel1.Location = new System.Drawing.Point(27, 284);
            this.baseLabel1.Name = "baseLabel1";
            this.baseLabel1.Size = new System.Drawing.Size(120, 28);
            this.baseLabel1.TabIndex = 12;
            this.baseLabel1.Text = "编号：";
            this.baseLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(200, 502);
            this.btnClose.Margin = new System.Windows.Forms.Padding(7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(192, 56);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "确定";
            this.btnClose.xBorderColor = System.Drawing.Color.Gray;
            this.btnClose.xMouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.xMouseOverBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // basePanel3
            // 
            this.basePanel3.BackColor = System.Drawing.Color.Silver;
            this.basePanel3.Controls.Add(this.basePanel1);
            this.basePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel3.Location = new System.Drawing.Point(0, 0);
            this.basePanel3.Name = "basePanel3";
            this.basePanel3.Padding = new System.Windows.Forms.Padding(1);
            this.basePanel3.Size = new System.Drawing.Size(587, 585);
            this.basePanel3.TabIndex = 2;
            // 
            // PickInfoItemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 585);
            this.Controls.Add(this.basePanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PickInfoItemForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AlertForm";
            this.basePanel1.ResumeLayout(false);
            this.basePanel1.PerformLayout();
            this.pnlPic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCoverImage)).EndInit();
            this.basePanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private WindowsPack.BaseControls.BasePanel basePanel1;
        private WindowsPack.BaseControls.BasePanel basePanel3;
        private WindowsPack.BaseControls.RoundButton btnClose;
        private WindowsPack.BaseControls.BaseLabel baseLabel1;
        private System.Windows.Forms.PictureBox picCoverImage;
        private WindowsPack.BaseControls.BaseLabel lblUnit;
        private WindowsPack.BaseControls.BaseLabel lblSpec;
        private WindowsPack.BaseControls.BaseLabel lblName;
        private WindowsPack.BaseControls.BaseLabel lblNo;
        private WindowsPack.BaseControls.BaseLabel baseLabel7;
        private WindowsPack.BaseControls.BaseLabel baseLabel5;
        private WindowsPack.BaseControls.BaseLabel baseLabel3;
        private WindowsPack.BaseControls.BaseLabel lblQuantity;
        private WindowsPack.BaseControls.BaseLabel lblBarcode;
        private WindowsPack.BaseControls.BaseLabel baseLabel11;
        private WindowsPack.BaseControls.BaseLabel baseLabel9;
        private WindowsPack.BaseControls.BasePanel pnlPic;
    }
}
