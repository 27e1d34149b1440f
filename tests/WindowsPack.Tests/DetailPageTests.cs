/*
 * Drives PackForm's detail page with a PickInfo built in memory and passed to GoPage. OpenDetail
 * shows the form and waits for item rows. Scan types a code into txtSearch, clicks btnSearchNo and
 * waits for the box to be emptied. The tests cover counting and marking lines by barcode or
 * product number, jumping to the page that holds a scanned item, toggling a mark from its cell,
 * opening the item dialog from another cell, and the pager's buttons. The page size is always read
 * from the form, never fixed.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsPack.BaseControls;
using WindowsPack.Services.Dto;
using WindowsPack.UserControls;
using Xunit;

namespace WindowsPack.Tests
{
    /// <summary>
    /// Jobs 7 and 8 and the item table's paging, through PackForm and PickDetailPage.
    /// </summary>
    public class DetailPageTests
    {
        static PickInfo Order(int lines)
        {
            return new PickInfo
            {
                Id = Guid.NewGuid(),
                No = "PK-T1",
                PackageCount = 1,
                Items = Enumerable.Range(1, lines).Select(i => new PickInfoItem
                {
                    Id = Guid.NewGuid(),
                    ProductNo = "P" + i,
                    ProductName = "商品" + i,
                    ProductBarcode = "690000" + i,
                    Quantity = 2,
                }).ToList()
            };
        }

        /// <summary>
        /// Returns only once at least one visible row holds data, so callers can read Rows straight
        /// away.
        /// </summary>
        static async Task<PackForm> OpenDetail(PickInfo order)
        {
            var form = new PackForm();
            form.Show();
            await form.GoPage("detail", order);
            await Ui.Until(() => Rows(form).Any(), "item rows");
            return form;
        }

        /// <summary>
        /// Only visible rows with data count, so on a full page the length is the page size and on
        /// a short page it is the number of items shown.
        /// </summary>
        static PackDetailRowLayout[] Rows(Control form)
        {
            return Ui.Find<PackDetailRowLayout>(form).Where(r => r.Visible && r.Data != null).ToArray();
        }

        /// <summary>
        /// The emptied search box marks the scan as handled, so a scan that leaves its text in the
        /// box never passes this wait.
        /// </summary>
        static async Task Scan(PackForm form, string code)
        {
            var box = Ui.Field<BaseTextBox>(form, "txtSearch");
            box.Text = code;
            Ui.Click(form.btnSearchNo);
            await Ui.Until(() => box.Text == "", "scan handled");
        }

        [Fact]
        public void ScanCountsMarksAndJumpsToTheItemsPage()
        {
            Ui.Run(async () =>
            {
                var order = Order(30);
                var form = await OpenDetail(order);
                // Page 1 of 30 lines is full, so its row count is the page size; the assert makes
                // sure the items span more than one page.
                var pageSize = Rows(form).Length;
                Assert.True(pageSize < 30);

                await Scan(form, "6900001");
                Assert.Equal(1, order.Items[0].QuantityCheck);
                Assert.False(order.Items[0].Marked);
                Assert.Equal("1", Rows(form)[0].columnQuantityCheck.Text);

                // The product number counts too; reaching the quantity marks the line.
                await Scan(form, "P1");
                Assert.True(order.Items[0].Marked);
                Assert.Equal("✔", Rows(form)[0].columnMark.Text);

                // An item on a later page brings its page up.
                var last = order.Items[29];
                await Scan(form, last.ProductBarcode);
                await Ui.Until(() => Rows(form).Any(r => r.Data == last), "the item's page");
                Assert.Equal("1", Rows(form).Single(r => r.Data == last).columnQuantityCheck.Text);

                // From the short last page, an item of page 1 whose row lies below the shown rows.
                var first = order.Items[pageSize - 1];
                await Scan(form, first.ProductBarcode);
                await Ui.Until(() => Rows(form).Any(r => r.Data == first), "page 1 again");
                Assert.Equal("1", Rows(form).Single(r => r.Data == first).columnQuantityCheck.Text);

                // A code that matches no line is expected to show a toast naming the code.
                await Scan(form, "NOSUCHCODE");
                Assert.True(Ui.ToastShown("未知商品条形码NOSUCHCODE"));
            });
        }

        [Fact]
        public void MarkCellTogglesAndOtherCellsOpenTheItem()
        {
            Ui.Run(async () =>
            {
                var order = Order(3);
                order.Items[1].IsCombine = true;
                order.Items[1].CombineProductName = "家居生活精选大礼盒豪华版春节限定款含餐具水杯收纳盒";
                order.Items[1].CombineProductIndex = 1;
                order.Items[1].CombineProductCount = 2;
                var form = await OpenDetail(order);
                var row = Rows(form)[1];
                Assert.Equal("商品2 (组合:家居生活精选大礼盒豪华版春节限定款含餐具水杯收纳盒 1/2)", row.columnProductName.Text);
                // A suffix past 32 characters still paints.
                using (var bitmap = new System.Drawing.Bitmap(300, 40)) row.columnProductName.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, 300, 40));

                // Clicking the mark cell marks the line without counting it, so QuantityCheck
                // stays 0, and a second click clears the mark.
                Ui.Click(row.columnMark);
                await Ui.Until(() => row.columnMark.Text == "✔", "mark");
                Assert.True(order.Items[1].Marked);
                Assert.Equal(0, order.Items[1].QuantityCheck);
                Ui.Click(row.columnMark);
                await Ui.Until(() => row.columnMark.Text == "", "unmark");
                // An item not on the page is ignored, though rows below the 3 shown never had data.
                Ui.Field<TableControl.TableLoader<PackDetailRowLayout, PickInfoItem>>(Ui.Find<PickDetailPage>(form).Single(), "table").UpdateRow(new PickInfoItem { Id = Guid.NewGuid() });

                // The handler reads the barcode label and the cover image and then closes the
                // dialog; the asserts after the click depend on the handler having run by the time
                // the click returns.
                string barcode = null;
                System.Drawing.Image image = null;
                Ui.OnDialog(f => f is PickInfoItemForm, f =>
                {
                    barcode = Ui.Field<BaseLabel>(f, "lblBarcode").Text;
                    image = Ui.Field<PictureBox>(f, "picCoverImage").Image;
                    f.Close();
                });
                // Row 1 shows the second line, so the dialog's barcode is 6900002.
                Ui.Click(row.columnBarcode);
                Assert.Equal("6900002", barcode);
                Assert.NotNull(image);
            });
        }

        [Fact]
        public void PagerMovesThroughTheItems()
        {
            Ui.Run(async () =>
            {
                var order = Order(25);
                var form = await OpenDetail(order);
                var pager = Ui.Find<PagingControl>(form).Single(p => p.Visible);
                var pageSize = Rows(form).Length;
                // On page 1 only Next is enabled, because 25 lines are expected to fill more than
                // one page.
                Assert.False(pager.btnPrev.Enabled);
                Assert.True(pager.btnNext.Enabled);

                Ui.Click(pager.btnNext);
                // The second page starts at Items[pageSize], the first line after page 1.
                await Ui.Until(() => Rows(form)[0].Data == order.Items[pageSize], "second page");
                Assert.True(pager.btnPrev.Enabled);

                Ui.Click(pager.btnPrev);
                await Ui.Until(() => Rows(form)[0].Data == order.Items[0], "first page");
            });
        }
    }
}
