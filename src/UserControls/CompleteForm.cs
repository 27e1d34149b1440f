/*
 * Two public overloads share one modal routine. One keeps the print checkboxes hidden and reports
 * both print choices as false; the other shows them. The dialog is filled with the current count,
 * btnOk checks the input and sets PackageNumber, and Input reads every result after ShowDialog
 * returns but before the form is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsPack.UserControls
{
    /// <summary>
    /// Asks for the package count, and on completion also which documents to print.
    /// </summary>
    public class CompleteForm : BaseControls.BaseForm
    {
        private IContainer components = null;
        /// <summary>
        /// Stays 0 unless OK is accepted. So on cancel newCount is 0, not the count passed in:
        /// count 3, cancel, gives false and 0.
        /// </summary>
        public int PackageNumber { get; set; }

        private BaseControls.BasePanel basePanel1;
        public BaseControls.BaseLabel lblText;
        private BaseControls.BasePanel basePanel3;
        private BaseControls.RoundButton btnClose;
        private BaseControls.RoundButton btnOk;
        public BaseControls.BaseTextBox txtNumber;
        public CheckBox chkMianDan;
        public CheckBox chkQingDan;

        public CompleteForm()
        {
            InitializeComponent();
        }

        public static bool InputPackageNumber(int count, out int newCount, Control owner)
        {
            bool printMianDan, printQingDan;
            return Input(count, false, out newCount, out printMianDan, out printQingDan, owner);
        }

        public static bool InputPackageNumber(int count, out int newCount, out bool printMianDan, out bool printQingDan, Control owner)
        {
            return Input(count, true, out newCount, out printMianDan, out printQingDan, owner);
        }

        private static bool Input(int count, bool withPrint, out int newCount, out bool printMianDan, out bool printQingDan, Control owner)
        {
            using (var form = new CompleteForm())
            {
                form.txtNumber.Text = count.ToString();
                form.chkMianDan.Visible = withPrint;
                form.chkQingDan.Visible = withPrint;
                // Closing through btnClose makes ShowDialog return Cancel, so only btnOk yields
                // true.
                var ok = form.ShowDialog(owner) == DialogResult.OK;
                newCount = form.PackageNumber;
                // Without print options the flags are forced false, even though both checkboxes
                // start checked.
                printMianDan = withPrint && form.chkMianDan.Checked;
                printQingDan = withPrint && form.chkQingDan.Checked;
                return ok;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // 确认
        private void btnOk_Click(object sender, EventArgs e)
        {
            int number;
            // Only a whole number of at least 1 closes the dialog.
            if (!int.TryParse(txtNumber.Text.Trim(), out number) || number < 1)
            {
                // For example "0", "-2", "1.5" or blank text show this alert, and the dialog stays
                // open.
                UtilityHelper.Alert("包裹数必须是大于0的整数", this);
                return;
            }
            this.PackageNumber = number;
            // Setting DialogResult on a modal form closes it, so no explicit Close is needed.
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

        /// <summary>
        /// Both checkboxes start checked and sit on the same row at y 200; only their left edge
        /// differs.
        /// </summary>
        private CheckBox NewCheckBox(string name, string text, int left)
        {
            return new CheckBox
            {
                AutoSize = true,
                Checked = true,
                Font = new Font("Microsoft YaHei", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                Location = new Point(left, 200),
                Name = name,
                Text = text,
                UseVisualStyleBackColor = true
            };
        }

        private void InitializeComponent()
        {
            this.basePanel1 = new WindowsPack.BaseControls.BasePanel();
            this.btnClose = new WindowsPack.BaseControls.RoundButton();
            this.lblText = new WindowsPack.BaseControls.BaseLabel();
            this.btnOk = new WindowsPack.BaseControls.RoundButton();
            this.basePanel3 = new WindowsPack.BaseControls.BasePanel();
            this.txtNumber = new WindowsPack.BaseControls.BaseTextBox();
            this.chkMianDan = NewCheckBox("chkMianDan", "打印面单", 100);
            this.chkQingDan = NewCheckBox("chkQingDan", "打印清单", 260);
            this.basePanel1.SuspendLayout();
            this.basePanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel1
            // 
            this.basePanel1.BackColor = System.Drawing.Color.White;
            this.basePanel1.Controls.Add(this.txtNumber);
            this.basePanel1.Controls.Add(this.chkMianDan);
            this.basePanel1.Controls.Add(this.chkQingDan);
            this.basePanel1.Controls.Add(this.btnClose);
            this.basePanel1.Controls.Add(this.lblText);
            this.basePanel1.Controls.Add(this.btnOk);
            this.basePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel1.Location = new System.Drawing.Point(1, 1);
            this.basePanel1.Name = "basePanel1";
            this.basePanel1.Size = new System.Drawing.Size(477, 399);
            this.basePanel1.TabIndex = 0;
            // 
            // txtNumber
            // 
            this.txtNumber.Font = new System.Drawing.Font("Microsoft YaHei", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNumber.Location = new System.Drawing.Point(118, 100);
            this.txtNumber.MaxLength = 5;
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(240, 53);
            this.txtNumber.TabIndex = 1;
            this.txtNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.btnClose.xMouseOverBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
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
            this.lblText.Text = "包裹数";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(22, 155, 213);
            this.btnOk.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(254, 316);
            this.btnOk.Margin = new System.Windows.Forms.Padding(7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(192, 56);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确认";
            this.btnOk.xBorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btnOk.xMouseDownBackColor = System.Drawing.Color.FromArgb(16, 122, 168);
            this.btnOk.xMouseOverBackColor = System.Drawing.Color.FromArgb(18, 139, 191);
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
            // CompleteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 401);
            this.Controls.Add(this.basePanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CompleteForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CompleteForm";
            this.basePanel1.ResumeLayout(false);
            this.basePanel1.PerformLayout();
            this.basePanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
