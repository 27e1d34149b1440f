/*
 * Drives PrintHelper end to end: each test seeds the backend, sets every printer name to the PDF
 * queue, prints an order's detail, then inspects the PDF that appears in PdfDir. Print snapshots
 * that folder first and takes the first new file as its output, so tests must run one at a time
 * and each print must add at most one file. Page text comes from pdftotext. Barcodes come from
 * Codes, which renders a page of lastPdf with pdftoppm and decodes it with ZXing, so it only makes
 * sense after a Print.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsPack.Services.Dto;
using Xunit;

namespace WindowsPack.Tests
{
    /// <summary>
    /// Prints through PrintHelper as PickDetailPage calls it, to the CUPS PDF queue.
    /// </summary>
    public class PrintTests
    {
        /// <summary>
        /// PDF_DIR overrides the folder the queue writes into; otherwise it is PDF under the user
        /// profile.
        /// </summary>
        static readonly string PdfDir = Environment.GetEnvironmentVariable("PDF_DIR")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        static string Run(string tool, string args)
        {
            // Standard output is read to the end before WaitForExit, so a tool that writes a lot
            // cannot stall on a full pipe while the test waits on it.
            var p = Process.Start(new ProcessStartInfo(tool, args) { RedirectStandardOutput = true, UseShellExecute = false });
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        static PickInfo Detail(string no)
        {
            var order = TestBackend.Order(no);
            // The detail is fetched through the backend call as the order's own user, then
            // serialized and parsed again. The returned PickInfo is therefore a separate object
            // that tests can change without touching the Store.
            return UtilityHelper.FromJson<PickInfo>(TestBackend.Store.Call("GetStockPickDetail", new Newtonsoft.Json.Linq.JObject { ["Id"] = order.Id },
                TestBackend.Store.Users.First(u => u.UserName == order.User)).ToString());
        }

        /// <summary>
        /// Prints, without preview unless asked, and returns the text of each page of the PDF that comes out.
        /// </summary>
        static async Task<string[]> Print(PickInfo info, string which, bool preview = false)
        {
            // Files already in the folder are remembered so that only a file created by this print
            // counts; a missing folder counts as empty.
            var before = Directory.Exists(PdfDir) ? Directory.GetFiles(PdfDir) : new string[0];
            var owner = new Form();
            owner.Show();
            await new PrintHelper(owner, info).Print(preview, which.Split(',').ToList());
            string pdf = null;
            // Polls until a new file shows up; if several are new, only the first listed is taken.
            await Ui.Until(() => (pdf = Directory.Exists(PdfDir) ? Directory.GetFiles(PdfDir).Except(before).FirstOrDefault() : null) != null, "a PDF");
            // The file can appear before it is fully written, so reading waits a further second.
            await Task.Delay(1000);
            // Codes renders pages from this path later.
            lastPdf = pdf;
            // pdfinfo prints a line such as "Pages:          2"; cutting the six characters of
            // "Pages:" and trimming leaves 2.
            var pages = int.Parse(Run("pdfinfo", pdf).Split('\n').First(l => l.StartsWith("Pages:")).Substring(6).Trim());
            // Each page is extracted on its own: -f and -l are both set to its number and "-"
            // sends the text to standard output, so index 0 holds page 1.
            return Enumerable.Range(1, pages).Select(i => Run("pdftotext", $"-f {i} -l {i} -layout {pdf} -")).ToArray();
        }

        static string lastPdf;

        /// <summary>
        /// The barcodes and QR codes (or only those of the format given) read back from a page of the last PDF.
        /// </summary>
        static string[] Codes(int page, ZXing.BarcodeFormat? format = null)
        {
            // Every call renders into the same temporary name; -singlefile makes pdftoppm write
            // exactly that name plus ".png" instead of adding a page suffix.
            var png = Path.Combine(Path.GetTempPath(), "wp-page");
            Run("pdftoppm", $"-r 300 -png -singlefile -f {page} -l {page} {lastPdf} {png}");
            using (var bitmap = new System.Drawing.Bitmap(png + ".png"))
            {
                var reader = new ZXing.BarcodeReader { Options = { TryHarder = true } };
                // DecodeMultiple gives null when nothing is found, which becomes an empty array;
                // with a format given, other kinds of codes are dropped.
                return (reader.DecodeMultiple(bitmap) ?? new ZXing.Result[0]).Where(r => format == null || r.BarcodeFormat == format).Select(r => r.Text).ToArray();
            }
        }

        static void Printers()
        {
            // Start deletes setting.json, so the printer names are saved after it.
            TestBackend.Start();
            SettingHelper.SaveInfo(new SettingHelper.SettingInfo { MianDanPrinterName = "PDF", QingDanPrinterName = "PDF", BaiShiPrinterName = "PDF", ShenTongPrinterName = "PDF" });
        }

        [Fact]
        public void PlainLabelOnePagePerPackage()
        {
            Ui.Run(async () =>
            {
                Printers();
                var pages = await Print(Detail("PK000030"), "miandan");
                Assert.Equal(2, pages.Length);
                // Index 1 of pages is the second page, while Codes counts from 1, so the same page
                // is Codes(2) below; it must name the second package and carry only its code.
                Assert.Contains("单号：PK000030#2", pages[1]);
                Assert.Contains("第2/2个包裹", pages[1]);
                Assert.Contains("上海华联超市", pages[1]);
                Assert.Equal(new[] { "PK000030#2" }, Codes(2).Distinct());
            });
        }

        [Theory]
        [InlineData("PK000027", "南京转运中心")]
        [InlineData("PK000028", "苏州中转包")]
        public void CarrierLabelCarriesEachPackagesWaybill(string no, string mark)
        {
            Ui.Run(async () =>
            {
                Printers();
                var info = Detail(no);
                var pages = await Print(info, "miandan");
                Assert.Equal(2, pages.Length);
                for (int i = 0; i < 2; i++)
                {
                    Assert.Contains(mark, pages[i]);
                    // Page i+1 belongs to package i: for PK000027, page 1 must carry the waybill
                    // of Packages[0] and one QR code reading PK000027#1.
                    Assert.Contains(info.Packages[i].MailNo, Codes(i + 1));
                    Assert.Equal(new[] { info.No + "#" + (i + 1) }, Codes(i + 1, ZXing.BarcodeFormat.QR_CODE));
                }
            });
        }

        [Fact]
        public void ACarrierLabelWithoutPackageDataIsRefusedAndTheListStillPrints()
        {
            Ui.Run(async () =>
            {
                Printers();
                var info = Detail("PK000027");
                // Without packages the label is refused, yet the packing list from the same call
                // must still come out as the PDF.
                info.Packages = null;
                var pages = await Print(info, "miandan,qingdan");
                Assert.True(Ui.ToastShown("失败:无包裹数据"));
                Assert.Contains("玻璃水壶", string.Join("", pages));

                info = Detail("PK000028");
                // Here only the second package lacks its label data, which must also be refused.
                info.Packages[1].MailDict = null;
                pages = await Print(info, "miandan,qingdan");
                Assert.True(Ui.ToastShown("失败:无包裹面单数据"));
                Assert.Contains("厨房剪刀", string.Join("", pages));
            });
        }

        [Theory]
        [InlineData("PK000005", 2, "[A1008]保鲜盒")]
        [InlineData("PK000039", 2, "吴开单")]
        [InlineData("PK000041", 1, "圆")]
        public void PackingListPagesByTenantLayout(string no, int pageCount, string text)
        {
            Ui.Run(async () =>
            {
                Printers();
                var pages = await Print(Detail(no), "qingdan");
                // Page count and sample text depend on each order's tenant layout; the order
                // number must be on the first page.
                Assert.Equal(pageCount, pages.Length);
                Assert.Contains(text, string.Join("", pages));
                Assert.Contains(no, pages[0]);
            });
        }

        [Fact]
        public void AMissingPrinterIsChosenInSettingsThenUsed()
        {
            Ui.Run(async () =>
            {
                // Start alone leaves no saved printers, so printing has to ask for one through the
                // settings form.
                TestBackend.Start();
                string title = null;
                Ui.OnDialog(f => f is UserControls.SettingForm, f =>
                {
                    title = f.Text;
                    // The browse handler is registered before the select button is clicked, so its
                    // timer is already running when the browse dialog opens.
                    Ui.OnDialog(p => p.Text == "浏览打印机", p => Ui.Click(Ui.Find<BaseControls.RoundButton>(p).Single(b => b.Text == "PDF")));
                    Ui.Click(Ui.Field<Control>(f, "btnSelectMianDan"));
                    Ui.Click(Ui.Field<Control>(f, "btnSave"));
                });
                var pages = await Print(Detail("PK000029"), "miandan");
                Assert.Equal("面单打印设置", title);
                Assert.Equal("PDF", SettingHelper.GetInfo().MianDanPrinterName);
                Assert.Equal(2, pages.Length);
            });
        }

        [Fact]
        public void PreviewPrintsOnlyThroughItsPrintButton()
        {
            Ui.Run(async () =>
            {
                Printers();
                // The snapshot is taken before both prints, so the final count also covers the
                // preview that is closed.
                var before = Directory.Exists(PdfDir) ? Directory.GetFiles(PdfDir) : new string[0];
                // The first preview is closed without printing and must produce no file.
                Ui.OnDialog(f => f is PrintPreviewDialog, f => f.Close());
                await new PrintHelper(new Form(), Detail("PK000029")).Print(true, new List<string> { "miandan" });
                Ui.OnDialog(f => f is PrintPreviewDialog, f => Ui.Click(Ui.Find<BaseControls.RoundButton>(f).Single(b => b.Text == "打印")));
                var pages = await Print(Detail("PK000029"), "miandan", true);
                // The extra wait lets any late file land before the count.
                await Task.Delay(2000);
                Assert.Single(Directory.GetFiles(PdfDir).Except(before));
                Assert.Equal(2, pages.Length);
                Assert.Contains("单号：PK000029#1", pages[0]);
            });
        }

        [Fact]
        public void MoneyToChineseRules()
        {
            // The cases cover an inner zero, zero itself, an amount under one, a round hundred
            // million, a zero across the ten-thousand group and a negative amount.
            Assert.Equal("壹仟零伍圆伍角整", PrintHelper.MoneyToChinese(1005.5m));
            Assert.Equal("零圆整", PrintHelper.MoneyToChinese(0m));
            Assert.Equal("伍角陆分", PrintHelper.MoneyToChinese(0.56m));
            Assert.Equal("壹亿圆整", PrintHelper.MoneyToChinese(100000000m));
            Assert.Equal("壹拾万零叁圆整", PrintHelper.MoneyToChinese(100003m));
            Assert.Equal("负贰拾圆整", PrintHelper.MoneyToChinese(-20m));
        }
    }
}
