namespace WindowsPack.UserControls
{
    partial class SettingForm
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnViewDan = new WindowsPack.BaseControls.RoundButton();
            this.baseLabel1 = new WindowsPack.BaseControls.BaseLabel();
            this.lblBaiShiAvailableMailCount = new WindowsPack.BaseControls.BaseLabel();
            this.btnSave = new WindowsPack.BaseControls.RoundButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.baseLabel2 = new WindowsPack.BaseControls.BaseLabel();
            this.lblShenTong = new WindowsPack.BaseControls.BaseLabel();
            this.btnSelectShenTong = new WindowsPack.BaseControls.RoundButton();
            this.lblBaiShi2 = new WindowsPack.BaseControls.BaseLabel();
            this.lblBaiShi = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel4 = new WindowsPack.BaseControls.BaseLabel();
            this.lblQingDan = new WindowsPack.BaseControls.BaseLabel();
            this.btnSelectBaiShi = new WindowsPack.BaseControls.RoundButton();
            this.baseLabel9 = new WindowsPack.BaseControls.BaseLabel();
            this.btnSelectQingDan = new WindowsPack.BaseControls.RoundButton();
            this.lblMianDan = new WindowsPack.BaseControls.BaseLabel();
            this.btnSelectMianDan = new WindowsPack.BaseControls.RoundButton();
            this.btnCancel = new WindowsPack.BaseControls.RoundButton();
            this.basePanel3 = new WindowsPack.BaseControls.BasePanel();
            this.basePanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.basePanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel1
            // 
            this.basePanel1.BackColor = System.Drawing.Color.White;
            this.basePanel1.Controls.Add(this.groupBox2);
            this.basePanel1.Controls.Add(this.btnSave);
            this.basePanel1.Controls.Add(this.groupBox1);
            this.basePanel1.Controls.Add(this.btnCancel);
            this.basePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel1.Location = new System.Drawing.Point(1, 1);
            this.basePanel1.Name = "basePanel1";
            this.basePanel1.Size = new System.Drawing.Size(761, 541);
            this.basePanel1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnViewDan);
            this.groupBox2.Controls.Add(this.baseLabel1);
            this.groupBox2.Controls.Add(this.lblBaiShiAvailableMailCount);
            this.groupBox2.Location = new System.Drawing.Point(23, 319);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(714, 94);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "百世汇通";
            // 
            // btnViewDan
            // 
            this.btnViewDan.BackColor = System.Drawing.Color.White;
            this.btnViewDan.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnViewDan.ForeColor = System.Drawing.Color.Black;
            this.btnViewDan.Location = new System.Drawing.Point(605, 24);
            this.btnViewDan.Margin = new System.Windows.Forms.Padding(7);
            this.btnViewDan.Name = "btnViewDan";
            this.btnViewDan.Size = new System.Drawing.Size(87, 36);
            this.btnViewDan.TabIndex = 13;
            this.btnViewDan.Text = "查询";
            this.btnViewDan.xBorderColor = System.Drawing.Color.Gray;
            this.btnViewDan.xMouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnViewDan.xMouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnViewDan.xShowCircle = false;
            this.btnViewDan.Click += new System.EventHandler(this.btnViewDan_Click);
            // 
            // baseLabel1
            // 
            this.baseLabel1.Font = new System.Drawing.Font("Microsoft YaHei", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel1.Location = new System.Drawing.Point(6, 24);
            this.baseLabel1.Name = "baseLabel1";
            this.baseLabel1.Size = new System.Drawing.Size(160, 28);
            this.baseLabel1.TabIndex = 12;
            this.baseLabel1.Text = "可用单号数：";
            this.baseLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBaiShiAvailableMailCount
            // 
            this.lblBaiShiAvailableMailCount.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBaiShiAvailableMailCount.Location = new System.Drawing.Point(163, 29);
            this.lblBaiShiAvailableMailCount.Name = "lblBaiShiAvailableMailCount";
            this.lblBaiShiAvailableMailCount.Size = new System.Drawing.Size(432, 40);
            this.lblBaiShiAvailableMailCount.TabIndex = 12;
            this.lblBaiShiAvailableMailCount.Text = "请查询";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(155)))), ((int)(((byte)(213)))));
            this.btnSave.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(545, 463);
            this.btnSave.Margin = new System.Windows.Forms.Padding(7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(192, 56);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "保存";
            this.btnSave.xBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.xMouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(122)))), ((int)(((byte)(168)))));
            this.btnSave.xMouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(139)))), ((int)(((byte)(191)))));
            this.btnSave.xShowCircle = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.baseLabel2);
            this.groupBox1.Controls.Add(this.lblShenTong);
            this.groupBox1.Controls.Add(this.btnSelectShenTong);
            this.groupBox1.Controls.Add(this.lblBaiShi2);
            this.groupBox1.Controls.Add(this.lblBaiShi);
            this.groupBox1.Controls.Add(this.baseLabel4);
            this.groupBox1.Controls.Add(this.lblQingDan);
            this.groupBox1.Controls.Add(this.btnSelectBaiShi);
            this.groupBox1.Controls.Add(this.baseLabel9);
            this.groupBox1.Controls.Add(this.btnSelectQingDan);
            this.groupBox1.Controls.Add(this.lblMianDan);
            this.groupBox1.Controls.Add(this.btnSelectMianDan);
            this.groupBox1.Location = new System.Drawing.Point(23, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(714, 246);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "打印设置";
            // 
            // baseLabel2
            // 
            this.baseLabel2.Font = new System.Drawing.Font("Microsoft YaHei", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel2.Location = new System.Drawing.Point(6, 186);
            this.baseLabel2.Name = "baseLabel2";
            this.baseLabel2.Size = new System.Drawing.Size(160, 28);
            this.baseLabel2.TabIndex = 15;
            this.baseLabel2.Text = "申通打印机：";
            this.baseLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShenTong
            // 
            this.lblShenTong.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShenTong.Location = new System.Drawing.Point(163, 191);
            this.lblShenTong.Name = "lblShenTong";
            this.lblShenTong.Size = new System.Drawing.Size(432, 40);
            this.lblShenTong.TabIndex = 14;
            this.lblShenTong.Text = "<未选择>";
            // 
            // btnSelectShenTong
            // 
            this.btnSelectShenTong.BackColor = System.Drawing.Color.White;
            this.btnSelectShenTong.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectShenTong.ForeColor = System.Drawing.Color.Black;
            this.btnSelectShenTong.Location = new System.Drawing.Point(605, 181);
            this.btnSelectShenTong.Margin = new System.Windows.Forms.Padding(7);
            this.btnSelectShenTong.Name = "btnSelectShenTong";
            this.btnSelectShenTong.Size = new System.Drawing.Size(87, 36);
            this.btnSelectShenTong.TabIndex = 13;
            this.btnSelectShenTong.Text = "浏览...";
            this.btnSelectShenTong.xBorderColor = System.Drawing.Color.Gray;
            this.btnSelectShenTong.xMouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnSelectShenTong.xMouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnSelectShenTong.xShowCircle = false;
            this.btnSelectShenTong.Click += new System.EventHandler(this.btnSelectShenTong_Click);
            // 
            // lblBaiShi2
            // 
            this.lblBaiShi2.Font = new System.Drawing.Font("Microsoft YaHei", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBaiShi2.Location = new System.Drawing.Point(6, 133);
            this.lblBaiShi2.Name = "lblBaiShi2";
            this.lblBaiShi2.Size = new System.Drawing.Size(160, 28);
            this.lblBaiShi2.TabIndex = 12;
            this.lblBaiShi2.Text = "百世打印机：";
            this.lblBaiShi2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBaiShi
            // 
            this.lblBaiShi.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBaiShi.Location = new System.Drawing.Point(163, 138);
            this.lblBaiShi.Name = "lblBaiShi";
            this.lblBaiShi.Size = new System.Drawing.Size(432, 40);
            this.lblBaiShi.TabIndex = 12;
            this.lblBaiShi.Text = "<未选择>";
            // 
            // baseLabel4
            // 
            this.baseLabel4.Font = new System.Drawing.Font("Microsoft YaHei", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel4.Location = new System.Drawing.Point(6, 83);
            this.baseLabel4.Name = "baseLabel4";
            this.baseLabel4.Size = new System.Drawing.Size(160, 28);
            this.baseLabel4.TabIndex = 12;
            this.baseLabel4.Text = "清单打印机：";
            this.baseLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQingDan
            // 
            this.lblQingDan.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQingDan.Location = new System.Drawing.Point(163, 88);
            this.lblQingDan.Name = "lblQingDan";
            this.lblQingDan.Size = new System.Drawing.Size(432, 40);
            this.lblQingDan.TabIndex = 12;
            this.lblQingDan.Text = "<未选择>";
            // 
            // btnSelectBaiShi
            // 
            this.btnSelectBaiShi.BackColor = System.Drawing.Color.White;
            this.btnSelectBaiShi.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectBaiShi.ForeColor = System.Drawing.Color.Black;
            this.btnSelectBaiShi.Location = new System.Drawing.Point(605, 128);
            this.btnSelectBaiShi.Margin = new System.Windows.Forms.Padding(7);
            this.btnSelectBaiShi.Name = "btnSelectBaiShi";
            this.btnSelectBaiShi.Size = new System.Drawing.Size(87, 36);
            this.btnSelectBaiShi.TabIndex = 10;
            this.btnSelectBaiShi.Text = "浏览...";
            this.btnSelectBaiShi.xBorderColor = System.Drawing.Color.Gray;
            this.btnSelectBaiShi.xMouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnSelectBaiShi.xMouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnSelectBaiShi.xShowCircle = false;
            this.btnSelectBaiShi.Click += new System.EventHandler(this.btnSelectBaiShi_Click);
            // 
            // baseLabel9
            // 
            this.baseLabel9.Font = new System.Drawing.Font("Microsoft YaHei", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel9.Location = new System.Drawing.Point(18, 32);
            this.baseLabel9.Name = "baseLabel9";
            this.baseLabel9.Size = new System.Drawing.Size(148, 28);
            this.baseLabel9.TabIndex = 12;
            this.baseLabel9.Text = "面单打印机：";
            this.baseLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSelectQingDan
            // 
            this.btnSelectQingDan.BackColor = System.Drawing.Color.White;
            this.btnSelectQingDan.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectQingDan.ForeColor = System.Drawing.Color.Black;
            this.btnSelectQingDan.Location = new System.Drawing.Point(605, 78);
            this.btnSelectQingDan.Margin = new System.Windows.Forms.Padding(7);
            this.btnSelectQingDan.Name = "btnSelectQingDan";
            this.btnSelectQingDan.Size = new System.Drawing.Size(87, 36);
            this.btnSelectQingDan.TabIndex = 10;
            this.btnSelectQingDan.Text = "浏览...";
            this.btnSelectQingDan.xBorderColor = System.Drawing.Color.Gray;
            this.btnSelectQingDan.xMouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnSelectQingDan.xMouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnSelectQingDan.xShowCircle = false;
            this.btnSelectQingDan.Click += new System.EventHandler(this.btnSelectQingDan_Click);
            // 
            // lblMianDan
            // 
            this.lblMianDan.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMianDan.Location = new System.Drawing.Point(163, 37);
            this.lblMianDan.Name = "lblMianDan";
            this.lblMianDan.Size = new System.Drawing.Size(432, 40);
            this.lblMianDan.TabIndex = 12;
            this.lblMianDan.Text = "<未选择>";
            // 
            // btnSelectMianDan
            // 
            this.btnSelectMianDan.BackColor = System.Drawing.Color.White;
            this.btnSelectMianDan.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectMianDan.ForeColor = System.Drawing.Color.Black;
            this.btnSelectMianDan.Location = new System.Drawing.Point(605, 27);
            this.btnSelectMianDan.Margin = new System.Windows.Forms.Padding(7);
            this.btnSelectMianDan.Name = "btnSelectMianDan";
            this.btnSelectMianDan.Size = new System.Drawing.Size(87, 36);
            this.btnSelectMianDan.TabIndex = 10;
            this.btnSelectMianDan.Text = "浏览...";
            this.btnSelectMianDan.xBorderColor = System.Drawing.Color.Gray;
            this.btnSelectMianDan.xMouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnSelectMianDan.xMouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnSelectMianDan.xShowCircle = false;
            this.btnSelectMianDan.Click += new System.EventHandler(this.btnSelectMianDan_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(315, 463);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(192, 56);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.xBorderColor = System.Drawing.Color.Gray;
            this.btnCancel.xMouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnCancel.xMouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnCancel.xShowCircle = false;
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // basePanel3
            // 
            this.basePanel3.BackColor = System.Drawing.Color.Silver;
            this.basePanel3.Controls.Add(this.basePanel1);
            this.basePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel3.Location = new System.Drawing.Point(0, 0);
            this.basePanel3.Name = "basePanel3";
            this.basePanel3.Padding = new System.Windows.Forms.Padding(1);
            this.basePanel3.Size = new System.Drawing.Size(763, 543);
            this.basePanel3.TabIndex = 2;
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 543);
            this.Controls.Add(this.basePanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AlertForm";
            this.Load += new System.EventHandler(this.SettingForm_Load);
            this.basePanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.basePanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private WindowsPack.BaseControls.BasePanel basePanel1;
        private WindowsPack.BaseControls.BasePanel basePanel3;
        private WindowsPack.BaseControls.BaseLabel lblMianDan;
        private WindowsPack.BaseControls.BaseLabel baseLabel9;
        private System.Windows.Forms.GroupBox groupBox1;
        private WindowsPack.BaseControls.RoundButton btnSelectMianDan;
        private WindowsPack.BaseControls.BaseLabel baseLabel4;
        private WindowsPack.BaseControls.BaseLabel lblQingDan;
        private WindowsPack.BaseControls.RoundButton btnSelectQingDan;
        private WindowsPack.BaseControls.RoundButton btnCancel;
        private WindowsPack.BaseControls.RoundButton btnSave;
        private WindowsPack.BaseControls.BaseLabel lblBaiShi2;
        private WindowsPack.BaseControls.BaseLabel lblBaiShi;
        private WindowsPack.BaseControls.RoundButton btnSelectBaiShi;
        private System.Windows.Forms.GroupBox groupBox2;
        private WindowsPack.BaseControls.BaseLabel baseLabel1;
        private WindowsPack.BaseControls.BaseLabel lblBaiShiAvailableMailCount;
        private WindowsPack.BaseControls.RoundButton btnViewDan;
        private WindowsPack.BaseControls.BaseLabel baseLabel2;
        private WindowsPack.BaseControls.BaseLabel lblShenTong;
        private WindowsPack.BaseControls.RoundButton btnSelectShenTong;
    }
}
