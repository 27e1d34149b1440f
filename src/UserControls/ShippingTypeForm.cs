/*
 * A borderless dialog lets the user change the shipping type of one stock pick. The constructor
 * checks the radio button that matches the current type. Confirming maps the checked button back
 * to a StockShippingType and sends it through service.Call only when it differs from the starting
 * value; on success the form closes with DialogResult.OK. Cancelling, or confirming an unchanged
 * choice, only closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsPack.Services;
using WindowsPack.Services.Dto;

namespace WindowsPack.UserControls
{
    public class ShippingTypeForm : BaseControls.BaseForm
    {
        private IContainer components = null;
        public Guid PickId { get; set; }
        public StockShippingType ShippingType { get; set; }

        private BaseControls.BasePanel basePanel1;
        public BaseControls.BaseLabel lblText;
        private BaseControls.BasePanel basePanel3;
        private BaseControls.RoundButton btnClose;
        private BaseControls.RoundButton btnOk;
        private RadioButton rd自有物流;
        private RadioButton rd第三方物流;
        private RadioButton rd第三方快递;

        public ShippingTypeForm(Guid pickId, StockShippingType type)
        {
            InitializeComponent();
            // If type matches none of the three cases, no button starts checked, so confirming
            // shows the alert until one is chosen.
            switch (type)
            {
                case StockShippingType.OwnLogistics:
                    rd自有物流.Checked = true;
                    break;
                case StockShippingType.ThirdLogistics:
                    rd第三方物流.Checked = true;
                    break;
                case StockShippingType.ThirdExpress:
                    rd第三方快递.Checked = true;
                    break;
            }
            PickId = pickId;
            ShippingType = type;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // 确认
        private async void btnOk_Click(object sender, EventArgs e)
        {
            var type = default(StockShippingType);

            if (rd自有物流.Checked) type = StockShippingType.OwnLogistics;
            else if (rd第三方物流.Checked) type = StockShippingType.ThirdLogistics;
            else if (rd第三方快递.Checked) type = StockShippingType.ThirdExpress;
            else
            {
                UtilityHelper.Alert("请选择", this); return;
            }

            // An unchanged choice closes without a service call, and without setting DialogResult
            // to OK, so the caller can tell nothing was saved.
            if (type == default(StockShippingType) || type == this.ShippingType)
            {
                this.Close();
                return;
            }

            // The request sends a one-element pickIds list with the new type. The lambda is the
            // success callback, so the dialog stays open unless that callback runs.
            await service.Call<object>("ModifyStockPickShippingType", new
            {
                pickIds = new List<Guid> { PickId },
                type = type
            }, async data =>
            {
                await Task.FromResult(0);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }, null, true, true, null);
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
            this.rd自有物流 = new System.Windows.Forms.RadioButton();
            this.rd第三方物流 = new System.Windows.Forms.RadioButton();
            this.rd第三方快递 = new System.Windows.Forms.RadioButton();
            this.basePanel1.SuspendLayout();
            this.basePanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel1
            // 
            this.basePanel1.BackColor = System.Drawing.Color.White;
            this.basePanel1.Controls.Add(this.rd第三方快递);
            this.basePanel1.Controls.Add(this.rd第三方物流);
            this.basePanel1.Controls.Add(this.rd自有物流);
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
            this.lblText.Text = "修改送货方式";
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
            // rd自有物流
            // 
            this.rd自有物流.AutoSize = true;
            this.rd自有物流.Font = new System.Drawing.Font("SimSun", 34F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rd自有物流.ForeColor = System.Drawing.Color.Blue;
            this.rd自有物流.Location = new System.Drawing.Point(118, 78);
            this.rd自有物流.Name = "rd自有物流";
            this.rd自有物流.Size = new System.Drawing.Size(222, 50);
            this.rd自有物流.TabIndex = 12;
            this.rd自有物流.TabStop = true;
            this.rd自有物流.Text = "自有物流";
            this.rd自有物流.UseVisualStyleBackColor = true;
            // 
            // rd第三方物流
            // 
            this.rd第三方物流.AutoSize = true;
            this.rd第三方物流.Font = new System.Drawing.Font("SimSun", 34F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rd第三方物流.ForeColor = System.Drawing.Color.Blue;
            this.rd第三方物流.Location = new System.Drawing.Point(118, 145);
            this.rd第三方物流.Name = "rd第三方物流";
            this.rd第三方物流.Size = new System.Drawing.Size(268, 50);
            this.rd第三方物流.TabIndex = 12;
            this.rd第三方物流.TabStop = true;
            this.rd第三方物流.Text = "第三方物流";
            this.rd第三方物流.UseVisualStyleBackColor = true;
            // 
            // rd第三方快递
            // 
            this.rd第三方快递.AutoSize = true;
            this.rd第三方快递.Font = new System.Drawing.Font("SimSun", 34F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rd第三方快递.ForeColor = System.Drawing.Color.Blue;
            this.rd第三方快递.Location = new System.Drawing.Point(118, 214);
            this.rd第三方快递.Name = "rd第三方快递";
            this.rd第三方快递.Size = new System.Drawing.Size(268, 50);
            this.rd第三方快递.TabIndex = 12;
            this.rd第三方快递.TabStop = true;
            this.rd第三方快递.Text = "第三方快递";
            this.rd第三方快递.UseVisualStyleBackColor = true;
            // 
            // ShippingTypeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 401);
            this.Controls.Add(this.basePanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ShippingTypeForm";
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
