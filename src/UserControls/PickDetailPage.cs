/*
 * Shows one pick order: header labels, a paged item table and action buttons, and handles barcode
 * scans that tick items off. SetData stores the PickInfo in Data and calls RefreshData. OnLoad
 * builds the table loader, whose fetch callback pages through the in-memory Data.Items. Scans and
 * row clicks change PickInfoItem objects in place and redraw only their rows. Button handlers send
 * Data.Id through service.Call and pass a callback for the result. The table field stays null
 * until OnLoad has finished its delay, so RefreshData refreshes the header only until then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindowsPack.BaseControls;
using WindowsPack.Services.Dto;
using static WindowsPack.UserControls.TableControl;
using System.Threading.Tasks;
using System.Drawing;

namespace WindowsPack.UserControls
{
    public partial class PickDetailPage : BaseUserControl
    {
        public PickDetailPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Current pick order, null until SetData. Only the two label click handlers check for
        /// null; the other handlers and OnScan dereference it, so they expect SetData to have run
        /// first.
        /// </summary>
        PickInfo Data;

        public async Task SetData(object data)
        {
            // The as cast yields null for any non-PickInfo argument, and RefreshData then changes
            // nothing.
            this.Data = data as PickInfo;
            await RefreshData(true);
        }

        public async Task OnScan(string code)
        {
            // Matches the barcode first and falls back to the product number; in each case the
            // first matching item wins.
            var item = this.Data.Items.FirstOrDefault(a => a.ProductBarcode == code);
            if (item == null)
            {
                item = this.Data.Items.FirstOrDefault(a => a.ProductNo == code);
            }
            if (item != null)
            {
                await this.OnScan(item);
                UtilityHelper.HideToast();
            }
            else
            {
                UtilityHelper.Toast("未知商品条形码" + code, this);
            }
        }

        /// <summary>
        /// Each scan raises QuantityCheck by one until it reaches Quantity, which also sets Marked.
        /// Example: Quantity 3, QuantityCheck 1 gives 2; the next scan meets 3 &lt;= 3, so Marked
        /// is set and QuantityCheck becomes 3. An already marked item is not counted again, but its
        /// row is still redrawn.
        /// </summary>
        public async Task OnScan(PickInfoItem item)
        {
            if (!item.Marked)
            {
                if (item.Quantity <= item.QuantityCheck + 1)
                {
                    item.Marked = true;
                    item.QuantityCheck = item.Quantity;
                }
                else
                {
                    item.QuantityCheck += 1;
                }
            }
            // When the item's row is visible on the current page, only that row is redrawn.
            if (UtilityHelper.IsNotEmpty(this.table.Rows) && this.table.Rows.Any(a => a.Visible && a.Data.Id == item.Id))
            {
                this.table.UpdateRow(item);
            }
            else
            {
                // Turns the zero-based list index into a one-based page number. Example: index 25
                // with PageSize 10 gives ceil(26 / 10) = 3. An Id missing from Items gives
                // FindIndex -1 and page 0.
                var targetPage = (int)Math.Ceiling((this.Data.Items.FindIndex(a => a.Id == item.Id) + 1.0) / this.table.PageSize);
                // When the item is on the current page but its row is not visible, this branch
                // redraws nothing.
                if (targetPage != this.table.PageIndex)
                {
                    await this.table.GotoPage(targetPage);
                    if (UtilityHelper.IsNotEmpty(this.table.Rows) && this.table.Rows.Any(a => a.Data.Id == item.Id))
                    {
                        this.table.UpdateRow(item);
                    }
                }
            }
        }

        protected async Task RefreshData(bool resetPage = false)
        {
            if (Data != null)
            {
                // Both print buttons follow the CanPrintMianDan flag.
                this.btnComplete.Visible = this.Data.CanComplete;
                this.btnBack.Visible = this.Data.CanBack;
                this.btnModify.Visible = this.Data.CanModifyPackage;
                this.btnPrintMianDan.Visible = this.Data.CanPrintMianDan;
                this.btnPrintQingDan.Visible = this.Data.CanPrintMianDan;

                this.lblNo.Text = this.Data.No;
                this.lblState.Text = this.Data.StateDisplay;
                this.lblPickUser.Text = this.Data.PickUserDisplay;
                this.lblPackUser.Text = this.Data.PackUserDisplay;
                // The text is blue when both carrier flags are set, or when one flag is set and
                // ShippingType is ThirdExpress; the single-flag cases append a bracketed tag for
                // that carrier. Example: PackageCount 2 with only WithBaishi and ThirdExpress
                // gives "2  <type display>" plus that tag.
                if (this.Data.WithBaishi && this.Data.WithShentong)
                {
                    this.lblPackageCount.Text = this.Data.PackageCount + "  " + this.Data.ShippingTypeDisplay;
                    this.lblPackageCount.ForeColor = Color.Blue;
                }
                else if (this.Data.WithBaishi && this.Data.ShippingType == StockShippingType.ThirdExpress)
                {
                    this.lblPackageCount.Text = this.Data.PackageCount + "  " + this.Data.ShippingTypeDisplay + "[百世]";
                    this.lblPackageCount.ForeColor = Color.Blue;
                }
                else if (this.Data.WithShentong && this.Data.ShippingType == StockShippingType.ThirdExpress)
                {
                    this.lblPackageCount.Text = this.Data.PackageCount + "  " + this.Data.ShippingTypeDisplay + "[申通]";
                    this.lblPackageCount.ForeColor = Color.Blue;
                }
                else
                {
                    this.lblPackageCount.Text = this.Data.PackageCount + "  " + this.Data.ShippingTypeDisplay;
                    this.lblPackageCount.ForeColor = Color.Black;
                }
                // This condition is the reverse of the guard in lblPackageCount_Click, so the
                // suffix appears exactly when a click on the label opens the shipping-type dialog.
                if (this.Data.ShippingType != StockShippingType.TakeTheir && this.Data.CanComplete)
                {
                    this.lblPackageCount.Text += " [修改]";
                }
                this.lblClientName.Text = Data.ClientName;
                this.lblContactPerson.Text = Data.ContactPerson;
                this.lblContactMobile.Text = Data.ContactMobile;
                this.lblReceiveAddress.Text = Data.ReceiveFullAddress;
                this.lblWantDate.Text = Data.WantDateDisplay;

                // Line breaks become spaces so the remark fits on one label line;
                // lblSourceRemark_Click shows the unflattened text.
                var sourceRemark = (Data.SourceRemark ?? "").Replace("\r\n", " ").Replace("\n", " ");
                this.lblSourceRemark.Text = sourceRemark;

                // Before OnLoad creates the table, only the header is updated, and OnLoad's own
                // RefreshPage loads the rows later.
                if (this.table != null)
                {
                    await this.table.RefreshPage(resetPage);
                }
            }
        }

        TableLoader<PackDetailRowLayout, PickInfoItem> table;

        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // At design time the loader is never built, so the designer does not run the paging
            // logic.
            if (this.DesignMode) return;
            this.pagingControl1.btnRefresh.Visible = false;
            this.pagingControl1.lblPage.Visible = false;
            // During this delay table is still null, so a SetData call made then updates only the
            // header.
            await Task.Delay(100);

            table = new TableLoader<PackDetailRowLayout, PickInfoItem>(this.tblMain);
            table.SetPager(this.pagingControl1);
            // Pages the list in memory and makes no server call. Example: SkipCount 20 and
            // TakeCount 10 pass items 21 to 30 with the full count. When Data is null or Items is
            // empty, SetPageList is not called.
            table.FetchDataCall = async (input) =>
            {
                if (Data != null && UtilityHelper.IsNotEmpty(Data.Items))
                {
                    table.SetPageList(Data.Items.Count, Data.Items.Skip(input.SkipCount).Take(input.TakeCount).ToList());
                }
                await Task.FromResult(0);
            };
            table.DataClick = async (name, data) =>
            {
                // Clicking the mark column flips Marked by hand and leaves QuantityCheck
                // unchanged. A click on any other column opens a detail dialog, which the using
                // block disposes.
                if (name == "columnMark")
                {
                    data.Marked = !data.Marked;
                    table.UpdateRow(data);
                }
                else
                {
                    using (var form = new PickInfoItemForm())
                    {
                        form.SetData(data);
                        form.ShowDialog(this);
                    }
                }
                await Task.FromResult(0);
            };

            await table.RefreshPage(false);
        }

        private async void btnModify_Click(object sender, EventArgs e)
        {
            int packageCount = 0;
            // The dialog starts at the current count, or at 1 when the count is 0 or less.
            if (CompleteForm.InputPackageNumber(Math.Max(1, Data.PackageCount), out packageCount, this))
            {
                var input = new { id = Data.Id, PackageCount = packageCount };
                // The callback writes the new count into the local Data and refreshes without
                // resetting the page, so no reload from the server is needed.
                await service.Call<object>("ModifyStockPickPackageCount", input, async (_) =>
                {
                    this.Data.PackageCount = input.PackageCount;
                    await this.RefreshData();
                });
            }
        }

        private async void btnPrintMianDan_Click(object sender, EventArgs e)
        {
            // Prints only the "miandan" template for the current Data.
            await new PrintHelper(this, this.Data).Print(true, new List<string> { "miandan" });
        }

        private async void btnPrintQingDan_Click(object sender, EventArgs e)
        {
            await new PrintHelper(this, this.Data).Print(true, new List<string> { "qingdan" });
        }

        private async void btnBack_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the user confirms. The callback then moves the host BaseForm
            // to the "task" page and leaves this page.
            if (UtilityHelper.Confirm("确认退回拣货?", this))
            {
                var input = new { id = Data.Id };
                await service.Call<object>("BackPickingStockPick", input, async (data) =>
                {
                    var form = this.FindForm() as BaseForm;
                    if (form != null)
                    {
                        await form.GoPage("task");
                    }
                });
            }
        }

        private async void btnComplete_Click(object sender, EventArgs e)
        {
            string expressName = null;
            // The user picks a carrier only when ThirdExpress is set and both carrier flags are
            // on. Cancelling that dialog aborts before the count is asked for; in every other case
            // expressName stays null.
            if (this.Data.ShippingType == StockShippingType.ThirdExpress && this.Data.WithBaishi && this.Data.WithShentong)
            {
                var shippingExpressForm = new ShippingExpressForm();
                if (shippingExpressForm.ShowDialog(this.Parent) == DialogResult.OK)
                {
                    expressName = shippingExpressForm.UseExpressName;
                }
                else
                {
                    return;
                }
            }

            int packageCount = 0;
            bool checkPrintMianDan;
            bool checkPrintQingDan;
            // The same dialog also returns two print checkboxes, which are used only after the
            // server call.
            if (CompleteForm.InputPackageNumber(Math.Max(1, Data.PackageCount), out packageCount, out checkPrintMianDan, out checkPrintQingDan, this))
            {
                var input = new { id = Data.Id, packageCount = packageCount, expressName = expressName };
                await service.Call<PickInfo>("PackStockPick", input, async (data) =>
                {
                    if (checkPrintMianDan || checkPrintQingDan)
                    {
                        // Prints from the PickInfo the server returned, not from the local Data.
                        var helper = new PrintHelper(this, data);
                        var list = new List<string>();
                        if (checkPrintMianDan)
                        {
                            list.Add("miandan");
                        }
                        if (checkPrintQingDan)
                        {
                            list.Add("qingdan");
                        }
                        await helper.Print(false, list);
                    }

                    // Navigates to "task" after any printing is done, so this page is never shown
                    // again with the stale Data.
                    var form = this.FindForm() as BaseForm;
                    if (form != null)
                    {
                        await form.GoPage("task");
                    }
                });
            }
        }

        private void lblSourceRemark_Click(object sender, EventArgs e)
        {
            if (this.Data == null) return;

            // The dialog shows the full remark with its original line breaks, in the same font and
            // colours as the header label.
            var form = new BaseForm()
            {
                Width = 700,
                Height = 200,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MinimizeBox = false,
                MaximizeBox = false,
                Text= "源单备注"
            };

            var lbl = new BaseLabel();
            lbl.AutoSize = false;
            lbl.Dock = DockStyle.Fill;
            lbl.Font = this.lblSourceRemark.Font;
            lbl.BackColor = this.lblSourceRemark.BackColor;
            lbl.ForeColor = this.lblSourceRemark.ForeColor;
            lbl.Text = this.Data.SourceRemark ?? "";

            form.Controls.Add(lbl);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();
            // Disposed by hand because a form shown with ShowDialog is not disposed when it
            // closes.
            form.Dispose();
        }

        private async void lblPackageCount_Click(object sender, EventArgs e)
        {
            if (this.Data == null) return;

            // Same condition as the " [修改]" suffix in RefreshData; an alert is shown instead of
            // the dialog.
            if (this.Data.ShippingType == StockShippingType.TakeTheir || !this.Data.CanComplete)
            {
                UtilityHelper.Alert("该单据不能更改送货方式", this);
                return;
            }

            var form = new ShippingTypeForm(this.Data.Id, this.Data.ShippingType);
            if (form.ShowDialog(this.Parent) == DialogResult.OK)
            {
                var input = new { id = this.Data.Id };
                // Reloads the whole order from the server after a change. SetData then resets the
                // table to its first page; a null result shows a toast and keeps the old Data.
                await service.Call<PickInfo>("GetStockPickDetail", input, async (data) =>
                {
                    if (data != null)
                    {
                        await this.SetData(data);
                    }
                    else
                    {
                        UtilityHelper.Toast("刷新失败,请稍后再试", this);
                    }
                });
            }
        }
    }
}
