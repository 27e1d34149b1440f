/*
 * Lets the user choose four printers and look up an available count. On load, the printer names
 * returned by SettingHelper.GetInfo fill four labels. Each browse button runs selectPrinter, which
 * shows a modal list of installed printers and writes the chosen name into the matching label.
 * Save reads the labels back, turning the designer's placeholder text into null, stores the result
 * through SettingHelper.SaveInfo and closes the form. Between load and save, the labels are the
 * only place the choices are kept.
 */
using System;
using System.Windows.Forms;
using WindowsPack.BaseControls;
using System.Drawing;
using System.Threading.Tasks;
using System.Drawing.Printing;

namespace WindowsPack.UserControls
{
    public partial class SettingForm : BaseForm
    {
        public SettingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A label keeps the designer placeholder when its saved name is null or empty, and
        /// btnSave_Click maps that placeholder back to null.
        /// </summary>
        private void SettingForm_Load(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Closes without saving, so any printers picked since load are discarded.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A null result means the dialog closed without a pick, so the label keeps its previous
        /// value. The three handlers below follow the same pattern for their own labels.
        /// </summary>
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


        /// <summary>
        /// Builds a throwaway dialog with one button per installed printer. Clicking a button
        /// stores that printer's name in dialog.Tag and sets DialogResult to OK, which closes the
        /// modal dialog. The method returns that name, or null if the dialog was closed any other
        /// way.
        /// </summary>
        private string selectPrinter()
        {
            PrinterSettings.StringCollection printers = PrinterSettings.InstalledPrinters;
            Color backColor = Color.FromArgb(247, 186, 105);
            Color buttonColor = Color.FromArgb(84, 43, 6);
            Color buttonOverColor = Color.FromArgb(62, 31, 4);
            Color buttonDownColor = Color.FromArgb(38, 19, 2);
            Font buttonFont = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            var dialog = new BaseForm
            {
                AutoScroll = true,
                Width = 700,
                Text = "浏览打印机",
                ShowIcon = false,
                ShowInTaskbar = false,
                BackColor = backColor,
                FormBorderStyle = FormBorderStyle.FixedSingle,
                MinimizeBox = false,
                MaximizeBox = false,
                MinimumSize = new Size(700, 160),
                MaximumSize = new Size(700, Screen.PrimaryScreen.WorkingArea.Height - 40),
            };

            var buttonHeight = 40;
            int top = 0, i = 0;
            foreach (string printer in printers)
            {
                // Each button is 80% of the 700 px dialog width, so 560 px wide, with Left = (700
                // - 560) / 2 - 10 = 60.
                var btnPrinter = new RoundButton
                {
                    Width = (int)(dialog.Width * 0.8f),
                    Height = buttonHeight,
                };

                btnPrinter.Left = (dialog.Width - btnPrinter.Width) / 2 - 10;

                // Buttons are 40 px tall with a 10 px gap, so button i sits at 20 + i * 50; the
                // third printer (i = 2) is placed at 120.
                top = 20 + i * (btnPrinter.Height + 10);
                btnPrinter.Top = top;
                btnPrinter.ForeColor = Color.White;
                btnPrinter.BackColor = buttonColor;
                btnPrinter.xMouseOverBackColor = buttonOverColor;
                btnPrinter.xMouseDownBackColor = buttonDownColor;
                btnPrinter.Font = buttonFont;
                btnPrinter.Text = printer;
                btnPrinter.Tag = printer;
                // The name is read from the clicked button's Tag through the sender rather than
                // from the loop variable.
                btnPrinter.Click += (s, e) =>
                {
                    dialog.Tag = (s as RoundButton).Tag as string;
                    dialog.DialogResult = DialogResult.OK;
                };
                dialog.Controls.Add(btnPrinter);
                i++;
            }

            var bottom = new Label
            {
                AutoSize = false,
                Height = 20,
            };
            // Here top is the last button's top, so adding buttonHeight gives its bottom edge. The
            // label placed there makes AutoScroll reach past the last button. With no printers, top
            // becomes 40.
            top += buttonHeight;
            bottom.Top = top;
            dialog.Controls.Add(bottom);

            // The height grows with the printer count; with three printers, top is 120 + 40 = 160
            // and the height is 220. MaximumSize caps the height, and AutoScroll handles any
            // buttons beyond that.
            dialog.Height = top + 60;

            dialog.StartPosition = FormStartPosition.Manual;
            var ownerForm = FindForm();
            // Centres the dialog over the owning form, then keeps its top edge at least 40 px down
            // the screen.
            Point location = new Point(ownerForm.Location.X + (ownerForm.Width - dialog.Width) / 2, ownerForm.Location.Y + (ownerForm.Height - dialog.Height) / 2);
            if (location.Y < 40)
            {
                location.Y = 40;
            }
            dialog.Location = location;
            // Both the shared font and the dialog are disposed when this block exits, after Tag
            // has been read for the return value.
            using (buttonFont)
            using (dialog)
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    return dialog.Tag as string;
                }
            }
            return null;
        }

        /// <summary>
        /// Changes only the four printer names on the object returned by GetInfo before it is
        /// passed back to SaveInfo. A label still showing the placeholder clears that printer's
        /// saved name.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var info = SettingHelper.GetInfo();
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

        /// <summary>
        /// This is an async void event handler. The callback writes the returned count into the
        /// label and shows a null result as 0. Task.Delay(0) only gives the async lambda something
        /// to await.
        /// </summary>
        private async void btnViewDan_Click(object sender, EventArgs e)
        {
            await service.Call<int?>("GetBaiShiAvailableCount", null, async count =>
            {
                this.lblBaiShiAvailableMailCount.Text = (count ?? 0 ).ToString();
                await Task.Delay(0);
            }, null, true, true, null);
        }
    }
}
