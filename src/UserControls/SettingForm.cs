using System;
using System.Windows.Forms;
using WindowsPack.BaseControls;
using System.Drawing;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Drawing.Printing;

namespace WindowsPack.UserControls
{
    public partial class SettingForm : BaseForm
    {
        public SettingForm()
        {
            InitializeComponent();
        }

        private void SettingForm_Load(object sender, EventArgs e)
        {
            // An empty or null stored name leaves the designer's "<未选择>" text in place.
            var info = SettingHelper.GetInfo();
            if (!string.IsNullOrEmpty(info.MianDanPrinterName))
            {
                lblMianDan.Text = info.MianDanPrinterName;
            }
            if (!string.IsNullOrEmpty(info.QingDanPrinterName))
            {
                lblQingDan.Text = info.QingDanPrinterName;
            }
            if (!string.IsNullOrEmpty(info.BaiShiPrinterName))
            {
                lblBaiShi.Text = info.BaiShiPrinterName;
            }
            if (!string.IsNullOrEmpty(info.ShenTongPrinterName))
            {
                lblShenTong.Text = info.ShenTongPrinterName;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSelectMianDan_Click(object sender, EventArgs e)
        {
            var printerName = selectPrinter();
            if (printerName != null)
            {
                this.lblMianDan.Text = printerName;
            }
        }

        private void btnSelectQingDan_Click(object sender, EventArgs e)
        {
            var printerName = selectPrinter();
            if (printerName != null)
            {
                this.lblQingDan.Text = printerName;
            }
        }

        private void btnSelectBaiShi_Click(object sender, EventArgs e)
        {
            var printerName = selectPrinter();
            if (printerName != null)
            {
                this.lblBaiShi.Text = printerName;
            }
        }

        private void btnSelectShenTong_Click(object sender, EventArgs e)
        {
            var printerName = selectPrinter();
            if (printerName != null)
            {
                this.lblShenTong.Text = printerName;
            }
        }


        private string selectPrinter()
        {
            System.Drawing.Printing.PrinterSettings.StringCollection coll = System.Drawing.Printing.PrinterSettings.InstalledPrinters;
            Color color = Color.FromArgb(247, 186, 105);
            Color color2 = Color.FromArgb(84, 43, 6);
            Color color3 = Color.FromArgb(62, 31, 4);
            Color color4 = Color.FromArgb(38, 19, 2);
            Font fontsub = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            var msg = new BaseForm
            {
                AutoScroll = true,
                Width = 700,
                Text = "浏览打印机",
                ShowIcon = false,
                ShowInTaskbar = false,
                BackColor = color,
                FormBorderStyle = FormBorderStyle.FixedSingle,
                MinimizeBox = false,
                MaximizeBox = false,
                MinimumSize = new Size(700, 160),
                MaximumSize = new Size(700, Screen.PrimaryScreen.WorkingArea.Height - 40),
            };

            var height = 40;
            int top = 0, i = 0;
            foreach (string device in coll)
            {
                var btnContinue = new RoundButton
                {
                    Width = (int)(msg.Width * 0.8f),
                    Height = height,
                };

                // At width 700 a button is 560 wide and its left edge is (700 - 560) / 2 - 10 =
                // 60.
                btnContinue.Left = (msg.Width - btnContinue.Width) / 2 - 10;

                // Buttons are 40 px tall with 10 px gaps, so they sit at 20, 70, 120 and so on.
                top = 20 + i * (btnContinue.Height + 10);
                btnContinue.Top = top;
                btnContinue.ForeColor = Color.White;
                btnContinue.BackColor = color2;
                btnContinue.xMouseOverBackColor = color3;
                btnContinue.xMouseDownBackColor = color4;
                btnContinue.Font = fontsub;
                btnContinue.Text = device;
                btnContinue.Tag = device;
                btnContinue.Click += (s, e) =>
                {
                    // The printer name travels back in the dialog's Tag. Setting DialogResult
                    // closes the modal dialog.
                    msg.Tag = (s as RoundButton).Tag as string;
                    msg.DialogResult = DialogResult.OK;
                };
                msg.Controls.Add(btnContinue);
                i++;
            }

            var bottom = new Label
            {
                AutoSize = false,
                Height = 20,
            };
            // Here top is the last button's top, so adding height gives its bottom edge. The label
            // placed there makes AutoScroll reach past the last button. With no printers, top
            // becomes 40.
            top += height;
            bottom.Top = top;
            msg.Controls.Add(bottom);

            // For three printers, the last top is 20 + 2*50 = 120 and top becomes 160, so the
            // height is 220. MinimumSize and MaximumSize clamp this value.
            msg.Height = top + 60;

            msg.StartPosition = FormStartPosition.Manual;
            var pf = FindForm();
            Point p1 = new Point(pf.Location.X + (pf.Width - msg.Width) / 2, pf.Location.Y + (pf.Height - msg.Height) / 2);
            // The dialog is centred on the owner form but never placed above y = 40.
            if (p1.Y < 40)
            {
                p1.Y = 40;
            }
            msg.Location = p1;
            using (fontsub)
            using (msg)
            {
                if (msg.ShowDialog(this) == DialogResult.OK)
                {
                    // This returns null on cancel or close, so callers leave their label unchanged.
                    return msg.Tag as string;
                }
            }
            return null;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Settings are reloaded and only the four printer names are overwritten, so other
            // stored fields keep their saved values.
            var info = SettingHelper.GetInfo();
            // The sentinel text must match the designer default of every printer label. A label
            // still showing it is saved as null, so an empty or null stored name always
            // round-trips back to null.
            if (lblMianDan.Text != "<未选择>")
            {
                info.MianDanPrinterName = lblMianDan.Text;
            }
            else
            {
                info.MianDanPrinterName = null;
            }
            if (lblQingDan.Text != "<未选择>")
            {
                info.QingDanPrinterName = lblQingDan.Text;
            }
            else
            {
                info.QingDanPrinterName = null;
            }
            if (lblBaiShi.Text != "<未选择>")
            {
                info.BaiShiPrinterName = lblBaiShi.Text;
            }
            else
            {
                info.BaiShiPrinterName = null;
            }
            if (lblShenTong.Text != "<未选择>")
            {
                info.ShenTongPrinterName = lblShenTong.Text;
            }
            else
            {
                info.ShenTongPrinterName = null;
            }

            SettingHelper.SaveInfo(info);

            this.Close();
        }

        private async void btnViewDan_Click(object sender, EventArgs e)
        {
            await service.Call<int?>("GetBaiShiAvailableCount", null, async count =>
            {
                // A null count is shown as 0.
                this.lblBaiShiAvailableMailCount.Text = (count ?? 0 ).ToString();
                await Task.Delay(0);
            }, null, true, true, null);
        }
    }
}
