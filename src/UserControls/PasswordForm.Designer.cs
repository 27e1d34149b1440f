namespace WindowsPack.UserControls
{
    partial class PasswordForm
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
            this.txtConfirmPassword = new WindowsPack.BaseControls.BaseTextBox();
            this.baseLabel3 = new WindowsPack.BaseControls.BaseLabel();
            this.txtNewPassword = new WindowsPack.BaseControls.BaseTextBox();
            this.baseLabel2 = new WindowsPack.BaseControls.BaseLabel();
            this.txtOldPassword = new WindowsPack.BaseControls.BaseTextBox();
            this.baseLabel1 = new WindowsPack.BaseControls.BaseLabel();
            this.btnClose = new WindowsPack.BaseControls.RoundButton();
            this.lblText = new WindowsPack.BaseControls.BaseLabel();
            this.btnOk = new WindowsPack.BaseControls.RoundButton();
            this.basePanel3 = new WindowsPack.BaseControls.BasePanel();
            this.basePanel1.SuspendLayout();
            this.basePanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel1
            // 
            this.basePanel1.BackColor = System.Drawing.Color.White;
            this.basePanel1.Controls.Add(this.txtConfirmPassword);
            this.basePanel1.Controls.Add(this.baseLabel3);
            this.basePanel1.Controls.Add(this.txtNewPassword);
            this.basePanel1.Controls.Add(this.baseLabel2);
            this.basePanel1.Controls.Add(this.txtOldPassword);
            this.basePanel1.Controls.Add(this.baseLabel1);
            this.basePanel1.Controls.Add(this.btnClose);
            this.basePanel1.Controls.Add(this.lblText);
            this.basePanel1.Controls.Add(this.btnOk);
            this.basePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel1.Location = new System.Drawing.Point(1, 1);
            this.basePanel1.Name = "basePanel1";
            this.basePanel1.Size = new System.Drawing.Size(477, 351);
            this.basePanel1.TabIndex = 0;
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Font = new System.Drawing.Font("Microsoft YaHei", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtConfirmPassword.Location = new System.Drawing.Point(155, 187);
            this.txtConfirmPassword.MaxLength = 32;
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.PasswordChar = '●';
            this.txtConfirmPassword.Size = new System.Drawing.Size(264, 35);
            this.txtConfirmPassword.TabIndex = 3;
            // 
            // baseLabel3
            // 
            this.baseLabel3.AutoSize = true;
            this.baseLabel3.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel3.Location = new System.Drawing.Point(49, 192);
            this.baseLabel3.Name = "baseLabel3";
            this.baseLabel3.Size = new System.Drawing.Size(88, 25);
            this.baseLabel3.TabIndex = 11;
            this.baseLabel3.Text = "确认密码";
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Font = new System.Drawing.Font("Microsoft YaHei", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNewPassword.Location = new System.Drawing.Point(155, 136);
            this.txtNewPassword.MaxLength = 32;
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '●';
            this.txtNewPassword.Size = new System.Drawing.Size(264, 35);
            this.txtNewPassword.TabIndex = 2;
            // 
            // baseLabel2
            // 
            this.baseLabel2.AutoSize = true;
            this.baseLabel2.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel2.Location = new System.Drawing.Point(68, 141);
            this.baseLabel2.Name = "baseLabel2";
            this.baseLabel2.Size = new System.Drawing.Size(69, 25);
            this.baseLabel2.TabIndex = 11;
            this.baseLabel2.Text = "新密码";
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.Font = new System.Drawing.Font("Microsoft YaHei", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOldPassword.Location = new System.Drawing.Point(155, 82);
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.PasswordChar = '●';
            this.txtOldPassword.Size = new System.Drawing.Size(264, 35);
            this.txtOldPassword.TabIndex = 1;
            // 
            // baseLabel1
            // 
            this.baseLabel1.AutoSize = true;
            this.baseLabel1.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel1.Location = new System.Drawing.Point(68, 84);
            this.baseLabel1.Name = "baseLabel1";
            this.baseLabel1.Size = new System.Drawing.Size(69, 25);
            this.baseLabel1.TabIndex = 11;
            this.baseLabel1.Text = "原密码";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(29, 258);
            this.btnClose.Margin = new System.Windows.Forms.Padding(7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(192, 56);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "取消";
            this.btnClose.xBorderColor = System.Drawing.Color.Gray;
            this.btnClose.xMouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.xMouseOverBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.White;
            this.lblText.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblText.Font = new System.Drawing.Font("Microsoft YaHei", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(477, 63);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "修改密码";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(22, 155, 213);
            this.btnOk.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(254, 258);
            this.btnOk.Margin = new System.Windows.Forms.Padding(7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(192, 56);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确认";
            this.btnOk.xBorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btnOk.xMouseDownBackColor = System.Drawing.Color.FromArgb(16, 122, 168);
            this.btnOk.xMouseOverBackColor = System.Drawing.Color.FromArgb(18, 139, 191);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // basePanel3
            // 
            this.basePanel3.BackColor = System.Drawing.Color.Silver;
            this.basePanel3.Controls.Add(this.basePanel1);
            this.basePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel3.Location = new System.Drawing.Point(0, 0);
            this.basePanel3.Name = "basePanel3";
            this.basePanel3.Padding = new System.Windows.Forms.Padding(1);
            this.basePanel3.Size = new System.Drawing.Size(479, 353);
            this.basePanel3.TabIndex = 2;
            // 
            // PasswordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 353);
            this.Controls.Add(this.basePanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PasswordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AlertForm";
            this.basePanel1.ResumeLayout(false);
            this.basePanel1.PerformLayout();
            this.basePanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private WindowsPack.BaseControls.BasePanel basePanel1;
        public WindowsPack.BaseControls.BaseLabel lblText;
        private WindowsPack.BaseControls.BasePanel basePanel3;
        private WindowsPack.BaseControls.RoundButton btnClose;
        private WindowsPack.BaseControls.RoundButton btnOk;
        private WindowsPack.BaseControls.BaseTextBox txtConfirmPassword;
        private WindowsPack.BaseControls.BaseLabel baseLabel3;
        private WindowsPack.BaseControls.BaseTextBox txtNewPassword;
        private WindowsPack.BaseControls.BaseLabel baseLabel2;
        private WindowsPack.BaseControls.BaseTextBox txtOldPassword;
        private WindowsPack.BaseControls.BaseLabel baseLabel1;
    }
}
