/*
 * Renders one order onto paper with System.Drawing printing: one shipping label per package and a
 * multi-page item list. The label layout is picked by the order's carrier flags and the list
 * layout by tenant. Print checks the order, then LocalPrint decides which documents to produce,
 * opening the settings dialog when no printer is configured. Each print method builds a
 * PrintDocument, optionally shows a preview with its own print button, and then prints. The page
 * handlers share the pageIndex field as their page cursor, and layouts written in millimetres are
 * converted with fromMM/toMM. DrawableArea and DrawableTable place text in boxes and columns, and
 * all their text goes through DrawString, which changes the scaling only on Mono with an empty
 * clip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Text;
using System.Threading.Tasks;
using System.Drawing.Printing;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using Gma.QrCodeNet.Encoding.Windows.Render;
using Gma.QrCodeNet.Encoding;
using BarcodeLib;
using WindowsPack.Services.Dto;
using WindowsPack.UserControls;
using WindowsPack.Conditions;

namespace WindowsPack
{
    /// <summary>
    /// One instance serves one order. Owner is the parent for every dialog and message, and Data is
    /// the order being printed. settingInfo and pageIndex are rewritten during each print, so two
    /// prints running on one instance would share the same page cursor.
    /// </summary>
    public class PrintHelper
    {
        /// <summary>
        /// Millimetres per drawing unit, used by fromMM and toMM: 96 units × 0.264583333 ≈ 25.4 mm,
        /// so 96 units make an inch. Example: fromMM(100) ≈ 377.95 and toMM(96) ≈ 25.4.
        /// </summary>
        private const float MM_FLOAT = 0.264583333f;
        /// <summary>
        /// Draws single text boxes on one Graphics, with an optional black frame. DrawArea takes
        /// positions already in drawing units and offsets them by PaddingLeft and PaddingTop.
        /// DrawAreaMM takes millimetres relative to Location and converts them. The properties are
        /// plain settings the caller changes between calls, so moving Location re-bases every later
        /// DrawAreaMM call.
        /// </summary>
        public class DrawableArea
        {
            /// <summary>
            /// Page surface borrowed from the print event; this class only draws on it and never
            /// disposes it.
            /// </summary>
            private Graphics g;

            public DrawableArea(Graphics g)
            {
                this.g= g;
            }

            /// <summary>
            /// Offsets in drawing units added by DrawArea only. The Tenant1 list uses -20 and 10 to
            /// shift its whole header and footer at once.
            /// </summary>
            public float PaddingLeft { get; set; }
            public float PaddingTop { get; set; }
            /// <summary>
            /// Origin in millimetres for DrawAreaMM; DrawArea does not read it.
            /// </summary>
            public PointF Location { get; set; }
            /// <summary>
            /// Default box height in drawing units, used by DrawArea whenever its columnHeight
            /// argument is 0 or less.
            /// </summary>
            public float ColumnHeight { get; set; }
            public Font font { get; set; }
            public Brush brush { get; set; }
            /// <summary>
            /// When true, both draw methods outline each box in black, even when the box has no
            /// text.
            /// </summary>
            public bool DebugMode { get; set; }
            /// <summary>
            /// x, y, width and columnHeight are drawing units, not millimetres. Text is centred
            /// vertically. Align "center" and "right" set the horizontal alignment, and any other
            /// value, including null, aligns left. A null font falls back to the font property.
            /// Null or empty text draws nothing, but the debug frame is still drawn. The
            /// StringFormat allows wrapping, so a taller columnHeight such as 50 (about 13.2 mm)
            /// leaves room for several lines.
            /// </summary>
            public void DrawArea(float x, float y, float width, string align, string text, Font font = null, float columnHeight = 0)
            {
                // Disposed at the end of each call, so nothing is kept between boxes.
                using (StringFormat sf = new StringFormat())
                {
                    // Example: with PaddingLeft -20 and PaddingTop 10, x = fromMM(32) ≈ 120.9 puts
                    // the box at about 100.9. The padding therefore moves every box by the same
                    // amount without changing the positions the callers pass in.
                    RectangleF rect = new RectangleF(x + this.PaddingLeft, y + this.PaddingTop, width, columnHeight > 0 ? columnHeight : this.ColumnHeight);
                    if (!string.IsNullOrEmpty(text)) {
                        sf.LineAlignment = StringAlignment.Center;
                        if (align == "center") { sf.Alignment = StringAlignment.Center; }
                        else if (align == "right") { sf.Alignment = StringAlignment.Far; }
                        else { sf.Alignment = StringAlignment.Near; }
                        // Routed through the static DrawString so that text in these boxes gets
                        // the same Mono correction as the rest of the page.
                        PrintHelper.DrawString(this.g, text, font ?? this.font, this.brush, rect, sf);
                    }
                    // The frame uses the padded rectangle, so it shows exactly where the text was
                    // laid out.
                    if (this.DebugMode)
                    {
                        g.DrawRectangle(Pens.Black, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                }
            }

            /// <summary>
            /// Unlike DrawArea, every size here is in millimetres, and x and y are relative to
            /// Location. The font argument is used as given, with no fallback, and is not disposed
            /// here. Text and drawRect act independently: a call with null text and drawRect true
            /// only draws a frame. The label layouts build their grids this way and then call again
            /// for the text.
            /// </summary>
            public void DrawAreaMM(float x, float y, float width, float height, string align, string text, Font font, bool drawRect = false, float textPadding = 0)
            {
                // Location is added before conversion, so both values are millimetres. Example:
                // Location.Y ≈ -7.94 and y = 10 give fromMM(2.06) ≈ 7.8 units.
                x = PrintHelper.fromMM(x + this.Location.X);
                y = PrintHelper.fromMM(y + this.Location.Y);
                width = PrintHelper.fromMM(width);
                height = PrintHelper.fromMM(height);
                RectangleF rect = new RectangleF(x, y, width, height);
                if (!string.IsNullOrEmpty(text))
                {
                    using (StringFormat sf = new StringFormat())
                    {
                        // LineAlignment is Center for every align value. The "-middle" names
                        // therefore behave exactly like "left", "center" and "right". Unknown
                        // values and null align left.
                        sf.LineAlignment = StringAlignment.Center;
                        if (align == "center") { sf.Alignment = StringAlignment.Center; }
                        else if (align == "right") { sf.Alignment = StringAlignment.Far; }
                        else if (align == "left-middle") { sf.Alignment = StringAlignment.Near; sf.LineAlignment = StringAlignment.Center; }
                        else if (align == "right-middle") { sf.Alignment = StringAlignment.Far; sf.LineAlignment = StringAlignment.Center; }
                        else if (align == "center-middle") { sf.Alignment = StringAlignment.Center; sf.LineAlignment = StringAlignment.Center; }
                        else { sf.Alignment = StringAlignment.Near; }
                        // textPadding is in drawing units and is applied after conversion. The
                        // text box moves right by the padding and narrows by twice the padding,
                        // while the frame drawn below still uses the unpadded rect.
                        if (textPadding > 0) {
                            PrintHelper.DrawString(this.g, text, font, this.brush, new RectangleF(rect.X + textPadding, rect.Y, rect.Width - textPadding * 2, rect.Height), sf);
                        }
                        else {
                            PrintHelper.DrawString(this.g, text, font, this.brush, rect, sf);
                        }
                    }
                }
                // The frame is drawn when either flag is set.
                if (this.DebugMode || drawRect)
                {
                    g.DrawRectangle(Pens.Black, rect.X, rect.Y, rect.Width, rect.Height);
                }
            }
        }
        /// <summary>
        /// Lays out a table one column at a time. Each DrawColumn call draws one column of cells
        /// from top to bottom and then moves an internal x cursor right by the column width.
        /// Columns therefore appear in call order, and a call that is skipped leaves no gap. All
        /// positions are drawing units. The cursor starts at 0 and never moves back, so each table
        /// needs a new instance.
        /// </summary>
        public class DrawableTable
        {
            private Graphics g;
            /// <summary>
            /// Total width of the columns already drawn, added to Location.X to place the next
            /// column.
            /// </summary>
            private float seekLeft;
            public DrawableTable(Graphics g)
            {
                this.g = g;
            }

            public PointF Location { get; set; }
            public float ColumnHeight { get; set; }
            public Font font { get; set; }
            public Brush brush { get; set; }
            public bool DebugMode { get; set; }
            /// <summary>
            /// Draws one cell per text, with row n at Location.Y + n × ColumnHeight. Example: with
            /// ColumnHeight = fromMM(5) ≈ 18.9, the third row (n = 2) starts 37.8 units below
            /// Location.Y. The texts are enumerated once per call, so a deferred LINQ query passed
            /// in is run again for every column.
            /// </summary>
            public void DrawColumn(float width, string align, IEnumerable<string> texts)
            {
                var x1 = this.seekLeft + this.Location.X;
                using (StringFormat sf = new StringFormat())
                {
                    // NoWrap keeps each value on a single line, so a long name cannot flow into
                    // the row below.
                    sf.FormatFlags |= StringFormatFlags.NoWrap;
                    sf.LineAlignment = StringAlignment.Center;
                    if (align == "center") { sf.Alignment = StringAlignment.Center; }
                    else if (align == "right") { sf.Alignment = StringAlignment.Far; }
                    else { sf.Alignment = StringAlignment.Near; }
                    int index = 0;
                    foreach (var text in texts)
                    {
                        // Rows are indexed from the top of this column, so every column of a table
                        // starts at the same y and the rows line up across columns.
                        float top = this.Location.Y + index * this.ColumnHeight;
                        var rect = new RectangleF(x1, top, width, this.ColumnHeight);
                        PrintHelper.DrawString(this.g, text, this.font, this.brush, rect, sf);
                        if (DebugMode)
                        {
                            g.DrawRectangle(Pens.Black, rect.X, rect.Y, rect.Width, rect.Height);
                        }
                        index++;
                    }
                    // The cursor advances even when texts is empty, which keeps later columns at
                    // their usual x on a page with no rows.
                    this.seekLeft += width;
                }
            }
        }

        /// <summary>
        /// Parent window for alerts, toasts, the settings dialog and the preview dialog.
        /// </summary>
        private Control Owner;
        /// <summary>
        /// The order being printed. Print rejects a null value before anything else reads it.
        /// </summary>
        private PickInfo Data;
        /// <summary>
        /// Printer names. Read at the start of LocalPrint and read again after each settings
        /// dialog, so a printer chosen in that dialog is used at once.
        /// </summary>
        private SettingHelper.SettingInfo settingInfo;
        /// <summary>
        /// Set while the list preview dialog is shown, and cleared just before the real list print.
        /// </summary>
        private bool isPreview;

        /// <summary>
        /// Only stores the arguments; all validation happens in Print.
        /// </summary>
        public PrintHelper(Control owner, PickInfo data)
        {
            this.Owner = owner;
            this.Data = data;
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="showPreviewDialog">是否打印预览对话框，用于调试打印数据</param>
        public async Task Print(bool showPreviewDialog, List<string> which = null)
        {
            // The guards run in order: no order, zero packages, then a confirmation when there are
            // more than 10 packages. Answering no cancels everything, labels and list alike.
            // Example: PackageCount 11 asks first, while 10 prints straight away.
            if (this.Data == null) { UtilityHelper.Alert("打印数据不能为空", this.Owner); return; }
            if (this.Data.PackageCount == 0) { UtilityHelper.Alert("包裹数不能为0", this.Owner); return; }
            if (this.Data.PackageCount > 10 && !UtilityHelper.Confirm("包裹数较多, 确定打印?", this.Owner)) { return; }
            await this.LocalPrint(showPreviewDialog, which);
        }

        // 本地打印
        private async Task LocalPrint(bool showPreviewDialog, List<string> which = null)
        {
            // Awaiting a task that is already complete continues synchronously. This method and
            // the print methods it awaits therefore run on the caller's thread, including every
            // ShowDialog they open.
            await Task.FromResult(0);
            this.settingInfo = SettingHelper.GetInfo();
            // which names the documents to produce: "miandan" for labels and "qingdan" for the
            // list. Null produces both, labels first. Only one label layout is used: WithBaishi
            // takes priority over WithShentong, and the generic layout is used only when neither
            // flag is set.
            if (which == null || which.Contains("miandan"))
            {
                if (this.Data.WithBaishi)
                {
                    // The carrier layouts read one MailDict per package by index. An empty package
                    // list, or any package without a MailDict, stops here with a toast and no
                    // labels are printed. The list part below still runs.
                    if (UtilityHelper.IsNullOrEmpty(this.Data.Packages))
                    {
                        UtilityHelper.Toast("失败:无包裹数据", this.Owner);
                    }
                    else if (this.Data.Packages.Any(a => a.MailDict == null))
                    {
                        UtilityHelper.Toast("失败:无包裹面单数据", this.Owner);
                    }
                    else
                    {
                        // A missing printer name opens the settings dialog modally, and the
                        // settings are read again after it closes. If the name is still empty, the
                        // labels are skipped without a message.
                        if (string.IsNullOrEmpty(this.settingInfo.BaiShiPrinterName))
                        {
                            // ShowDialog blocks until the user closes the form, so the re-read on
                            // the next line sees whatever was saved there.
                            new SettingForm() { Text = "百世打印设置" }.ShowDialog();
                            this.settingInfo = SettingHelper.GetInfo();
                        }
                        if (!string.IsNullOrEmpty(this.settingInfo.BaiShiPrinterName))
                        {
                            await printBaiShiMianDan(showPreviewDialog);
                        }
                    }
                }
                else if (this.Data.WithShentong)
                {
                    if (UtilityHelper.IsNullOrEmpty(this.Data.Packages))
                    {
                        UtilityHelper.Toast("失败:无包裹数据", this.Owner);
                    }
                    else if (this.Data.Packages.Any(a => a.MailDict == null))
                    {
                        UtilityHelper.Toast("失败:无包裹面单数据", this.Owner);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(this.settingInfo.ShenTongPrinterName))
                        {
                            new SettingForm() { Text = "申通打印设置" }.ShowDialog();
                            this.settingInfo = SettingHelper.GetInfo();
                        }
                        if (!string.IsNullOrEmpty(this.settingInfo.ShenTongPrinterName))
                        {
                            await printShenTongMianDan(showPreviewDialog);
                        }
                    }
                }
                else
                {
                    // The generic label reads no package data, so it only needs a printer name.
                    if (string.IsNullOrEmpty(this.settingInfo.MianDanPrinterName))
                    {
                        new SettingForm() { Text = "面单打印设置" }.ShowDialog();
                        this.settingInfo = SettingHelper.GetInfo();
                    }
                    if (!string.IsNullOrEmpty(this.settingInfo.MianDanPrinterName))
                    {
                        await printMianDan(showPreviewDialog);
                    }
                }
            }
            // The list is printed after the labels, whether or not any label was printed.
            if (which == null || which.Contains("qingdan"))
            {
                if (string.IsNullOrEmpty(this.settingInfo.QingDanPrinterName))
                {
                    new SettingForm() { Text = "清单打印设置" }.ShowDialog();
                    this.settingInfo = SettingHelper.GetInfo();
                }
                if (!string.IsNullOrEmpty(this.settingInfo.QingDanPrinterName))
                {
                    await printQingDan(showPreviewDialog);
                }
            }
        }
        /// <summary>
        /// 1-based cursor for the page being drawn, shared by all page handlers. Each print method
        /// sets it to 1 before Print, and a handler resets it to 1 after its last page. A handler
        /// that fails sets e.Cancel without resetting it, which is why the reset before Print is
        /// needed. For labels it is also the package number: it picks the package and forms the
        /// "#n" suffix of the label code.
        /// </summary>
        private int pageIndex = 1;
        /// <summary>
        /// Builds the generic 100×64 mm label document, one page per package, and prints it,
        /// optionally after a preview. Cancelling the preview prints nothing. Exceptions from
        /// printing are caught here, shown as a toast and logged, so the caller never sees them.
        /// </summary>
        private async Task printMianDan(bool showPreviewDialog)
        {
            await Task.FromResult(0);
            var printDocument = new PrintDocument();
            printDocument.DocumentName = "面单" + this.Data.No;
            // The casts truncate: fromMM(100) ≈ 377.95 becomes 377 and fromMM(64) ≈ 241.9 becomes
            // 241.
            printDocument.DefaultPageSettings.PaperSize = new PaperSize("创智面单100x64mm", (int)PrintHelper.fromMM(100), (int)PrintHelper.fromMM(64));
            // Zero margins, so page coordinates start at the paper edge; the handler adds its own
            // small insets.
            printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            printDocument.PrinterSettings.PrinterName = this.settingInfo.MianDanPrinterName;
            printDocument.PrintPage += new PrintPageEventHandler(this.printMianDanDocument_PrintPage);
            var success = true;
            if (showPreviewDialog)
            {
                // The preview renders its pages by running the same PrintPage handler. pageIndex
                // therefore walks through every package during the preview too, and ends reset to
                // 1.
                var ppd = new PrintPreviewDialog();
                ppd.Document = printDocument;
                ppd.ShowIcon = false;
                ppd.StartPosition = FormStartPosition.CenterParent;
                ppd.Width = 500;
                ppd.Height = 500;
                // A white strip docked at the bottom of the preview that holds the print button;
                // the dialog's own toolbar is left as it is.
                var panel = new BaseControls.BasePanel();
                panel.Dock = DockStyle.Bottom;
                panel.Height = 80;
                panel.BackColor = Color.White;
                ppd.Controls.Add(panel);
                // Over the preview, which Mono lays out over the whole dialog.
                panel.BringToFront();
                var button = new BaseControls.RoundButton();
                button.Text = "打印";
                button.Size = new Size(133, 45);
                button.BackColor = Color.FromArgb(0x16, 0x9b, 0xd5);
                button.Font = new Font("微软雅黑", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                button.ForeColor = System.Drawing.Color.White;
                // The first centring uses the dialog width because the docked panel has not been
                // laid out yet. The ClientSizeChanged handler below re-centres the button on the
                // panel's real width whenever the dialog is resized.
                button.Location = new Point((ppd.Width - button.Width) / 2, (panel.Height - button.Height) / 2);
                button.Margin = new System.Windows.Forms.Padding(0);
                button.xBorderColor = Color.FromArgb(0, 0, 0, 0);
                button.xMouseDownBackColor = Color.FromArgb(0x10, 0x7a, 0xa8);
                button.xMouseOverBackColor = Color.FromArgb(0x12, 0x8B, 0xBF);
                panel.Controls.Add(button);
                // The handler captures the panel and the button, so it keeps them centred for as
                // long as the dialog lives.
                ppd.ClientSizeChanged += (s, e) =>
                {
                    button.Location = new Point((panel.Width - button.Width) / 2, (panel.Height - button.Height) / 2);
                };
                // The only path that returns OK. Closing the dialog any other way leaves a result
                // other than OK, and nothing is printed.
                button.Click += (s, e) => { ppd.DialogResult = DialogResult.OK; ppd.Close(); };
                // Mono's preview leaves its own print controller on the document; the print needs its own back.
                var printController = printDocument.PrintController;
                // ShowDialog blocks until the preview closes, so the result and the controller
                // restore below happen after the user has chosen.
                if (DialogResult.OK != ppd.ShowDialog(this.Owner))
                {
                    success = false;
                }
                printDocument.PrintController = printController;
            }
            if (success)
            {
                try
                {
                    // Restarts at package 1 whatever an earlier failed run left in the cursor.
                    this.pageIndex = 1;
                    printDocument.Print();
                }
                catch (System.Exception ex)
                {
                    // The toast shows only the message; the full exception, with its stack, goes
                    // to the log.
                    UtilityHelper.Toast("打印失败:" + ex.Message, this.Owner);
                    UtilityHelper.Log("打印失败:" + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Draws one 100×64 mm label per call, for package pageIndex out of PackageCount. It uses
        /// only order-level fields, so pages differ only in the "#n" code and the "n/total" line.
        /// Positions are computed in millimetres from the page bounds and converted with fromMM.
        /// Any exception shows a toast, is logged and cancels the rest of the job.
        /// </summary>
        private void printMianDanDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // Diagnostics are logged only while the first page of a run is drawn, preview runs
                // included.
                var debugMode = this.pageIndex == 1;
                var fontSize = 2.6f;
                // The page Graphics belongs to the print run, which may hand the same one to the
                // next page, so it is not disposed here.
                var g = e.Graphics;
                {
                    using (var pen = new Pen(Color.Black, 1))
                    {
                        using (var brush = new SolidBrush(Color.Black))
                        {
                            // Font sizes go through fromMM like the geometry, so fromMM(2.6) ≈ 9.8
                            // is the em size. The pen, brush, fonts and formats in this chain are
                            // all disposed when the page is done.
                            using (var font = new Font("宋体", fromMM(fontSize)))
                            {
                                using (var font2 = new Font("黑体", fromMM(1.6f)))
                                {
                                    using (var sfRight = new StringFormat())
                                    {
                                        using (var sfCenter = new StringFormat())
                                        {
                                            sfRight.Alignment = StringAlignment.Far;
                                            sfRight.FormatFlags |= StringFormatFlags.NoWrap;
                                            sfCenter.Alignment = StringAlignment.Center;
                                            sfCenter.FormatFlags |= StringFormatFlags.NoWrap;
                                            if (debugMode)
                                            {
                                                // Logs the page geometry the printer reports,
                                                // serialised with ToJson, so the millimetre values
                                                // that follow can be checked against it.
                                                UtilityHelper.Log("printMianDanDocument_PrintPage ");
                                                UtilityHelper.Log("PageUnit:" + e.Graphics.PageUnit);
                                                UtilityHelper.Log("MarginBounds:" + e.MarginBounds.ToJson());
                                                UtilityHelper.Log("PageBounds:" + e.PageBounds.ToJson());
                                                UtilityHelper.Log("PageSettings.Bounds:" + e.PageSettings.Bounds.ToJson());
                                                UtilityHelper.Log("PageSettings.PaperSize:" + e.PageSettings.PaperSize.ToJson());
                                                UtilityHelper.Log("PageSettings.Landscape:" + e.PageSettings.Landscape.ToJson());
                                                UtilityHelper.Log("PageSettings.PrintableArea:" + e.PageSettings.PrintableArea.ToJson());
                                                UtilityHelper.Log("PageSettings.PrinterResolution:" + e.PageSettings.PrinterResolution.ToJson());
                                            }
                                            // Page size in millimetres. The insets are toMM(4) ≈
                                            // 1.06 mm and toMM(6) ≈ 1.59 mm, so the content box is
                                            // the page minus about 2.1 mm across and 3.2 mm down.
                                            var mm_full_width = toMM(e.PageBounds.Width);
                                            var mm_full_height = toMM(e.PageBounds.Height);
                                            var mm_left = toMM(4);
                                            var mm_top = toMM(6);
                                            var mm_width = mm_full_width - mm_left * 2;
                                            var mm_height = mm_full_height - mm_top * 2;
                                            var mm_right = mm_full_width - mm_left;
                                            var mm_bottom = mm_full_height - mm_top;
                                            var mm_middle_left = mm_left + mm_width / 2;
                                            var mm_middle_top = mm_top + mm_height / 2;
                                            if (debugMode)
                                            {
                                                UtilityHelper.Log("mm_full_width:" + mm_full_width);
                                                UtilityHelper.Log("mm_full_height:" + mm_full_height);
                                                UtilityHelper.Log("mm_left:" + mm_left);
                                                UtilityHelper.Log("mm_top:" + mm_top);
                                                UtilityHelper.Log("mm_width:" + mm_width);
                                                UtilityHelper.Log("mm_height:" + mm_height);
                                                UtilityHelper.Log("mm_right:" + mm_right);
                                                UtilityHelper.Log("mm_bottom:" + mm_bottom);
                                                UtilityHelper.Log("mm_middle_top:" + (mm_top + mm_height / 2));
                                            }
                                            // 面单尺寸
                                            g.DrawRectangle(pen, fromMM(mm_left), fromMM(mm_top), fromMM(mm_width), fromMM(mm_height / 2));
                                            // Together with the frame above, this splits the
                                            // content box into two equal halves. Text goes in the
                                            // top half, and the barcode and QR code in the bottom
                                            // half, with mm_middle_top as the border between them.
                                            g.DrawRectangle(pen, fromMM(mm_left), fromMM(mm_middle_top), fromMM(mm_width), fromMM(mm_height / 2));
                                            // 收件
                                            var no = this.Data.No + "#" + this.pageIndex;
                                            // Row order matters. The loop attaches the right-hand
                                            // extras to the first two prefixes, and each row's top
                                            // is mm_top + 3 + 5.6 × i mm (font size 2.6 plus 3 mm
                                            // of spacing). Example: the address row (i = 3) starts
                                            // 19.8 mm below mm_top.
                                            var strings = new List<string>();
                                            strings.Add("收货人姓名：" + this.Data.ContactPerson);
                                            strings.Add("收货人手机：" + this.Data.ContactMobile);
                                            strings.Add("  送货日期：" + this.Data.WantDateDisplay);
                                            strings.Add("  送货地址：" + this.Data.ReceiveFullAddress);
                                            strings.Add("  用户名称：" + this.Data.ClientName);
                                            for (int i = 0; i < strings.Count; i++)
                                            {
                                                // The order code with "#n" shares the line with the
                                                // recipient name and is right-aligned. Its box
                                                // starts 55 mm left of mm_right and is 54 mm wide,
                                                // so it ends 1 mm inside the frame.
                                                if (strings[i].StartsWith("收货人姓名"))
                                                {
                                                    RectangleF rect = new RectangleF(
                                                        fromMM(mm_right - 55),
                                                        fromMM(mm_top + 3 + (fontSize + 3) * i),
                                                        fromMM(54),
                                                        fromMM(5));
                                                    // sfRight has NoWrap set, so a long code stays on
                                                    // one line and grows to the left from the right
                                                    // edge.
                                                    DrawString(g, string.Format("单号：{0}", no), font, brush, rect, sfRight);
                                                }
                                                else if (strings[i].StartsWith("收货人手机"))
                                                {
                                                    RectangleF rect = new RectangleF(
                                                        fromMM(mm_right - 55),
                                                        fromMM(mm_top + 3 + (fontSize + 3) * i),
                                                        fromMM(54),
                                                        fromMM(5));
                                                    // The "package n of total" text goes on the phone
                                                    // line. It uses PackageCount, the same number that
                                                    // ends the run below.
                                                    DrawString(g, string.Format("第{0}/{1}个包裹", this.pageIndex, this.Data.PackageCount), font, brush, rect, sfRight);
                                                }
                                                // Neither wrapped nor clipped, so a long address can
                                                // run past the label edge.
                                                DrawString(g, strings[i], font, brush, new RectangleF(fromMM(mm_left + 3), fromMM(mm_top + 3 + (fontSize + 3) * i), fromMM(mm_width), fromMM(5)), new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip));
                                            }
                                            // 收件条形码
                                            using (Image image = Barcode.DoEncode(TYPE.CODE128, no, true))
                                            {
                                                // The CODE128 barcode encodes the same "#n" code as
                                                // the text. Its box is 60×24 mm, starting 7 mm from
                                                // the left and 3 mm below the divider. DrawImage
                                                // stretches the image to fit the box.
                                                RectangleF rect = new RectangleF(
                                                    fromMM(mm_left + 7),
                                                    fromMM(mm_middle_top + 3),
                                                    fromMM(60),
                                                    fromMM(24));

                                                g.DrawImage(image, rect);
                                            }
                                            // 收件二维码
                                            using (Image image = QrCodeImage(no))
                                            {
                                                // A 25 mm square QR code with the same code, placed
                                                // 20 mm right of the horizontal centre and 1 mm
                                                // below the divider.
                                                g.DrawImage(image, fromMM(mm_middle_left + 20), fromMM(mm_middle_top + 1), fromMM(25), fromMM(25));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The run ends after PackageCount pages. Example: PackageCount 3 prints pageIndex
                // 1, 2 and 3, then sets HasMorePages false and puts the cursor back at 1 for the
                // next preview or print.
                if (pageIndex == this.Data.PackageCount)
                {
                    e.HasMorePages = false;
                    // Resetting here lets a print that follows a preview start at package 1, even
                    // before the print method resets the cursor itself.
                    pageIndex = 1;
                }
                else
                {
                    pageIndex += 1;
                    e.HasMorePages = true;
                }
            }
            catch (Exception ex)
            {
                UtilityHelper.Toast("打印作业失败:" + ex.Message, this.Owner);
                UtilityHelper.Log("打印作业失败:" + ex.ToString());
                // Cancel stops the job. pageIndex keeps its value, and the next print method
                // resets it.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same flow as printMianDan, with a 100×180 mm page, the BaiShi printer name, a taller
        /// preview and the BaiShi page handler.
        /// </summary>
        private async Task printBaiShiMianDan(bool showPreviewDialog)
        {
            await Task.FromResult(0);
            var printDocument = new PrintDocument();
            printDocument.DocumentName = "面单" + this.Data.No;
            printDocument.DefaultPageSettings.PaperSize = new PaperSize("百世面单100x180mm", (int)PrintHelper.fromMM(100), (int)PrintHelper.fromMM(180));
            printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            printDocument.PrinterSettings.PrinterName = this.settingInfo.BaiShiPrinterName;
            printDocument.PrintPage += new PrintPageEventHandler(this.printBaiShiMianDanDocument_PrintPage);
            var success = true;
            if (showPreviewDialog)
            {
                var ppd = new PrintPreviewDialog();
                ppd.Document = printDocument;
                ppd.ShowIcon = false;
                ppd.StartPosition = FormStartPosition.CenterParent;
                ppd.Width = 500;
                // Taller than the generic preview so the long label is shown at a usable size.
                ppd.Height = 700;
                var panel = new BaseControls.BasePanel();
                panel.Dock = DockStyle.Bottom;
                panel.Height = 80;
                panel.BackColor = Color.White;
                ppd.Controls.Add(panel);
                // Over the preview, which Mono lays out over the whole dialog.
                panel.BringToFront();
                var button = new BaseControls.RoundButton();
                button.Text = "打印";
                button.Size = new Size(133, 45);
                button.BackColor = Color.FromArgb(0x16, 0x9b, 0xd5);
                button.Font = new Font("微软雅黑", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                button.ForeColor = System.Drawing.Color.White;
                button.Location = new Point((ppd.Width - button.Width) / 2, (panel.Height - button.Height) / 2);
                button.Margin = new System.Windows.Forms.Padding(0);
                button.xBorderColor = Color.FromArgb(0, 0, 0, 0);
                button.xMouseDownBackColor = Color.FromArgb(0x10, 0x7a, 0xa8);
                button.xMouseOverBackColor = Color.FromArgb(0x12, 0x8B, 0xBF);
                panel.Controls.Add(button);
                ppd.ClientSizeChanged += (s, e) =>
                {
                    button.Location = new Point((panel.Width - button.Width) / 2, (panel.Height - button.Height) / 2);
                };
                button.Click += (s, e) => { ppd.DialogResult = DialogResult.OK; ppd.Close(); };
                // Mono's preview leaves its own print controller on the document; the print needs its own back.
                var printController = printDocument.PrintController;
                if (DialogResult.OK != ppd.ShowDialog(this.Owner))
                {
                    success = false;
                }
                printDocument.PrintController = printController;
            }
            if (success)
            {
                try
                {
                    this.pageIndex = 1;
                    printDocument.Print();
                }
                catch (System.Exception ex)
                {
                    UtilityHelper.Toast("打印失败:" + ex.Message, this.Owner);
                    UtilityHelper.Log("打印失败:" + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Draws one 100×180 mm label for Packages[pageIndex - 1]. Carrier fields come from that
        /// package's MailDict and contact fields from the order. The upper layout is a stack of
        /// framed bands placed by DrawAreaMM in millimetres below drawable.Location. A second,
        /// smaller block follows, placed from a new Location. The page count is Packages.Count, not
        /// PackageCount.
        /// </summary>
        private void printBaiShiMianDanDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                var debugMode = this.pageIndex == 1;
                var fontSize = 2.6f;
                var g = e.Graphics;
                {
                    using (var pen = new Pen(Color.Black, 1))
                    {
                        using (var brush = new SolidBrush(Color.Black))
                        {
                            using (var font = new Font("宋体", fromMM(fontSize)))
                            {
                                using (var font2 = new Font("黑体", fromMM(1.8f)))
                                {
                                    using (var sfRight = new StringFormat())
                                    {
                                        sfRight.Alignment = StringAlignment.Far;
                                        sfRight.FormatFlags |= StringFormatFlags.NoWrap;
                                        if (debugMode)
                                        {
                                            UtilityHelper.Log("printBaiShiMianDanDocument_PrintPage ");
                                            UtilityHelper.Log("PageUnit:" + e.Graphics.PageUnit);
                                            UtilityHelper.Log("MarginBounds:" + e.MarginBounds.ToJson());
                                            UtilityHelper.Log("PageBounds:" + e.PageBounds.ToJson());
                                            UtilityHelper.Log("PageSettings.Bounds:" + e.PageSettings.Bounds.ToJson());
                                            UtilityHelper.Log("PageSettings.PaperSize:" + e.PageSettings.PaperSize.ToJson());
                                            UtilityHelper.Log("PageSettings.Landscape:" + e.PageSettings.Landscape.ToJson());
                                            UtilityHelper.Log("PageSettings.PrintableArea:" + e.PageSettings.PrintableArea.ToJson());
                                            UtilityHelper.Log("PageSettings.PrinterResolution:" + e.PageSettings.PrinterResolution.ToJson());
                                        }
                                        var mm_full_width = toMM(e.PageBounds.Width);
                                        var mm_full_height = toMM(e.PageBounds.Height);
                                        // mm_left is 0 and mm_top is toMM(-30) ≈ -7.94 mm, so
                                        // every band placed relative to mm_top lands about 7.94 mm
                                        // above its nominal y. mm_width is the page width minus 4
                                        // mm, and mm_middle_left is half of mm_width.
                                        var mm_left = toMM(0);
                                        var mm_top = toMM(-30);
                                        var mm_width = mm_full_width - mm_left * 2 - 4;
                                        var mm_height = mm_full_height - mm_top * 2;
                                        var mm_right = mm_full_width - mm_left;
                                        var mm_bottom = mm_full_height - mm_top;
                                        var mm_middle_left = mm_width / 2;
                                        var mm_middle_top = mm_height / 2;
                                        if (debugMode)
                                        {
                                            UtilityHelper.Log("mm_full_width:" + mm_full_width);
                                            UtilityHelper.Log("mm_full_height:" + mm_full_height);
                                            UtilityHelper.Log("mm_left:" + mm_left);
                                            UtilityHelper.Log("mm_top:" + mm_top);
                                            UtilityHelper.Log("mm_width:" + mm_width);
                                            UtilityHelper.Log("mm_height:" + mm_height);
                                            UtilityHelper.Log("mm_right:" + mm_right);
                                            UtilityHelper.Log("mm_bottom:" + mm_bottom);
                                            UtilityHelper.Log("mm_middle_top:" + (mm_top + mm_height / 2));
                                        }

                                        // Indexing by pageIndex - 1 relies on LocalPrint having
                                        // checked that the list is not empty and that every
                                        // package has a MailDict. The run stops at Packages.Count,
                                        // so the index stays in range.
                                        var package = this.Data.Packages[pageIndex - 1];
                                        var no = this.Data.No + "#" + this.pageIndex;

                                        // Reads one field from the package's MailDict. A missing
                                        // key gives an empty string, and a decimal is formatted
                                        // through DisplayAsNormal. Anything else is concatenated
                                        // with an empty string, which turns null into "".
                                        Func<string, string> mailField = (string key) =>
                                        {
                                            var result = string.Empty;
                                            if (package.MailDict.ContainsKey(key))
                                            {
                                                var value = package.MailDict[key];
                                                // The type test is made on the boxed value, so only
                                                // values stored as decimal get the number
                                                // formatting; numbers stored as other types fall to
                                                // plain concatenation.
                                                if (value is decimal) { result = ((decimal)value).DisplayAsNormal(); }
                                                else { result = value + ""; }
                                            }
                                            return result;
                                        };
                                        var drawable = new DrawableArea(g);
                                        drawable.ColumnHeight = PrintHelper.fromMM(5);
                                        drawable.font = font;
                                        drawable.brush = brush;
                                        int textPadding = 5;
                                        // Location (mm_left, mm_top) is the origin for every
                                        // DrawAreaMM call until the smaller block re-bases it.
                                        drawable.Location = new PointF(mm_left, mm_top);

                                        // Frame of the top 15 mm band. The routing text and the
                                        // sorting code are drawn into its two halves without
                                        // frames of their own.
                                        drawable.DrawAreaMM(0, 10, mm_width, 15, null, null, null, true);

                                        // 上区
                                        Font routingFont;
                                        // The font shrinks as the routing text grows, so the text
                                        // fits in half the label width. Under 6 characters it uses
                                        // fromMM(6) ≈ 22.7; 6–7 use fromMM(5) ≈ 18.9; 8–13 use
                                        // fromMM(3) ≈ 11.3; 14 or more use fromMM(2) ≈ 7.6.
                                        // Example: a 7-character value gets the fromMM(5) font.
                                        var routingText = mailField("markDestination");
                                        if (routingText.Length < 6)
                                        {
                                            // A missing routing field is an empty string of length
                                            // 0, which picks the largest font and then draws
                                            // nothing.
                                            routingFont = new Font("宋体", PrintHelper.fromMM(6), FontStyle.Bold);
                                        }
                                        else if (routingText.Length < 8)
                                        {
                                            routingFont = new Font("宋体", PrintHelper.fromMM(5), FontStyle.Bold);
                                        }
                                        else if (routingText.Length < 14)
                                        {
                                            routingFont = new Font("宋体", PrintHelper.fromMM(3), FontStyle.Bold);
                                        }
                                        else
                                        {
                                            routingFont = new Font("宋体", PrintHelper.fromMM(2), FontStyle.Bold);
                                        }
                                        // The last argument, textPadding = 5, is added on the
                                        // left and taken off both sides of the box, so the text
                                        // has a 5-unit inset.
                                        drawable.DrawAreaMM(0, 10, mm_middle_left, 15, "left-middle", routingText, routingFont, false, textPadding);
                                        // Right half of the same band: right-aligned, with a fixed
                                        // large font and no padding.
                                        drawable.DrawAreaMM(mm_middle_left, 10, mm_middle_left, 15, "right-middle", mailField("sortingCode"), new Font("宋体", PrintHelper.fromMM(6), FontStyle.Bold), false);
                                        // 10 mm band under the routing band, holding the package
                                        // code, with its own frame.
                                        drawable.DrawAreaMM(0, 25, mm_width, 10, "left-middle", mailField("pkgCode"), new Font("宋体", PrintHelper.fromMM(4), FontStyle.Bold), true, textPadding);

                                        // 收件区
                                        drawable.DrawAreaMM(0, 35, 5, 20, "center-middle", "收件", new Font("宋体", PrintHelper.fromMM(2), FontStyle.Regular), true);
                                        // The recipient band is split into a 5 mm caption cell and
                                        // the rest. The frame and the text are separate calls.
                                        drawable.DrawAreaMM(5, 35, mm_width - 5, 20, null, null, null, true);
                                        var phone = "";
                                        // Both numbers are shown only when the plain mobile number
                                        // and the landline are both non-empty. Otherwise the
                                        // single ContactMobile value is used.
                                        if (!string.IsNullOrEmpty(this.Data.ContactMobilePlain) && !string.IsNullOrEmpty(this.Data.ContactPhone)) { phone = this.Data.ContactMobilePlain + " / " + this.Data.ContactPhone; }
                                        else { phone = this.Data.ContactMobile; }
                                        // Name, phone and address go on separate lines. The
                                        // address can wrap inside the padded box, because this
                                        // format has no NoWrap flag.
                                        drawable.DrawAreaMM(5, 35, mm_width - 5, 20, "left-middle", 
                                            string.Format("收件: {0}\n电话: {1}\n地址: {2}\n", this.Data.ContactPerson, phone, this.Data.ReceiveFullAddress), 
                                            new Font("宋体", PrintHelper.fromMM(3), FontStyle.Regular), false, textPadding);

                                        // 寄件区
                                        drawable.DrawAreaMM(0, 55, 5, 12, "center-middle", "寄件", new Font("宋体", PrintHelper.fromMM(2), FontStyle.Regular), true);
                                        // Sender band, 12 mm tall, directly under the 20 mm
                                        // recipient band (35 + 20 = 55).
                                        drawable.DrawAreaMM(5, 55, mm_width - 5, 12, null, null, null, true);
                                        // A smaller 2.4 mm font than the recipient text, so the
                                        // sender's name, phone and address fit in the shorter
                                        // band.
                                        drawable.DrawAreaMM(5, 55, mm_width - 5, 12, "left-middle",
                                            string.Format("{0} 电话: {1}\n地址: {2}\n", this.Data.SendPerson, this.Data.SendMobile, this.Data.SendFullAddress),
                                            new Font("宋体", PrintHelper.fromMM(2.4f), FontStyle.Regular), false, textPadding);

                                        // 取件码
                                        drawable.DrawAreaMM(0, 67, mm_width, 23, null, null, null, true);
                                        // The barcode encodes the carrier's MailNo. It is
                                        // requested at 4 pixels per millimetre (260×72) and scaled
                                        // by DrawImage to 65×18 mm, centred across the band.
                                        // bandHeight and barHeight are ints, so (23 - 18) / 2 is
                                        // 2, not 2.5: the bar starts 2 mm below the band top, at y
                                        // = 69 mm plus Location.Y.
                                        var bandHeight = 23;
                                        var barWidth = 65;
                                        var barHeight = 18;
                                        using (Image image = Barcode.DoEncode(TYPE.CODE128, package.MailNo, true, barWidth * 4, barHeight * 4))
                                        {
                                            // Positions here are computed by hand instead of
                                            // through DrawAreaMM, so Location is added explicitly
                                            // to keep the image inside the frame drawn above.
                                            g.DrawImage(image, fromMM((mm_width - barWidth) / 2 + drawable.Location.X), fromMM((bandHeight - barHeight) / 2 + 67 + drawable.Location.Y), fromMM(barWidth), fromMM(barHeight));
                                        }
                                        // 快件送达
                                        drawable.DrawAreaMM(0, 90, (mm_width - 20) / 2, 20, null, null, null, true);
                                        // Left cell of the bottom row. The two text cells share
                                        // mm_width - 20 equally, and the last 20 mm holds the QR
                                        // code.
                                        drawable.DrawAreaMM(0, 90, (mm_width - 20) / 2, 20, "left-middle",
                                            "快件送达收件人地址，经收件人或收件人（寄件人）允许的代理人签字，视为送达，您的签字代表您已经收此包裹，并已确认商品信息无误、包装完好、没有划痕、破损等表面质量问题。",
                                            new Font("宋体", PrintHelper.fromMM(1.61f), FontStyle.Regular), false, textPadding);
                                        // The right cell starts where the left one ends, at
                                        // (mm_width - 20) / 2.
                                        drawable.DrawAreaMM((mm_width - 20) / 2, 90, (mm_width - 20) / 2, 20, null, null, null, true);
                                        drawable.DrawAreaMM((mm_width - 20) / 2, 90, (mm_width - 20) / 2, 20, "left-middle",
                                            "签收人:\n\n时间:", new Font("宋体", PrintHelper.fromMM(2.4f), FontStyle.Regular), false, textPadding);
                                        // 二维码
                                        drawable.DrawAreaMM(mm_width - 20, 90, 20, 20, null, null, null, true);
                                        // The QR code encodes the order code with "#n", not
                                        // MailNo. The 19 mm image sits 0.4 mm inside the 20 mm
                                        // frame.
                                        using (Image image = QrCodeImage(no))
                                        {
                                            // Built from mm_left and mm_top directly, which equal
                                            // drawable.Location here, so the image matches the
                                            // frame.
                                            g.DrawImage(image, fromMM(mm_left + mm_width - 20 + 0.4f), fromMM(mm_top + 90 + 0.4f), fromMM(19), fromMM(19));
                                        }

                                        // 百世小区
                                        drawable.Location = new PointF(mm_left, 108);
                                        {
                                            // Second block. The Location set above is (mm_left,
                                            // 108) in absolute millimetres, not relative to
                                            // mm_top, so its bands start 108 mm down the page plus
                                            // each band's own y.
                                            var smallBandHeight = 20;
                                            var smallBarWidth = 60;
                                            var smallBarHeight = 14;
                                            // MailNo barcode, right-aligned. x = mm_right - 60 - 2
                                            // + Location.X, so it ends 2 mm inside mm_right. y =
                                            // (20 - 14) / 2 - 2 = 1 mm below the block origin,
                                            // which is 109 mm.
                                            using (Image image = Barcode.DoEncode(TYPE.CODE128, package.MailNo, true, smallBarWidth * 4, smallBarHeight * 4))
                                            {
                                                g.DrawImage(image, fromMM(mm_right - smallBarWidth + drawable.Location.X - 2), fromMM((smallBandHeight - smallBarHeight) / 2 - 2 + drawable.Location.Y), fromMM(smallBarWidth), fromMM(smallBarHeight));
                                            }
                                            // 第一区
                                            {
                                                // Repeats the recipient and sender bands at reduced
                                                // heights. This copy shows ContactMobile only,
                                                // without the combined phone text of the upper band.
                                                drawable.DrawAreaMM(0, 15, 5, 15, "center-middle", "收件", new Font("宋体", PrintHelper.fromMM(2), FontStyle.Regular), true);
                                                drawable.DrawAreaMM(5, 15, mm_width - 5, 15, null, null, null, true);
                                                drawable.DrawAreaMM(5, 15, mm_width - 5, 15, "left-middle",
                                                    string.Format("收件: {0}\n电话: {1}\n地址: {2}\n", this.Data.ContactPerson, this.Data.ContactMobile, this.Data.ReceiveFullAddress),
                                                    new Font("宋体", PrintHelper.fromMM(2.6f), FontStyle.Regular), false, textPadding);
                                            }
                                            // 第二区
                                            drawable.DrawAreaMM(0, 30, 5, 15, "center-middle", "寄件", new Font("宋体", PrintHelper.fromMM(2), FontStyle.Regular), true);
                                            drawable.DrawAreaMM(5, 30, mm_width - 5, 15, null, null, null, true);
                                            drawable.DrawAreaMM(5, 30, mm_width - 5, 15, "left-middle",
                                                string.Format("{0} 电话: {1}\n地址: {2}\n", this.Data.SendPerson, this.Data.SendMobile, this.Data.SendFullAddress),
                                                new Font("宋体", PrintHelper.fromMM(2.4f), FontStyle.Regular), false, textPadding);
                                            // 取件码
                                            drawable.DrawAreaMM(0, 45, mm_width, 23, null, null, null, true);
                                            // This lower barcode encodes the order code with "#n"
                                            // rather than MailNo, so the label carries both codes.
                                            // (23 - 18) / 2 again gives 2 by integer division.
                                            var codeBandHeight = 23;
                                            var codeBarWidth = 65;
                                            var codeBarHeight = 18;
                                            using (Image image = Barcode.DoEncode(TYPE.CODE128, no, true, codeBarWidth * 4, codeBarHeight * 4))
                                            {
                                                // The y offset 45 is the band's own y, added by hand
                                                // because the image is drawn outside DrawAreaMM.
                                                g.DrawImage(image, fromMM((mm_width - codeBarWidth) / 2 + drawable.Location.X), fromMM(((codeBandHeight - codeBarHeight) / 2) + 45 + drawable.Location.Y), fromMM(codeBarWidth), fromMM(codeBarHeight));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Ends after Packages.Count pages and resets the cursor. It counts the package
                // list, which LocalPrint has checked, rather than PackageCount.
                if (pageIndex == this.Data.Packages.Count)
                {
                    e.HasMorePages = false;
                    pageIndex = 1;
                }
                else
                {
                    pageIndex += 1;
                    e.HasMorePages = true;
                }
            }
            catch (Exception ex)
            {
                UtilityHelper.Toast("打印作业失败:" + ex.Message, this.Owner);
                UtilityHelper.Log("打印作业失败:" + ex.ToString());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same flow as printBaiShiMianDan, with the ShenTong printer name and page handler. The
        /// 100×180 mm page and the preview size are the same.
        /// </summary>
        private async Task printShenTongMianDan(bool showPreviewDialog)
        {
            await Task.FromResult(0);
            var printDocument = new PrintDocument();
            printDocument.DocumentName = "面单" + this.Data.No;
            printDocument.DefaultPageSettings.PaperSize = new PaperSize("申通面单100x180mm", (int)PrintHelper.fromMM(100), (int)PrintHelper.fromMM(180));
            printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            printDocument.PrinterSettings.PrinterName = this.settingInfo.ShenTongPrinterName;
            printDocument.PrintPage += new PrintPageEventHandler(this.printShenTongMianDanDocument_PrintPage);
            var success = true;
            if (showPreviewDialog)
            {
                var ppd = new PrintPreviewDialog();
                ppd.Document = printDocument;
                ppd.ShowIcon = false;
                ppd.StartPosition = FormStartPosition.CenterParent;
                ppd.Width = 500;
                ppd.Height = 700;
                var panel = new BaseControls.BasePanel();
                panel.Dock = DockStyle.Bottom;
                panel.Height = 80;
                panel.BackColor = Color.White;
                ppd.Controls.Add(panel);
                // Over the preview, which Mono lays out over the whole dialog.
                panel.BringToFront();
                var button = new BaseControls.RoundButton();
                button.Text = "打印";
                button.Size = new Size(133, 45);
                button.BackColor = Color.FromArgb(0x16, 0x9b, 0xd5);
                button.Font = new Font("微软雅黑", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                button.ForeColor = System.Drawing.Color.White;
                button.Location = new Point((ppd.Width - button.Width) / 2, (panel.Height - button.Height) / 2);
                button.Margin = new System.Windows.Forms.Padding(0);
                button.xBorderColor = Color.FromArgb(0, 0, 0, 0);
                button.xMouseDownBackColor = Color.FromArgb(0x10, 0x7a, 0xa8);
                button.xMouseOverBackColor = Color.FromArgb(0x12, 0x8B, 0xBF);
                panel.Controls.Add(button);
                ppd.ClientSizeChanged += (s, e) =>
                {
                    button.Location = new Point((panel.Width - button.Width) / 2, (panel.Height - button.Height) / 2);
                };
                button.Click += (s, e) => { ppd.DialogResult = DialogResult.OK; ppd.Close(); };
                // Mono's preview leaves its own print controller on the document; the print needs its own back.
                var printController = printDocument.PrintController;
                if (DialogResult.OK != ppd.ShowDialog(this.Owner))
                {
                    success = false;
                }
                printDocument.PrintController = printController;
            }
            if (success)
            {
                try
                {
                    this.pageIndex = 1;
                    printDocument.Print();
                }
                catch (System.Exception ex)
                {
                    UtilityHelper.Toast("打印失败:" + ex.Message, this.Owner);
                    UtilityHelper.Log("打印失败:" + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Draws one ShenTong label per package and follows the BaiShi handler band for band. The
        /// differences are its own MailDict keys ("bigchar" and "packageName"), larger routing
        /// fonts, and a 2 mm by 9 mm shift of the whole layout through left and top. Its recipient
        /// and sender lines also have no field captions.
        /// </summary>
        private void printShenTongMianDanDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                var debugMode = this.pageIndex == 1;
                var fontSize = 2.6f;
                var g = e.Graphics;
                {
                    using (var pen = new Pen(Color.Black, 1))
                    {
                        using (var brush = new SolidBrush(Color.Black))
                        {
                            using (var font = new Font("宋体", fromMM(fontSize)))
                            {
                                using (var font2 = new Font("黑体", fromMM(1.8f)))
                                {
                                    using (var sfRight = new StringFormat())
                                    {
                                        sfRight.Alignment = StringAlignment.Far;
                                        sfRight.FormatFlags |= StringFormatFlags.NoWrap;
                                        if (debugMode)
                                        {
                                            UtilityHelper.Log("printShenTongMianDanDocument_PrintPage ");
                                            UtilityHelper.Log("PageUnit:" + e.Graphics.PageUnit);
                                            UtilityHelper.Log("MarginBounds:" + e.MarginBounds.ToJson());
                                            UtilityHelper.Log("PageBounds:" + e.PageBounds.ToJson());
                                            UtilityHelper.Log("PageSettings.Bounds:" + e.PageSettings.Bounds.ToJson());
                                            UtilityHelper.Log("PageSettings.PaperSize:" + e.PageSettings.PaperSize.ToJson());
                                            UtilityHelper.Log("PageSettings.Landscape:" + e.PageSettings.Landscape.ToJson());
                                            UtilityHelper.Log("PageSettings.PrintableArea:" + e.PageSettings.PrintableArea.ToJson());
                                            UtilityHelper.Log("PageSettings.PrinterResolution:" + e.PageSettings.PrinterResolution.ToJson());
                                        }
                                        var mm_full_width = toMM(e.PageBounds.Width);
                                        var mm_full_height = toMM(e.PageBounds.Height);
                                        var mm_left = toMM(0);
                                        var mm_top = toMM(-30);
                                        var mm_width = mm_full_width - mm_left * 2 - 4;
                                        var mm_height = mm_full_height - mm_top * 2;
                                        var mm_right = mm_full_width - mm_left;
                                        var mm_bottom = mm_full_height - mm_top;
                                        var mm_middle_left = mm_width / 2;
                                        var mm_middle_top = mm_height / 2;
                                        if (debugMode)
                                        {
                                            UtilityHelper.Log("mm_full_width:" + mm_full_width);
                                            UtilityHelper.Log("mm_full_height:" + mm_full_height);
                                            UtilityHelper.Log("mm_left:" + mm_left);
                                            UtilityHelper.Log("mm_top:" + mm_top);
                                            UtilityHelper.Log("mm_width:" + mm_width);
                                            UtilityHelper.Log("mm_height:" + mm_height);
                                            UtilityHelper.Log("mm_right:" + mm_right);
                                            UtilityHelper.Log("mm_bottom:" + mm_bottom);
                                            UtilityHelper.Log("mm_middle_top:" + (mm_top + mm_height / 2));
                                        }

                                        // Same indexing contract as the BaiShi handler: LocalPrint
                                        // has already ensured the packages and their MailDict
                                        // exist.
                                        var package = this.Data.Packages[pageIndex - 1];
                                        var no = this.Data.No + "#" + this.pageIndex;

                                        Func<string, string> mailField = (string key) =>
                                        {
                                            var result = string.Empty;
                                            if (package.MailDict.ContainsKey(key))
                                            {
                                                var value = package.MailDict[key];
                                                if (value is decimal) { result = ((decimal)value).DisplayAsNormal(); }
                                                else { result = value + ""; }
                                            }
                                            return result;
                                        };
                                        var drawable = new DrawableArea(g);
                                        drawable.ColumnHeight = PrintHelper.fromMM(5);
                                        drawable.font = font;
                                        drawable.brush = brush;
                                        // left and top shift every band. They go into Location,
                                        // and are added by hand to positions that bypass
                                        // DrawAreaMM, such as the QR code image. Example: Location
                                        // = (0 + 2, -7.94 + 9) = (2, 1.06) mm.
                                        int left = 2;
                                        int top = 9;
                                        int textPadding = 5;
                                        drawable.Location = new PointF(mm_left + left, mm_top + top);

                                        drawable.DrawAreaMM(0, 10, mm_width, 15, null, null, null, true);

                                        // 上区
                                        Font routingFont;
                                        // The routing text fills the whole band width here. The
                                        // length thresholds match the BaiShi label, but each size
                                        // is larger: fromMM(8) ≈ 30.2 under 6 characters, then 7,
                                        // 5 and 3 mm.
                                        var routingText = mailField("bigchar");
                                        if (routingText.Length < 6)
                                        {
                                            routingFont = new Font("宋体", PrintHelper.fromMM(8), FontStyle.Bold);
                                        }
                                        else if (routingText.Length < 8)
                                        {
                                            routingFont = new Font("宋体", PrintHelper.fromMM(7), FontStyle.Bold);
                                        }
                                        else if (routingText.Length < 14)
                                        {
                                            routingFont = new Font("宋体", PrintHelper.fromMM(5), FontStyle.Bold);
                                        }
                                        else
                                        {
                                            routingFont = new Font("宋体", PrintHelper.fromMM(3), FontStyle.Bold);
                                        }
                                        drawable.DrawAreaMM(0, 10, mm_width, 15, "left-middle", routingText, routingFont, false, textPadding);
                                        // Package name band, 10 mm tall, under the routing band.
                                        drawable.DrawAreaMM(0, 25, mm_width, 10, "left-middle", mailField("packageName"), new Font("宋体", PrintHelper.fromMM(4), FontStyle.Bold), true, textPadding);
                                        drawable.DrawAreaMM(0, 25, mm_width, 10, null, null, null, true);

                                        // 收件区
                                        drawable.DrawAreaMM(0, 35, 5, 20, "center-middle", "收件", new Font("宋体", PrintHelper.fromMM(2), FontStyle.Regular), true);
                                        drawable.DrawAreaMM(5, 35, mm_width - 5, 20, null, null, null, true);
                                        var phone = "";
                                        if (!string.IsNullOrEmpty(this.Data.ContactMobilePlain) && !string.IsNullOrEmpty(this.Data.ContactPhone)) { phone = this.Data.ContactMobilePlain + " / " + this.Data.ContactPhone; }
                                        else { phone = this.Data.ContactMobile; }
                                        // Name and phone share the first line and the address
                                        // takes the next; the trailing newline matches the other
                                        // text blocks.
                                        drawable.DrawAreaMM(5, 35, mm_width - 5, 20, "left-middle",
                                            string.Format("{0} {1}\n{2}\n", this.Data.ContactPerson, phone, this.Data.ReceiveFullAddress),
                                            new Font("宋体", PrintHelper.fromMM(3), FontStyle.Regular), false, textPadding);

                                        // 寄件区
                                        drawable.DrawAreaMM(0, 55, 5, 12, "center-middle", "寄件", new Font("宋体", PrintHelper.fromMM(2), FontStyle.Regular), true);
                                        drawable.DrawAreaMM(5, 55, mm_width - 5, 12, null, null, null, true);
                                        drawable.DrawAreaMM(5, 55, mm_width - 5, 12, "left-middle",
                                            string.Format("{0} {1}\n{2}\n", this.Data.SendPerson, this.Data.SendMobile, this.Data.SendFullAddress),
                                            new Font("宋体", PrintHelper.fromMM(2.4f), FontStyle.Regular), false, textPadding);

                                        // 取件码
                                        drawable.DrawAreaMM(0, 67, mm_width, 23, null, null, null, true);
                                        var bandHeight = 23;
                                        var barWidth = 65;
                                        var barHeight = 18;
                                        // MailNo barcode at the same 4 pixels per millimetre as on
                                        // the BaiShi label, with the same integer 2 mm top offset.
                                        using (Image image = Barcode.DoEncode(TYPE.CODE128, package.MailNo, true, barWidth * 4, barHeight * 4))
                                        {
                                            // Location.X already contains the 2 mm left shift, so
                                            // the bar is centred on the shifted band.
                                            g.DrawImage(image, fromMM((mm_width - barWidth) / 2 + drawable.Location.X), fromMM((bandHeight - barHeight) / 2 + 67 + drawable.Location.Y), fromMM(barWidth), fromMM(barHeight));
                                        }
                                        // 快件送达
                                        drawable.DrawAreaMM(0, 90, (mm_width - 20) / 2, 20, null, null, null, true);
                                        drawable.DrawAreaMM(0, 90, (mm_width - 20) / 2, 20, "left-middle",
                                            "快件送达收件人地址，经收件人或收件人（寄件人）允许的代理人签字，视为送达，您的签字代表您已经收此包裹，并已确认商品信息无误、包装完好、没有划痕、破损等表面质量问题。",
                                            new Font("宋体", PrintHelper.fromMM(1.61f), FontStyle.Regular), false, textPadding);
                                        drawable.DrawAreaMM((mm_width - 20) / 2, 90, (mm_width - 20) / 2, 20, null, null, null, true);
                                        // Drawn at y = 91, 1 mm below its frame at 90. It holds
                                        // fixed content text above the signature lines, in a 2.2
                                        // mm font so that five lines fit in 20 mm.
                                        drawable.DrawAreaMM((mm_width - 20) / 2, 91, (mm_width - 20) / 2, 20, "left-middle",
                                            "内件商品: 化妆品\n\n签收人:\n\n时间:", new Font("宋体", PrintHelper.fromMM(2.2f), FontStyle.Regular), false, textPadding);
                                        // 二维码
                                        drawable.DrawAreaMM(mm_width - 20, 90, 20, 20, null, null, null, true);
                                        using (Image image = QrCodeImage(no))
                                        {
                                            // Image positions bypass DrawAreaMM, so left and top
                                            // are added explicitly to stay aligned with the frame
                                            // drawn at Location.
                                            g.DrawImage(image, fromMM(mm_left + mm_width - 20 + 0.4f + left), fromMM(mm_top + 90 + 0.4f + top), fromMM(19), fromMM(19));
                                        }

                                        // 小区
                                        drawable.Location = new PointF(mm_left + left, mm_top + top + 116);
                                        {
                                            // The second block starts 116 mm below the shifted
                                            // origin: Location.Y = mm_top + 9 + 116 ≈ 117.06 mm.
                                            var smallBandHeight = 20;
                                            var smallBarWidth = 60;
                                            var smallBarHeight = 14;
                                            // Same right-aligned MailNo barcode as on the BaiShi
                                            // label: 60×14 mm, ending 2 mm inside mm_right.
                                            using (Image image = Barcode.DoEncode(TYPE.CODE128, package.MailNo, true, smallBarWidth * 4, smallBarHeight * 4))
                                            {
                                                g.DrawImage(image, fromMM(mm_right - smallBarWidth + drawable.Location.X - 2), fromMM((smallBandHeight - smallBarHeight) / 2 - 2 + drawable.Location.Y), fromMM(smallBarWidth), fromMM(smallBarHeight));
                                            }
                                            // 第一区
                                            {
                                                // The bands are packed tighter than in the BaiShi
                                                // copy: recipient from 15 to 29 mm, sender from 29
                                                // to 41 mm, and code from 41 to 64 mm.
                                                drawable.DrawAreaMM(0, 15, 5, 14, "center-middle", "收件", new Font("宋体", PrintHelper.fromMM(2), FontStyle.Regular), true);
                                                drawable.DrawAreaMM(5, 15, mm_width - 5, 14, null, null, null, true);
                                                drawable.DrawAreaMM(5, 15, mm_width - 5, 14, "left-middle",
                                                    string.Format("{0} {1}\n{2}\n", this.Data.ContactPerson, this.Data.ContactMobile, this.Data.ReceiveFullAddress),
                                                    new Font("宋体", PrintHelper.fromMM(2.6f), FontStyle.Regular), false, textPadding);
                                            }
                                            // 第二区
                                            drawable.DrawAreaMM(0, 29, 5, 12, "center-middle", "寄件", new Font("宋体", PrintHelper.fromMM(2), FontStyle.Regular), true);
                                            drawable.DrawAreaMM(5, 29, mm_width - 5, 12, null, null, null, true);
                                            drawable.DrawAreaMM(5, 29, mm_width - 5, 12, "left-middle",
                                                string.Format("{0} {1}\n{2}\n", this.Data.SendPerson, this.Data.SendMobile, this.Data.SendFullAddress),
                                                new Font("宋体", PrintHelper.fromMM(2.4f), FontStyle.Regular), false, textPadding);
                                            // 取件码
                                            drawable.DrawAreaMM(0, 41, mm_width, 23, null, null, null, true);
                                            // Encodes the order code with "#n". The vertical
                                            // offset is again the integer 2 from (23 - 18) / 2.
                                            var codeBandHeight = 23;
                                            var codeBarWidth = 65;
                                            var codeBarHeight = 18;
                                            using (Image image = Barcode.DoEncode(TYPE.CODE128, no, true, codeBarWidth * 4, codeBarHeight * 4))
                                            {
                                                g.DrawImage(image, fromMM((mm_width - codeBarWidth) / 2 + drawable.Location.X), fromMM(((codeBandHeight - codeBarHeight) / 2) + 41 + drawable.Location.Y), fromMM(codeBarWidth), fromMM(codeBarHeight));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Same end-of-run rule as the BaiShi handler: stop after Packages.Count pages and
                // reset the cursor.
                if (pageIndex == this.Data.Packages.Count)
                {
                    e.HasMorePages = false;
                    pageIndex = 1;
                }
                else
                {
                    pageIndex += 1;
                    e.HasMorePages = true;
                }
            }
            catch (Exception ex)
            {
                UtilityHelper.Toast("打印作业失败:" + ex.Message, this.Owner);
                UtilityHelper.Log("打印作业失败:" + ex.ToString());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Builds the item list document and prints it, with the same preview and error handling as
        /// the label methods. The page handler is chosen by tenant: TenantId 1 gets the 15-row
        /// layout, and every other tenant gets the 10-row one.
        /// </summary>
        private async Task printQingDan(bool showPreviewDialog)
        {
            await Task.FromResult(0);
            var printDocument = new PrintDocument();
            printDocument.DocumentName = "清单" + this.Data.No;
            // Given directly in hundredths of an inch rather than through fromMM: 945 × 551 is
            // about 240 × 139.95 mm. RawKind is set on the size as well.
            printDocument.DefaultPageSettings.PaperSize = new PaperSize("创智清单240x140mm ", 945, 551) { RawKind = 175 };
            printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            printDocument.PrinterSettings.PrinterName = this.settingInfo.QingDanPrinterName;
            // The handler is chosen once, when the document is built, so the preview and the print
            // always use the same layout.
            if (this.Data.TenantId == 1)
            {
                printDocument.PrintPage += new PrintPageEventHandler(this.printQingDanDocument_PrintPage_Tenant1);
            }
            else
            {
                printDocument.PrintPage += new PrintPageEventHandler(this.printQingDanDocument_PrintPage);
            }
            var success = true;
            if (showPreviewDialog)
            {
                // isPreview stays true if the preview is cancelled, because it is cleared only on
                // the print path below.
                this.isPreview = true;
                var ppd = new PrintPreviewDialog();
                ppd.Document = printDocument;
                ppd.ShowIcon = false;
                ppd.StartPosition = FormStartPosition.CenterParent;
                ppd.Width = 800;
                ppd.Height = 500;
                var panel = new BaseControls.BasePanel();
                panel.Dock = DockStyle.Bottom;
                panel.Height = 80;
                panel.BackColor = Color.White;
                ppd.Controls.Add(panel);
                // Over the preview, which Mono lays out over the whole dialog.
                panel.BringToFront();
                var button = new BaseControls.RoundButton();
                button.Text = "打印";
                button.Size = new Size(133, 45);
                button.BackColor = Color.FromArgb(0x16, 0x9b, 0xd5);
                button.Font = new Font("微软雅黑", 11, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                button.ForeColor = System.Drawing.Color.White;
                button.Location = new Point((ppd.Width - button.Width) / 2, (panel.Height - button.Height) / 2);
                button.Margin = new System.Windows.Forms.Padding(0);
                button.xBorderColor = Color.FromArgb(0, 0, 0, 0);
                button.xMouseDownBackColor = Color.FromArgb(0x10, 0x7a, 0xa8);
                button.xMouseOverBackColor = Color.FromArgb(0x12, 0x8B, 0xBF);
                panel.Controls.Add(button);
                ppd.ClientSizeChanged += (s, e) =>
                {
                    button.Location = new Point((panel.Width - button.Width) / 2, (panel.Height - button.Height) / 2);
                };
                button.Click += (s, e) => { ppd.DialogResult = DialogResult.OK; ppd.Close(); };
                // Mono's preview leaves its own print controller on the document; the print needs its own back.
                var printController = printDocument.PrintController;
                if (DialogResult.OK != ppd.ShowDialog(this.Owner))
                {
                    success = false;
                }
                printDocument.PrintController = printController;
            }
            if (success)
            {
                try
                {
                    this.isPreview = false;
                    this.pageIndex = 1;
                    printDocument.Print();
                }
                catch (System.Exception ex)
                {
                    UtilityHelper.Toast("打印失败:" + ex.Message, this.Owner);
                    UtilityHelper.Log("打印失败:" + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Draws one page of the generic item list: this page's 10 items in a table, the order
        /// header above it, and totals, remark and footer below it. The page count comes from
        /// PrintItems and does not depend on packages. Every page repeats the header and the
        /// order-wide totals.
        /// </summary>
        private void printQingDanDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                const int rowsPerPage = 10;
                // Example: 23 items give ceil(2.3) = 3 pages, and page 3 shows items 21–23. With
                // no items pageCount is 0. One page still prints, showing 共0页, and the >= test
                // below ends the run.
                var pageCount = (int)Math.Ceiling(this.Data.PrintItems.Count / (double)rowsPerPage);
                var debugMode = this.pageIndex == 1;
                var fontSize = 2.4f;
                var g = e.Graphics;
                {
                    using (var pen = new Pen(Color.Black, 1))
                    {
                        using (var brush = new SolidBrush(Color.Black))
                        {
                            using (var font = new Font("宋体", fromMM(fontSize)))
                            {
                                using (var sfLeft = new StringFormat())
                                using (var sfCenter = new StringFormat())
                                using (var sfRight = new StringFormat())
                                {
                                    sfLeft.Alignment = StringAlignment.Near;
                                    sfCenter.Alignment = StringAlignment.Center;
                                    sfRight.Alignment = StringAlignment.Far;
                                    sfRight.FormatFlags = StringFormatFlags.NoWrap;
                                    if (debugMode)
                                    {
                                        UtilityHelper.Log("printQingDanDocument_PrintPage ");
                                        UtilityHelper.Log("PageUnit:" + e.Graphics.PageUnit);
                                        UtilityHelper.Log("MarginBounds:" + e.MarginBounds.ToJson());
                                        UtilityHelper.Log("PageBounds:" + e.PageBounds.ToJson());
                                        UtilityHelper.Log("PageSettings.Bounds:" + e.PageSettings.Bounds.ToJson());
                                        UtilityHelper.Log("PageSettings.PaperSize:" + e.PageSettings.PaperSize.ToJson());
                                        UtilityHelper.Log("PageSettings.Landscape:" + e.PageSettings.Landscape.ToJson());
                                        UtilityHelper.Log("PageSettings.PrintableArea:" + e.PageSettings.PrintableArea.ToJson());
                                        UtilityHelper.Log("PageSettings.PrinterResolution:" + e.PageSettings.PrinterResolution.ToJson());
                                    }
                                    var mm_full_width = toMM(e.PageBounds.Width);
                                    var mm_full_height = toMM(e.PageBounds.Height);
                                    var mm_left = toMM(4);
                                    var mm_top = toMM(6);
                                    var mm_width = mm_full_width - mm_left * 2;
                                    var mm_height = mm_full_height - mm_top * 2;
                                    var mm_right = mm_full_width - mm_left;
                                    var mm_bottom = mm_full_height - mm_top;
                                    var mm_middle_left = mm_left + mm_width / 2;
                                    var mm_middle_top = mm_top + mm_height / 2;
                                    if (debugMode)
                                    {
                                        UtilityHelper.Log("mm_full_width:" + mm_full_width);
                                        UtilityHelper.Log("mm_full_height:" + mm_full_height);
                                        UtilityHelper.Log("mm_left:" + mm_left);
                                        UtilityHelper.Log("mm_top:" + mm_top);
                                        UtilityHelper.Log("mm_width:" + mm_width);
                                        UtilityHelper.Log("mm_height:" + mm_height);
                                        UtilityHelper.Log("mm_right:" + mm_right);
                                        UtilityHelper.Log("mm_bottom:" + mm_bottom);
                                        UtilityHelper.Log("mm_middle_top:" + (mm_top + mm_height / 2));
                                    }
                                    // The price columns and money totals are printed whenever the
                                    // order's template is anything other than AllFields, including
                                    // when it is not set.
                                    var printPrices = this.Data.PrintTemplate != (int)PrintTemplate.AllFields;
                                    // Turns the debug frames of the table and header boxes on or
                                    // off together; it is set separately from the page-1 logging
                                    // flag.
                                    var debug = false;
                                    {
                                        // 本页面内容
                                        var drawable = new DrawableTable(g);
                                        drawable.ColumnHeight = PrintHelper.fromMM(5);
                                        // The table top is 45 mm down, and x starts at 0. Columns
                                        // follow in call order: number 26, name 61, spec 33,
                                        // quantity 14 and unit 11 mm. When prices are shown, price
                                        // 19, amount 20 and deal amount 20 mm follow, for 145 or
                                        // 204 mm in all.
                                        drawable.Location = new PointF(PrintHelper.fromMM(0), PrintHelper.fromMM(45));
                                        drawable.font = font;
                                        drawable.brush = brush;
                                        drawable.DebugMode = debug;
                                        // Skip and Take pick this page's rows: page 2 skips 10 and
                                        // takes up to 10. The query is deferred and runs again for
                                        // each DrawColumn, which gives the same rows each time
                                        // because PrintItems does not change during the page.
                                        var pageItems = this.Data.PrintItems.Skip((pageIndex - 1) * rowsPerPage).Take(rowsPerPage);
                                        // Every column gets the same pageItems, so row n in each
                                        // column belongs to the same item.
                                        drawable.DrawColumn(PrintHelper.fromMM(26), "center", pageItems.Select(a => a.ProductNo));
                                        drawable.DrawColumn(PrintHelper.fromMM(61), "left", pageItems.Select(a => a.ProductName));
                                        drawable.DrawColumn(PrintHelper.fromMM(33), "center", pageItems.Select(a => a.ProductSpecText));
                                        drawable.DrawColumn(PrintHelper.fromMM(14), "center", pageItems.Select(a => a.Quantity.DisplayAsNormal()));
                                        drawable.DrawColumn(PrintHelper.fromMM(11), "center", pageItems.Select(a => a.ProductUnitText));
                                        if (printPrices)
                                        {
                                            drawable.DrawColumn(PrintHelper.fromMM(19), "center", pageItems.Select(a => a.SalePrice.DisplayAsMoney()));
                                            // The amount column is SalePrice × Quantity, and the
                                            // next column is DealPrice × Quantity. Only deal
                                            // amounts feed the totals below.
                                            drawable.DrawColumn(PrintHelper.fromMM(20), "center", pageItems.Select(a => (a.SalePrice * a.Quantity).DisplayAsMoney()));
                                            drawable.DrawColumn(PrintHelper.fromMM(20), "center", pageItems.Select(a => (a.DealPrice * a.Quantity).DisplayAsMoney()));
                                        }
                                        // 上区
                                        var area = new DrawableArea(g);
                                        // Header boxes are placed by DrawArea at absolute page
                                        // positions, since its padding is 0 here. Each pair of
                                        // rows sits at y = 16 mm and 16 mm + ColumnHeight (5 mm).
                                        area.ColumnHeight = PrintHelper.fromMM(5);
                                        area.Location = new PointF(PrintHelper.fromMM(0), PrintHelper.fromMM(5));
                                        area.font = font;
                                        area.brush = brush;
                                        area.DebugMode = debug;
                                        // Order number at 170 mm across and 3 mm down, top right.
                                        area.DrawArea(PrintHelper.fromMM(170), PrintHelper.fromMM(3), PrintHelper.fromMM(40), "left", this.Data.No);
                                        // GetExtendedValue looks up named extra fields of the
                                        // order by their Chinese keys. Each pair of calls fills
                                        // the upper and lower row of one header column.
                                        area.DrawArea(PrintHelper.fromMM(15), PrintHelper.fromMM(16) + 0, PrintHelper.fromMM(25), "left", this.Data.GetExtendedValue("业务部门"));
                                        area.DrawArea(PrintHelper.fromMM(15), PrintHelper.fromMM(16) + area.ColumnHeight, PrintHelper.fromMM(25), "left", this.Data.GetExtendedValue("业务顾问"));
                                        area.DrawArea(PrintHelper.fromMM(60), PrintHelper.fromMM(16) + 0, PrintHelper.fromMM(25), "left", Data.WantDateDisplay);
                                        area.DrawArea(PrintHelper.fromMM(60), PrintHelper.fromMM(16) + area.ColumnHeight, PrintHelper.fromMM(25), "left", this.Data.GetExtendedValue("出货仓库"));
                                        if (printPrices)
                                        {
                                            area.DrawArea(PrintHelper.fromMM(105), PrintHelper.fromMM(16) + 0, PrintHelper.fromMM(25), "left", this.Data.GetExtendedValue("已付定金"));
                                            area.DrawArea(PrintHelper.fromMM(105), PrintHelper.fromMM(16) + area.ColumnHeight, PrintHelper.fromMM(25), "left", this.Data.GetExtendedValue("剩余尾款"));
                                        }
                                        // The "page n of total" counter and the payment type share
                                        // one 50 mm box.
                                        area.DrawArea(PrintHelper.fromMM(155), PrintHelper.fromMM(16) + 0, PrintHelper.fromMM(50), "left", string.Format("第{0}页  共{1}页  {2}", pageIndex, pageCount, this.Data.PayTypeDisplay));
                                        area.DrawArea(PrintHelper.fromMM(155), PrintHelper.fromMM(16) + area.ColumnHeight, PrintHelper.fromMM(50), "left", this.Data.PackageCount + "个包裹");

                                        area.DrawArea(PrintHelper.fromMM(47), PrintHelper.fromMM(28) + 0, PrintHelper.fromMM(40), "left", this.Data.GetExtendedValue("客户编码"));
                                        area.DrawArea(PrintHelper.fromMM(47), PrintHelper.fromMM(28) + area.ColumnHeight, PrintHelper.fromMM(40), "left", this.Data.ContactMobile);

                                        // The client name is centred in a 90 mm box. The address
                                        // and the contact person follow on the same two rows.
                                        area.DrawArea(PrintHelper.fromMM(90), PrintHelper.fromMM(28) + 0, PrintHelper.fromMM(90), "center", this.Data.ClientName);
                                        area.DrawArea(PrintHelper.fromMM(115), PrintHelper.fromMM(28) + area.ColumnHeight, PrintHelper.fromMM(85), "left", this.Data.ReceiveFullAddress);
                                        area.DrawArea(PrintHelper.fromMM(184), PrintHelper.fromMM(28) + 0, PrintHelper.fromMM(20), "left", this.Data.ContactPerson);


                                        // 下区
                                        if (printPrices)
                                        {
                                            decimal deliveryFee;
                                            // A missing or non-numeric freight value leaves
                                            // deliveryFee at 0, because TryParse sets its out
                                            // value to 0 on failure. Concatenating with "" first
                                            // turns a null value into an empty string.
                                            decimal.TryParse(this.Data.GetExtendedValue("运费") + "", out deliveryFee);
                                            // The grand total covers every item of the order plus
                                            // freight, not just this page, so each page prints the
                                            // same figure. Example: deal amounts of 100 and 30
                                            // with freight 10 give 140. It is written in words by
                                            // MoneyToChinese, and as a number with the freight
                                            // note.
                                            var totalAmount = this.Data.PrintItems.Sum(a => a.DealPrice * a.Quantity) + deliveryFee;
                                            area.DrawArea(PrintHelper.fromMM(25), PrintHelper.fromMM(96) + 0, PrintHelper.fromMM(100), "left", MoneyToChinese(totalAmount));
                                            var total = totalAmount.DisplayAsMoney();
                                            // The freight note is appended only for a positive
                                            // fee; the total already includes the fee.
                                            if (deliveryFee > 0) { total += " (含" + deliveryFee.DisplayAsNormal() + "元运费)"; }
                                            area.DrawArea(PrintHelper.fromMM(164), PrintHelper.fromMM(96) + 0, PrintHelper.fromMM(40), "center", total);
                                        }
                                        // Remark, service line and issuer go below the totals, and
                                        // print whether or not prices are shown.
                                        area.DrawArea(PrintHelper.fromMM(25), PrintHelper.fromMM(96) + area.ColumnHeight, PrintHelper.fromMM(170), "left", this.Data.GetExtendedValue("备注"));
                                        area.DrawArea(PrintHelper.fromMM(25), PrintHelper.fromMM(96) + area.ColumnHeight * 2, PrintHelper.fromMM(40), "left", this.Data.GetExtendedValue("服务专线"));
                                        area.DrawArea(PrintHelper.fromMM(5), PrintHelper.fromMM(114) + 0, PrintHelper.fromMM(20), "left", this.Data.GetExtendedValue("开单"));
                                    }
                                }
                            }
                        }
                    }
                }
                // pageIndex >= pageCount, rather than ==, so a count of 0 still ends after the
                // first page.
                if (pageIndex >= pageCount)
                {
                    e.HasMorePages = false;
                    pageIndex = 1;
                }
                else
                {
                    pageIndex += 1;
                    e.HasMorePages = true;
                }
            }
            catch (Exception ex)
            {
                UtilityHelper.Toast("打印作业失败:" + ex.Message, this.Owner);
                UtilityHelper.Log("打印作业失败:" + ex.ToString());
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Alternate list layout for tenant 1: 15 rows per page and a table starting at (15, 30) mm
        /// whose first column joins product number and name. A padded header holds client and
        /// contact data, and footer rows hold logistics and order data. It shares the page cursor,
        /// page-count rule and error handling of printQingDanDocument_PrintPage.
        /// </summary>
        private void printQingDanDocument_PrintPage_Tenant1(object sender, PrintPageEventArgs e)
        {
            try
            {
                const int rowsPerPage = 15;
                var pageCount = (int)Math.Ceiling(this.Data.PrintItems.Count / (double)rowsPerPage);
                var debugMode = this.pageIndex == 1;
                var fontSize = 2.4f;
                var g = e.Graphics;
                {
                    using (var pen = new Pen(Color.Black, 1))
                    {
                        using (var brush = new SolidBrush(Color.Black))
                        {
                            using (var font = new Font("宋体", fromMM(fontSize)))
                            {
                                using (var sfLeft = new StringFormat())
                                using (var sfCenter = new StringFormat())
                                using (var sfRight = new StringFormat())
                                {
                                    sfLeft.Alignment = StringAlignment.Near;
                                    sfCenter.Alignment = StringAlignment.Center;
                                    sfRight.Alignment = StringAlignment.Far;
                                    sfRight.FormatFlags = StringFormatFlags.NoWrap;
                                    if (debugMode)
                                    {
                                        UtilityHelper.Log("printQingDanDocument_PrintPage ");
                                        UtilityHelper.Log("PageUnit:" + e.Graphics.PageUnit);
                                        UtilityHelper.Log("MarginBounds:" + e.MarginBounds.ToJson());
                                        UtilityHelper.Log("PageBounds:" + e.PageBounds.ToJson());
                                        UtilityHelper.Log("PageSettings.Bounds:" + e.PageSettings.Bounds.ToJson());
                                        UtilityHelper.Log("PageSettings.PaperSize:" + e.PageSettings.PaperSize.ToJson());
                                        UtilityHelper.Log("PageSettings.Landscape:" + e.PageSettings.Landscape.ToJson());
                                        UtilityHelper.Log("PageSettings.PrintableArea:" + e.PageSettings.PrintableArea.ToJson());
                                        UtilityHelper.Log("PageSettings.PrinterResolution:" + e.PageSettings.PrinterResolution.ToJson());
                                    }
                                    var mm_full_width = toMM(e.PageBounds.Width);
                                    var mm_full_height = toMM(e.PageBounds.Height);
                                    var mm_left = toMM(4);
                                    var mm_top = toMM(6);
                                    var mm_width = mm_full_width - mm_left * 2;
                                    var mm_height = mm_full_height - mm_top * 2;
                                    var mm_right = mm_full_width - mm_left;
                                    var mm_bottom = mm_full_height - mm_top;
                                    var mm_middle_left = mm_left + mm_width / 2;
                                    var mm_middle_top = mm_top + mm_height / 2;
                                    if (debugMode)
                                    {
                                        UtilityHelper.Log("mm_full_width:" + mm_full_width);
                                        UtilityHelper.Log("mm_full_height:" + mm_full_height);
                                        UtilityHelper.Log("mm_left:" + mm_left);
                                        UtilityHelper.Log("mm_top:" + mm_top);
                                        UtilityHelper.Log("mm_width:" + mm_width);
                                        UtilityHelper.Log("mm_height:" + mm_height);
                                        UtilityHelper.Log("mm_right:" + mm_right);
                                        UtilityHelper.Log("mm_bottom:" + mm_bottom);
                                        UtilityHelper.Log("mm_middle_top:" + (mm_top + mm_height / 2));
                                    }
                                    // Same template rule as the generic list: prices and totals
                                    // appear unless the template is AllFields.
                                    var printPrices = this.Data.PrintTemplate != (int)PrintTemplate.AllFields;
                                    var debug = false;
                                    // 表格区
                                    var drawable = new DrawableTable(g);
                                    // Columns: "[number]name" 112, unit 13 and quantity 13 mm,
                                    // then amount 20, unit price 19 and deal amount 24 mm when
                                    // prices are shown. The price columns come in a different
                                    // order than in the generic layout.
                                    drawable.ColumnHeight = PrintHelper.fromMM(5);
                                    drawable.Location = new PointF(PrintHelper.fromMM(15), PrintHelper.fromMM(30));
                                    drawable.font = font;
                                    drawable.brush = brush;
                                    drawable.DebugMode = debug;
                                    // Pages of 15 rows: page 2 takes items 16–30.
                                    var pageItems = this.Data.PrintItems.Skip((pageIndex - 1) * rowsPerPage).Take(rowsPerPage);
                                    // Example: ProductNo "A1" and ProductName "Cream" give
                                    // "[A1]Cream". The column's NoWrap keeps long names on one
                                    // row.
                                    drawable.DrawColumn(PrintHelper.fromMM(112), "left", pageItems.Select(a => "[" + a.ProductNo + "]" + a.ProductName));
                                    drawable.DrawColumn(PrintHelper.fromMM(13), "center", pageItems.Select(a => a.ProductUnitText));
                                    drawable.DrawColumn(PrintHelper.fromMM(13), "center", pageItems.Select(a => a.Quantity.DisplayAsNormal()));
                                    if (printPrices)
                                    {
                                        drawable.DrawColumn(PrintHelper.fromMM(20), "center", pageItems.Select(a => (a.SalePrice * a.Quantity).DisplayAsMoney()));
                                        drawable.DrawColumn(PrintHelper.fromMM(19), "center", pageItems.Select(a => a.SalePrice.DisplayAsMoney()));
                                        drawable.DrawColumn(PrintHelper.fromMM(24), "center", pageItems.Select(a => (a.DealPrice * a.Quantity).DisplayAsMoney()));
                                    }
                                    // A subtotal for this page's rows only. Below, it is printed
                                    // next to orderTotal, which covers the whole order.
                                    var pageTotal = pageItems.Sum(a => a.DealPrice * a.Quantity);
                                    // 上区
                                    var area = new DrawableArea(g);
                                    // The padding on this area is in drawing units and is added to
                                    // every DrawArea position below. -20 and 10 move the whole
                                    // header and footer about 5.3 mm left and 2.65 mm down.
                                    area.ColumnHeight = PrintHelper.fromMM(5);
                                    area.PaddingLeft = -20;
                                    area.PaddingTop = 10;
                                    area.font = font;
                                    area.brush = brush;
                                    area.DebugMode = debug;
                                    // Page counter "n/total" at the top right.
                                    area.DrawArea(PrintHelper.fromMM(184), PrintHelper.fromMM(0), PrintHelper.fromMM(43), "center", string.Format("{0}/{1}", pageIndex, pageCount));
                                    {
                                        // Header row 1 at 9.5 mm holds customer code, client name,
                                        // contact person and phone. Row 2 at 14.5 mm holds payment
                                        // type, settlement customer and address.
                                        var y1 = PrintHelper.fromMM(9.5f);
                                        area.DrawArea(PrintHelper.fromMM(32), y1, PrintHelper.fromMM(40), "left", this.Data.GetExtendedValue("客户编码"));
                                        area.DrawArea(PrintHelper.fromMM(72), y1, PrintHelper.fromMM(80), "left", this.Data.ClientName);
                                        area.DrawArea(PrintHelper.fromMM(155), y1, PrintHelper.fromMM(40), "left", this.Data.ContactPerson);
                                        var mobile = "";
                                        // Both numbers are shown only when both are present and
                                        // the landline is not the placeholder "无". They then go on
                                        // two lines in a taller box (columnHeight 50 units ≈ 13.2
                                        // mm) starting at y = 6 mm. Otherwise a single number goes
                                        // at x = 197 mm on the y1 row.
                                        if (!string.IsNullOrEmpty(this.Data.ContactMobilePlain) && !string.IsNullOrEmpty(this.Data.ContactPhone)
                                            && this.Data.ContactPhone != "无")
                                        {
                                            // "\r\n" splits the numbers onto two lines, and
                                            // DrawArea's vertical centring keeps the pair centred
                                            // in the taller box.
                                            mobile = this.Data.ContactMobilePlain + "\r\n" + this.Data.ContactPhone;
                                            area.DrawArea(PrintHelper.fromMM(190), PrintHelper.fromMM(6), PrintHelper.fromMM(40), "left", mobile, null, 50);
                                        }
                                        else
                                        {
                                            mobile = this.Data.ContactMobile;
                                            area.DrawArea(PrintHelper.fromMM(197), y1, PrintHelper.fromMM(40), "left", mobile);
                                        }
                                        var y2 = PrintHelper.fromMM(14.5f);
                                        area.DrawArea(PrintHelper.fromMM(32), y2, PrintHelper.fromMM(40), "left", this.Data.PayTypeDisplay);
                                        area.DrawArea(PrintHelper.fromMM(72), y2, PrintHelper.fromMM(80), "left", this.Data.GetExtendedValue("结算客户"));
                                        // The address box is 30 units (about 7.9 mm) tall, so a
                                        // long address can wrap to a second line.
                                        area.DrawArea(PrintHelper.fromMM(155), y2, PrintHelper.fromMM(67), "left", this.Data.ReceiveFullAddress, null, 30);
                                        // Source remark below the table, also in a 50-unit box for
                                        // wrapped text.
                                        area.DrawArea(PrintHelper.fromMM(48), PrintHelper.fromMM(102), PrintHelper.fromMM(100), "left", this.Data.SourceRemark, null, 50);
                                    }
                                    if (printPrices)
                                    {
                                        // orderTotal sums every item in the order, while
                                        // pageTotal, drawn at 194 mm, sums only this page. Each
                                        // page shows its own subtotal next to the same order
                                        // total.
                                        var orderTotal = this.Data.PrintItems.Sum(a => a.DealPrice * a.Quantity);
                                        // The order total gets the 元 suffix. Deposit and balance
                                        // are printed straight from their extended fields, as
                                        // stored.
                                        area.DrawArea(PrintHelper.fromMM(166), PrintHelper.fromMM(101), PrintHelper.fromMM(30), "center", orderTotal.DisplayAsMoney() + "元");
                                        area.DrawArea(PrintHelper.fromMM(166), PrintHelper.fromMM(106), PrintHelper.fromMM(30), "center", this.Data.GetExtendedValue("已付定金"));
                                        area.DrawArea(PrintHelper.fromMM(166), PrintHelper.fromMM(111), PrintHelper.fromMM(30), "center", this.Data.GetExtendedValue("剩余尾款"));
                                        area.DrawArea(PrintHelper.fromMM(194), PrintHelper.fromMM(104), PrintHelper.fromMM(30), "center", pageTotal.DisplayAsMoney() + "元");
                                    }
                                    {
                                        // Footer rows at 116 and 123 mm, before the 10-unit
                                        // padding is added.
                                        var y3 = PrintHelper.fromMM(116) + 0;
                                        area.DrawArea(PrintHelper.fromMM(20), y3, PrintHelper.fromMM(50), "center", this.Data.GetExtendedValue("出货仓库"));
                                        area.DrawArea(PrintHelper.fromMM(64), y3, PrintHelper.fromMM(40), "center", this.Data.ShippingTypeDisplay);
                                        area.DrawArea(PrintHelper.fromMM(110), y3, PrintHelper.fromMM(40), "center", this.Data.SourceNo);
                                        // Counts item lines, not the sum of quantities.
                                        area.DrawArea(PrintHelper.fromMM(150), y3, PrintHelper.fromMM(40), "center", this.Data.PrintItems.Count.ToString());
                                        area.DrawArea(PrintHelper.fromMM(190), y3, PrintHelper.fromMM(40), "center", this.Data.PackageCount.ToString());
                                        var y4 = PrintHelper.fromMM(123) + 0;
                                        area.DrawArea(PrintHelper.fromMM(16), y4, PrintHelper.fromMM(50), "left", this.Data.No);
                                        area.DrawArea(PrintHelper.fromMM(64), y4, PrintHelper.fromMM(40), "center", this.Data.CreationTimeDisplay);
                                        area.DrawArea(PrintHelper.fromMM(110), y4, PrintHelper.fromMM(40), "center", this.Data.GetExtendedValue("业务部门"));
                                        area.DrawArea(PrintHelper.fromMM(150), y4, PrintHelper.fromMM(40), "center", this.Data.GetExtendedValue("业务顾问"));
                                        area.DrawArea(PrintHelper.fromMM(190), y4, PrintHelper.fromMM(40), "center", this.Data.GetExtendedValue("开单"));
                                    }
                                }
                            }
                        }
                    }
                }
                if (pageIndex >= pageCount)
                {
                    e.HasMorePages = false;
                    pageIndex = 1;
                }
                else
                {
                    pageIndex += 1;
                    e.HasMorePages = true;
                }
            }
            catch (Exception ex)
            {
                UtilityHelper.Toast("打印作业失败:" + ex.Message, this.Owner);
                UtilityHelper.Log("打印作业失败:" + ex.ToString());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Draws text in a rectangle. On a printer page Mono draws text, its position in a
        /// rectangle and its size at 100/72 of the shapes' scale, so there the text is drawn from
        /// the rectangle's corner at 72/100 of it.
        /// </summary>
        public static void DrawString(Graphics g, string text, Font font, Brush brush, RectangleF rect, StringFormat sf)
        {
            // Type.GetType("Mono.Runtime") returns null outside Mono, so on .NET the call passes
            // straight through. On Mono it also passes through whenever the clip bounds are not
            // empty. The corrected path below runs only on Mono with an empty VisibleClipBounds.
            if (Type.GetType("Mono.Runtime") == null || !(g.VisibleClipBounds.IsEmpty))
            {
                g.DrawString(text, font, brush, rect, sf);
                return;
            }
            // The state is saved so it can be restored. Without Restore, every later shape on the
            // page would stay translated and scaled.
            var state = g.Save();
            g.TranslateTransform(rect.X, rect.Y);
            // 0.72 × 100/72 = 1, which cancels the enlargement. The layout box keeps rect's width
            // and height in the scaled space, so after both factors the box and the text come out
            // at their intended size.
            g.ScaleTransform(0.72f, 0.72f);
            // Works on a copy, so the caller's StringFormat is not changed. NoClip lets text that
            // runs past the box edge still be drawn.
            using (var format = new StringFormat(sf))
            {
                format.FormatFlags |= StringFormatFlags.NoClip;
                g.DrawString(text, font, brush, new RectangleF(0, 0, rect.Width, rect.Height), format);
            }
            g.Restore(state);
        }

        /// <summary>
        /// Millimetres to drawing units, by dividing by MM_FLOAT. Example: fromMM(5) ≈ 18.9.
        /// </summary>
        public static float fromMM(float mm)
        {
            return mm / MM_FLOAT;
        }
        /// <summary>
        /// Inverse of fromMM. Example: toMM(378) ≈ 100 mm.
        /// </summary>
        public static float toMM(float p)
        {
            return p * MM_FLOAT;
        }

        /// <summary>
        /// Encodes text as a QR code and renders it to a new square bitmap at 10 pixels per module,
        /// with a two-module quiet zone. Example: a 21×21 symbol gives (21 + 2 × 2) × 10 = 250
        /// pixels. The caller owns the returned bitmap; the label handlers dispose it in a using
        /// block and let DrawImage scale it.
        /// </summary>
        public static Image QrCodeImage(string text)
        {
            // Error correction level M can recover roughly 15% of damaged codewords, and needs a
            // larger matrix than level L for the same text.
            var qr = new QrEncoder(ErrorCorrectionLevel.M).Encode(text);
            GraphicsRenderer renderer = new GraphicsRenderer(new FixedModuleSize(10, QuietZoneModules.Two), Brushes.Black, Brushes.White);
            // The size adds the quiet zone on both sides of the matrix width and multiplies by the
            // module size.
            var size = renderer.SizeCalculator.GetSize(qr.Matrix.Width);
            // QR symbols are square, so CodeWidth serves as both dimensions.
            Bitmap bitmap = new Bitmap(size.CodeWidth, size.CodeWidth);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The Graphics over the bitmap is disposed right after drawing; only the bitmap is
                // returned.
                renderer.Draw(g, qr.Matrix);
            }
            return bitmap;
        }

        /// <summary>
        /// Writes an amount in Chinese financial numerals with the units 圆, 角 and 分. The amount is
        /// first normalised to a string with exactly two decimals. Each character, read from right
        /// to left, then gets its numeral and a place unit. A fixed series of replacements finally
        /// merges zeros and drops empty units. Example: 1005.30 becomes 壹仟零佰零拾伍圆叁角零分 before cleanup
        /// and 壹仟零伍圆叁角整 after.
        /// </summary>
        public static string MoneyToChinese(decimal money)
        {
            bool negative = false;
            string amountText = money.DisplayAsMoney();
            // A leading minus is removed and remembered, and "负" is put in front at the end.
            if (amountText.Trim().Substring(0, 1) == "-")
            {
                amountText = amountText.Trim().Remove(0, 1);
                negative = true;
            }
            string unit = null;

            // Round-tripping through double and ToString drops trailing zeros: "12.50" becomes
            // "12.5" and "12.00" becomes "12". The steps below pad back to two decimals, so "12.5"
            // becomes "12.50" and "12" becomes "12.00".
            amountText = Math.Round(double.Parse(amountText), 2).ToString();
            if (amountText.IndexOf(".") > 0)
            {
                // A dot at Length - 2 means one decimal digit, so a zero is appended. Two decimals
                // need nothing more.
                if (amountText.IndexOf(".") == amountText.Length - 2)
                {
                    amountText = amountText + "0";
                }
            }
            else
            {
                // No dot means a whole amount.
                amountText = amountText + ".00";
            }

            var chinese = new StringBuilder();
            var strLength = amountText.Length;
            // i counts from the right. 1 is 分, 2 is 角, and 3 is the decimal point (圆). 4 is the
            // units digit with no suffix, and then 拾, 佰, 仟 and 万 follow, repeating up to 亿 at 12
            // and 万 at 16.
            for (int i = 1; i <= strLength; i++)
            {
                // Each character becomes a numeral, or 圆 for the point, and the place unit is then
                // appended to it.
                switch (amountText.Substring(strLength - i, 1))
                {
                    case ".":
                        unit = "圆";
                        break;
                    case "0":
                        unit = "零";
                        break;
                    case "1":
                        unit = "壹";
                        break;
                    case "2":
                        unit = "贰";
                        break;
                    case "3":
                        unit = "叁";
                        break;
                    case "4":
                        unit = "肆";
                        break;
                    case "5":
                        unit = "伍";
                        break;
                    case "6":
                        unit = "陆";
                        break;
                    case "7":
                        unit = "柒";
                        break;
                    case "8":
                        unit = "捌";
                        break;
                    case "9":
                        unit = "玖";
                        break;
                }
                switch (i)
                {
                    case 1:
                        unit += "分";
                        break;
                    case 2:
                        unit += "角";
                        break;
                    case 3:
                        break;
                    case 4:
                        break;
                    case 5:
                        unit = unit + "拾";
                        break;
                    case 6:
                        unit = unit + "佰";
                        break;
                    case 7:
                        unit = unit + "仟";
                        break;
                    case 8:
                        unit = unit + "万";
                        break;
                    case 9:
                        unit = unit + "拾";
                        break;
                    case 10:
                        unit = unit + "佰";
                        break;
                    case 11:
                        unit = unit + "仟";
                        break;
                    case 12:
                        unit = unit + "亿";
                        break;
                    case 13:
                        unit = unit + "拾";
                        break;
                    case 14:
                        unit = unit + "佰";
                        break;
                    case 15:
                        unit = unit + "仟";
                        break;
                    case 16:
                        unit = unit + "万";
                        break;
                    default:
                        unit = unit ?? "";
                        break;
                }
                // Prefixing builds the text from the least significant end, so the finished string
                // reads left to right.
                chinese.Insert(0, unit);
            }
            var text = chinese.ToString();
            // The cleanup order matters. Zero place units are first reduced to a bare 零, and runs
            // of 零 are merged. Then zero 角 and 分 become 整, and zeros before 亿, 万 and 圆 are
            // dropped. Example: 壹仟零佰零拾伍圆叁角零分 → 壹仟零零伍圆叁角零分 → 壹仟零伍圆叁角零分 → 壹仟零伍圆叁角整.
            text = text.Replace("零拾", "零");
            text = text.Replace("零佰", "零");
            text = text.Replace("零仟", "零");
            text = text.Replace("零零零", "零");
            text = text.Replace("零零", "零");
            // 零角零分 has to be replaced before 零分 alone; otherwise a whole amount would end in 零角整.
            text = text.Replace("零角零分", "整");
            text = text.Replace("零分", "整");
            text = text.Replace("零角", "零");
            text = text.Replace("零亿零万零圆", "亿圆");
            text = text.Replace("亿零万零圆", "亿圆");
            text = text.Replace("零亿零万", "亿");
            text = text.Replace("零万零圆", "万圆");
            text = text.Replace("零亿", "亿");
            text = text.Replace("零万", "万");
            text = text.Replace("零圆", "圆");
            text = text.Replace("零零", "零");

            // 对壹圆以下的金额的处理
            if (text.Substring(0, 1) == "圆")
            {
                // Amounts under one yuan start with 零圆, which the cleanup shrinks to 圆; dropping
                // it leaves only the fraction. Example: 0.50 → 零圆伍角零分 → 圆伍角整 → 伍角整.
                text = text.Substring(1, text.Length - 1);
            }
            if (text.Substring(0, 1) == "零")
            {
                // Example: 0.05 → 零圆零角伍分 → 零圆零伍分 → 圆零伍分. The 圆 and then this 零 are removed, which
                // leaves 伍分.
                text = text.Substring(1, text.Length - 1);
            }
            if (text.Substring(0, 1) == "角")
            {
                text = text.Substring(1, text.Length - 1);
            }
            if (text.Substring(0, 1) == "分")
            {
                text = text.Substring(1, text.Length - 1);
            }
            if (text.Substring(0, 1) == "整")
            {
                // Only zero reaches here. 零圆零角零分 cleans up to 圆整, the 圆 is dropped above, and the
                // bare 整 is replaced by 零圆整.
                text = "零圆整";
            }
            if (negative)
            {
                return "负" + text;
            }

            return text;
        }
    }
}
