/*
 * A borderless dialog that offers two carriers as radio buttons. OK copies the checked button's
 * Text into UseExpressName and sets DialogResult to OK. btnClose just closes the form without
 * touching UseExpressName.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsPack.UserControls
{
    /// <summary>
    /// Chooses the carrier when an order offers both; UseExpressName holds the name chosen.
    /// </summary>
    public class ShippingExpressForm : BaseControls.BaseForm
    {
        private IContainer components = null;
        public string UseExpressName { get; set; }

        private BaseControls.BasePanel basePanel1;
        public BaseControls.BaseLabel lblText;
        private BaseControls.BasePanel basePanel3;
        private BaseControls.RoundButton btnClose;
        private BaseControls.RoundButton btnOk;
        /// <summary>
        /// Both radio buttons sit in basePanel1, so checking one unchecks the other.
        /// </summary>
        private RadioButton rd百世;
        private RadioButton rd申通;

        public ShippingExpressForm()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // 确认
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The stored name is exactly the button's Text. With neither checked, the alert shows
            // and DialogResult stays unset, so a modally shown form remains open.
            if (rd百世.Checked) UseExpressName = rd百世.Text;
            else if (rd申通.Checked) UseExpressName = rd申通.Text;
            else
            {
                UtilityHelper.Alert("请选择", this); return;
            }
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // 设计器支持所需的方法 - 不要修改
        // 使用代码编辑器修改此方法的内容。
        private void InitializeComponent()
        {
            this.basePanel1 = new WindowsPack.BaseControls.BasePanel();
            this.btnClose = new WindowsPack.BaseControls.RoundButton();
            this.lblText = new WindowsPack.BaseControls.BaseLabel();
            this.btnOk = new WindowsPack.BaseControls.RoundButton();
            this.basePanel3 = new WindowsPack.BaseControls.BasePanel();
            this.rd百世 = new System.Windows.Forms.RadioButton();
            this.rd申通 = new System.Windows.Forms.RadioButton();
            this.basePanel1.SuspendLayout();
            this.basePanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel1
            // 
            this.basePanel1.BackColor = System.Drawing.Color.White;
            this.basePanel1.Controls.Add(this.rd申通);
            this.basePanel1.Controls.Add(this.rd百世);
            this.basePanel1.Controls.Add(this.btnClose);
            this.basePanel1.Controls.Add(this.lblText);
            this.basePanel1.Controls.Add(this.btnOk);
            this.basePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel1.Location = new System.Drawing.Point(1, 1);
            this.basePanel1.Name = "basePanel1";
            this.basePanel1.Size = new System.Drawing.Size(477, 399);
            this.basePanel1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(29, 316);
            this.btnClose.Margin = new System.Windows.Forms.Padding(7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(192, 56);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "取消";
            this.btnClose.xBorderColor = System.Drawing.Color.Gray;
            this.btnClose.xMouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.xMouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnClose.xShowCircle = false;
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
            this.lblText.Text = "选择快递";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(155)))), ((int)(((byte)(213)))));
            this.btnOk.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(254, 316);
            this.btnOk.Margin = new System.Windows.Forms.Padding(7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(192, 56);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确认";
            this.btnOk.xBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnOk.xMouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(122)))), ((int)(((byte)(168)))));
            this.btnOk.xMouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(139)))), ((int)(((byte)(191)))));
            this.btnOk.xShowCircle = false;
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
            this.basePanel3.Size = new System.Drawing.Size(479, 401);
            this.basePanel3.TabIndex = 2;
            // 
            // rd百世
            // 
            this.rd百世.AutoSize = true;
            this.rd百世.Font = new System.Drawing.Font("SimSun", 34F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rd百世.ForeColor = System.Drawing.Color.Blue;
            this.rd百世.Location = new System.Drawing.Point(118, 78);
            this.rd百世.Name = "rd百世";
            this.rd百世.Size = new System.Drawing.Size(222, 50);
            this.rd百世.TabIndex = 12;
            this.rd百世.TabStop = true;
            this.rd百世.Text = "百世";
            this.rd百世.UseVisualStyleBackColor = true;
            // 
            // rd申通
            // 
            this.rd申通.AutoSize = true;
            this.rd申通.Font = new System.Drawing.Font("SimSun", 34F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rd申通.ForeColor = System.Drawing.Color.Blue;
            this.rd申通.Location = new System.Drawing.Point(118, 145);
            this.rd申通.Name = "rd申通";
            this.rd申通.Size = new System.Drawing.Size(268, 50);
            this.rd申通.TabIndex = 12;
            this.rd申通.TabStop = true;
            this.rd申通.Text = "申通";
            this.rd申通.UseVisualStyleBackColor = true;
            // 
            // ShippingExpressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 401);
            this.Controls.Add(this.basePanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ShippingExpressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AlertForm";
            this.basePanel1.ResumeLayout(false);
            this.basePanel1.PerformLayout();
            this.basePanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
