/*
 * Shows the current user's pick lists in a paged table and opens a list's detail when a row is
 * clicked. OnLoad sets up the loader, whose fetch reads search terms from the host PackForm's
 * search buttons and calls SearchStockPickList. Auto-refresh is on while the button text holds a
 * check mark, a choice saved in settings. TickAutoRefresh counts down in the button's Tag and
 * refreshes when the countdown ends, or stops the form's refreshTimer when auto-refresh doesn't
 * apply.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsPack.BaseControls;
using WindowsPack.Services.Dto;

namespace WindowsPack.UserControls
{
    public partial class PickTaskPage : BaseUserControl
    {
        /// <summary>
        /// When true, OnLoad skips its second 100 ms wait before the first load.
        /// </summary>
        public bool FastLoad;
        private const int AUTO_REFRESH_SECOND = 30;
        private TableControl.TableLoader<PackTaskRowLayout, PickList> table;
        /// <summary>
        /// Set after each successful fetch; the countdown runs only while it is true.
        /// </summary>
        private bool isFirstPageNotFullRows;

        public PickTaskPage()
        {
            InitializeComponent();
        }

        public async Task RefreshData(bool resetPage = false)
        {
            // Does nothing until OnLoad has built the loader.
            if (table != null) await table.RefreshPage(resetPage);
        }
        public async Task TickAutoRefresh()
        {
            if (this.isFirstPageNotFullRows && btnAutoRefresh.Text.Contains("✔"))
            {
                // Tag holds the seconds left; null restarts the countdown at AUTO_REFRESH_SECOND,
                // so any fetch that clears Tag also restarts it.
                var second = btnAutoRefresh.Tag != null ? (int)btnAutoRefresh.Tag : AUTO_REFRESH_SECOND;
                // From a null Tag the first tick gives 29, and each later tick takes one off; the
                // tick that finds 1 resets the text and refreshes.
                if (second == 1)
                {
                    btnAutoRefresh.Text = "✔自动刷新";
                    btnAutoRefresh.Tag = null;
                    await RefreshData();
                }
                else
                {
                    second--;
                    btnAutoRefresh.Text = "✔自动刷新(" + second + "s)";
                    btnAutoRefresh.Tag = second;
                }
            }
            else
            {
                // Stops ticks until the button starts the timer again.
                var form = this.FindForm() as PackForm;
                if (form != null) form.refreshTimer.Stop();
            }
        }
        protected async override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.DesignMode) return;

            await Task.Delay(100);
            var setting = SettingHelper.GetInfo();
            if (setting.AutoRefreshTaskPage)
            {
                // Tag is left as it is, so a saved countdown carries on.
                btnAutoRefresh.Text = "✔自动刷新";
            }
            else
            {
                btnAutoRefresh.Text = "自动刷新";
                btnAutoRefresh.Tag = null;
            }

            table = new TableControl.TableLoader<PackTaskRowLayout, PickList>(tblMain);
            table.SetPager(pagingControl1);
            table.FetchDataCall = async (input) =>
            {
                string search = null, no = null;
                var form = this.FindForm() as PackForm;
                if (form != null)
                {
                    // No is cleared once read, so a number search applies to one fetch only.
                    search = form.btnSearch.Tag as string;
                    no = form.btnSearchNo.Tag as string;
                    if (no != null)
                    {
                        form.btnSearchNo.Tag = null;
                    }
                }

                btnAutoRefresh.Tag = null;
                var sInput = new { input.TakeCount, input.SkipCount, OnlyMyTask = true, Search = search, No = no };
                await service.Call<PageResultInfo<PickList>>("SearchStockPickList", sInput,
                async (data) =>
                {
                    table.SetPageList(data.TotalCount, data.Items);
                    // For example, with TakeCount 20 and SkipCount 0, a TotalCount of 18 gives
                    // true (18 < 19), while 19 gives false.
                    this.isFirstPageNotFullRows = sInput.SkipCount == 0 && data.TotalCount < sInput.TakeCount - 1;
                    await Task.FromResult(0);
                },
                async (data, exception) =>
                {
                    btnAutoRefresh.Tag = null;
                    await Task.FromResult(0);
                });
            };
            table.DataClick = async (name, data) =>
            {
                // The row's complete button only shows an alert; completion happens on the detail
                // page.
                if (name == "columnComplete")
                {
                    UtilityHelper.Alert("请在详情操作", this);
                    return;
                }
                var form = this.FindForm() as BaseForm;
                if (form == null) return;
                // Any other click loads the pick detail and navigates to the "detail" page with
                // it.
                await service.Call<PickInfo>("GetStockPickDetail", new { Id = data.Id },
                async (data2) =>
                {
                    await form.GoPage("detail", data2);
                });
            };

            if (!this.FastLoad) await Task.Delay(100);
            await table.RefreshPage();
        }

        private void btnAutoRefresh_Click(object sender, EventArgs e)
        {
            var setting = SettingHelper.GetInfo();
            // Clearing Tag when turning off means the next start counts from AUTO_REFRESH_SECOND.
            if (btnAutoRefresh.Text.Contains("✔"))
            {
                btnAutoRefresh.Text = "自动刷新";
                btnAutoRefresh.Tag = null;
                setting.AutoRefreshTaskPage = false;
                var form = this.FindForm() as PackForm;
                if (form != null) form.refreshTimer.Stop();
            }
            else
            {
                btnAutoRefresh.Text = "✔自动刷新";
                setting.AutoRefreshTaskPage = true;
                var form = this.FindForm() as PackForm;
                if (form != null) form.refreshTimer.Start();
            }
            // Saves the choice so OnLoad restores it next time.
            SettingHelper.SaveInfo(setting);
        }
    }
}
