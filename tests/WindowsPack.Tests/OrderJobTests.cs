/*
 * Runs the pack client against the in-memory Store after TestBackend.Login. It covers paging,
 * search and auto refresh on the task list, the detail page's header actions, returning an order
 * to picking, completing an order, the completed list and the settings dialog. Search fills
 * txtSearch and clicks a button. Open searches by number, waits for the single matching row and
 * opens the detail page from it. The asserts check both the screen and the Store's Order objects,
 * which are reached through TestBackend.Order. The expected values rely on the seed data: 26
 * orders in the task list, six that match one client text and four in the completed list.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsPack.BaseControls;
using WindowsPack.UserControls;
using Xunit;

namespace WindowsPack.Tests
{
    /// <summary>
    /// Jobs 3 to 6, 9 to 13, 16 and 18 against the backend stand-in.
    /// </summary>
    public class OrderJobTests
    {
        /// <summary>
        /// Does not wait; each caller waits on the rows it expects.
        /// </summary>
        static void Search(PackForm form, string text, Control button)
        {
            Ui.Field<TextBox>(form, "txtSearch").Text = text;
            Ui.Click(button);
        }

        /// <summary>
        /// The wait requires exactly one row with this number, so the click lands on the searched
        /// order and not on a row left from the previous list.
        /// </summary>
        static async Task<PickDetailPage> Open(PackForm form, string no)
        {
            Search(form, no, form.btnSearchNo);
            await Ui.Until(() => TestBackend.TaskRows(form).Length == 1 && TestBackend.TaskRows(form)[0].columnNo.Text == no, no);
            Ui.Click(TestBackend.TaskRows(form)[0].columnNo);
            return await Ui.Detail(form);
        }

        [Fact]
        public void TaskListPagesThroughMyWaitingOrders()
        {
            Ui.Run(async () =>
            {
                var form = await TestBackend.Login();
                var rows = TestBackend.TaskRows(form);
                var pager = Ui.Find<PagingControl>(form).Single(p => p.Visible);
                // The page count is 26 divided by the rows on page 1, rounded up: with 10 rows a
                // page, (26 + 9) / 10 = 3, shown as "1/3页  共26条".
                var pages = (26 + rows.Length - 1) / rows.Length;
                Assert.Equal($"1/{pages}页  共26条", pager.lblPage.Text);
                Assert.Equal("PK000001", rows[0].columnNo.Text);

                Ui.Click(pager.btnNext);
                await Ui.Until(() => pager.lblPage.Text.StartsWith("2/"), "second page");
                // The list is expected in number order from PK000001, so with 10 rows on page 1
                // the second page starts at PK000011.
                Assert.Equal("PK" + (rows.Length + 1).ToString("000000"), TestBackend.TaskRows(form)[0].columnNo.Text);
            });
        }

        [Fact]
        public void SearchKeepsTheTextAndUsesTheNumberOnce()
        {
            Ui.Run(async () =>
            {
                var form = await TestBackend.Login();
                Search(form, "杭州丰收百货", form.btnSearch);
                await Ui.Until(() => TestBackend.TaskRows(form).Length == 6, "text search");
                // A text search keeps its text in btnSearch.Tag.
                Assert.Equal("杭州丰收百货", form.btnSearch.Tag);

                Search(form, "PK000006", form.btnSearchNo);
                await Ui.Until(() => TestBackend.TaskRows(form).Length == 1, "number search");
                // A number search leaves btnSearchNo.Tag null, so Refresh below runs the text
                // search again and gives six rows, not one.
                Assert.Null(form.btnSearchNo.Tag);

                Ui.Click(Ui.Find<PagingControl>(form).Single(p => p.Visible).btnRefresh);
                await Ui.Until(() => TestBackend.TaskRows(form).Length == 6, "text search again");
            });
        }

        [Fact]
        public void AutoRefreshCountsDownAndReloads()
        {
            Ui.Run(async () =>
            {
                var form = await TestBackend.Login();
                Search(form, "杭州丰收百货", form.btnSearch);
                await Ui.Until(() => TestBackend.TaskRows(form).Length == 6, "a list that is not full");
                var page = Ui.Find<PickTaskPage>(form).Single();
                var button = Ui.Field<RoundButton>(page, "btnAutoRefresh");

                // Turning auto refresh on starts refreshTimer and saves AutoRefreshTaskPage
                // through SettingHelper; turning it off at the end clears that setting.
                Ui.Click(button);
                Assert.True(form.refreshTimer.Enabled);
                Assert.True(SettingHelper.GetInfo().AutoRefreshTaskPage);
                // The timer is stopped and TickAutoRefresh is called by hand so the countdown does
                // not depend on wall time: 29 ticks leave 1s on the button, and the next tick
                // reloads the list.
                form.refreshTimer.Stop();
                for (int i = 0; i < 29; i++) await page.TickAutoRefresh();
                Assert.Equal("✔自动刷新(1s)", button.Text);

                // The Store lists only waiting orders here, so setting PK000006 back to picking
                // leaves five of the six rows after the reload.
                TestBackend.Order("PK000006").State = "picking";
                await page.TickAutoRefresh();
                Assert.Equal("✔自动刷新", button.Text);
                await Ui.Until(() => TestBackend.TaskRows(form).Length == 5, "reloaded");

                Ui.Click(button);
                Assert.False(SettingHelper.GetInfo().AutoRefreshTaskPage);
            });
        }

        [Fact]
        public void OpeningAnOrderShowsItsHeaderAndItems()
        {
            Ui.Run(async () =>
            {
                var form = await TestBackend.Login();
                // Clicking the source cell of the second row opens PK000002, just as the number
                // cell would.
                Ui.Click(TestBackend.TaskRows(form)[1].columnSource);
                var page = await Ui.Detail(form);
                Assert.Equal("PK000002", Ui.Field<BaseLabel>(page, "lblNo").Text);
                // The label shows the package count, the shipping type text and, for 第三方快递, the
                // carrier in brackets.
                Assert.Equal("2  第三方快递[百世] [修改]", Ui.Field<BaseLabel>(page, "lblPackageCount").Text);
                Assert.Equal(3, Ui.Find<PackDetailRowLayout>(page).Count(r => r.Visible && r.Data != null));
            });
        }

        [Fact]
        public void PackageCountShippingTypeAndRemarkChangeFromTheHeader()
        {
            Ui.Run(async () =>
            {
                var form = await TestBackend.Login();
                var page = await Open(form, "PK000009");
                var order = TestBackend.Order("PK000009");

                // OnDialog is registered before the click that opens the dialog. When only the
                // count changes, chkMianDan is expected to be hidden.
                Ui.OnDialog(f => f is CompleteForm, f =>
                {
                    Assert.False(((CompleteForm)f).chkMianDan.Visible);
                    ((CompleteForm)f).txtNumber.Text = "5";
                    Ui.Click(Ui.Field<Control>(f, "btnOk"));
                });
                Ui.Click(Ui.Field<Control>(page, "btnModify"));
                var count = Ui.Field<BaseLabel>(page, "lblPackageCount");
                await Ui.Until(() => count.Text.StartsWith("5  "), "new package count");
                Assert.Equal(5, order.PackageCount);

                Ui.OnDialog(f => f is ShippingTypeForm, f =>
                {
                    Ui.Field<RadioButton>(f, "rd第三方物流").Checked = true;
                    Ui.Click(Ui.Field<Control>(f, "btnOk"));
                });
                // Clicking the package count label opens the shipping type dialog; 第三方物流 is type 3
                // in the Store's ShippingTypes.
                Ui.Click(count);
                await Ui.Until(() => count.Text == "5  第三方物流 [修改]", "new shipping type");
                Assert.Equal(3, order.ShippingType);

                string remark = null;
                // The remark dialog is found by its title and read from its only label; the remark
                // keeps its line break.
                Ui.OnDialog(f => f.Text == "源单备注", f => { remark = Ui.Find<BaseLabel>(f).Single().Text; f.Close(); });
                Ui.Click(Ui.Field<Control>(page, "lblSourceRemark"));
                Assert.Equal("请轻拿轻放\n易碎物品，注意包装", remark);
            });
        }

        [Fact]
        public void ReturningToPickingTakesTheOrderOffTheList()
        {
            Ui.Run(async () =>
            {
                var form = await TestBackend.Login();
                var page = await Open(form, "PK000003");
                // AnswerMessage answers the confirmation with OK, and the function it returns
                // gives the message text, which is checked once the Store shows the order back in
                // picking.
                var answer = Ui.AnswerMessage(DialogResult.OK);
                Ui.Click(Ui.Field<Control>(page, "btnBack"));
                await Ui.Until(() => TestBackend.Order("PK000003").State == "picking", "returned");
                Assert.Equal("确认退回拣货?", answer());
                // Length > 1 rules out the one-row list left by Open's number search, so only the
                // reloaded task list passes.
                await Ui.Until(() => !page.Visible && TestBackend.TaskRows(form).Length > 1
                    && TestBackend.TaskRows(form).All(r => r.columnNo.Text != "PK000003"), "task list without the order");
            });
        }

        [Fact]
        public void CompletingAskForTheCarrierAndCount()
        {
            Ui.Run(async () =>
            {
                var form = await TestBackend.Login();
                var page = await Open(form, "PK000001");
                // Completing PK000001 shows the carrier dialog before the count dialog. With 申通
                // chosen, the Store's Pack makes three packages and takes no 百世 numbers.
                Ui.OnDialog(f => f is ShippingExpressForm, f =>
                {
                    Ui.Field<RadioButton>(f, "rd申通").Checked = true;
                    Ui.Click(Ui.Field<Control>(f, "btnOk"));
                });
                Ui.OnDialog(f => f is CompleteForm, f =>
                {
                    var dialog = (CompleteForm)f;
                    dialog.txtNumber.Text = "3";
                    dialog.chkMianDan.Checked = false;
                    // Both chkMianDan and chkQingDan are cleared before OK.
                    dialog.chkQingDan.Checked = false;
                    Ui.Click(Ui.Field<Control>(f, "btnOk"));
                });
                Ui.Click(Ui.Field<Control>(page, "btnComplete"));
                var order = TestBackend.Order("PK000001");
                await Ui.Until(() => order.State == "packed", "packed");
                Assert.Equal(3, order.Packages.Count);
                Assert.True(order.WithShentong);
                // PackUser is set from the logged-in user's Name.
                Assert.Equal("张三", order.PackUser);
                await Ui.Until(() => !page.Visible && TestBackend.TaskRows(form).Length > 1
                    && TestBackend.TaskRows(form).All(r => r.columnNo.Text != "PK000001"), "task list without the order");
            });
        }

        [Fact]
        public void CompletedListChangesThePackageCountAndOpensTheOrder()
        {
            Ui.Run(async () =>
            {
                var form = await TestBackend.Login();
                Ui.Click(Ui.Field<Control>(form, "btnCompletePage"));
                PackCompleteRowLayout[] rows = null;
                // rows is assigned inside the wait, so the array used below is the one read when
                // four rows showed.
                await Ui.Until(() => (rows = Ui.Find<PackCompleteRowLayout>(form).Where(r => r.Visible && r.Data != null).ToArray()).Length == 4, "packed orders");
                Assert.Equal("PK000027", rows[0].columnNo.Text);

                Ui.OnDialog(f => f is CompleteForm, f =>
                {
                    ((CompleteForm)f).txtNumber.Text = "4";
                    Ui.Click(Ui.Field<Control>(f, "btnOk"));
                });
                // The modify cell opens the count dialog; the wait checks that the same row object
                // is redrawn with the new count.
                Ui.Click(rows[0].columnModify);
                await Ui.Until(() => rows[0].columnPackageCount.Text == "4", "row redrawn");
                Assert.Equal(4, TestBackend.Order("PK000027").PackageCount);

                Ui.Click(rows[1].columnNo);
                var page = await Ui.Detail(form);
                Assert.Equal("PK000028", Ui.Field<BaseLabel>(page, "lblNo").Text);
            });
        }

        [Fact]
        public void SettingsShowTheBaiShiNumbersLeft()
        {
            Ui.Run(async () =>
            {
                await TestBackend.Login();
                var dialog = new SettingForm();
                dialog.Show();
                var label = Ui.Field<BaseLabel>(dialog, "lblBaiShiAvailableMailCount");
                // btnViewDan asks the Store for its 百世 count, so the label must come to equal
                // BaiShiAvailableCount.
                Ui.Click(Ui.Field<Control>(dialog, "btnViewDan"));
                await Ui.Until(() => label.Text == TestBackend.Store.BaiShiAvailableCount.ToString(), "count shown");
            });
        }
    }
}
