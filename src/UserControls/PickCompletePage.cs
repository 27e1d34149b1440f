/*
 * Shows a paged table of pick lists, fetched through the "SearchStockPickList" service call and
 * filtered by search values kept in the Tag properties of the parent PackForm's search buttons.
 * OnLoad waits briefly, then builds a table loader over tblMain and attaches it to the pager. It
 * then sets the fetch and row-click callbacks and loads the current page. A click on the modify
 * column asks for a package count, saves it and updates that row in place. Any other click fetches
 * the pick detail and moves to the "detail" page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsPack.BaseControls;
using WindowsPack.Services.Dto;

namespace WindowsPack.UserControls
{
    public partial class PickCompletePage : BaseUserControl
    {
        public bool FastLoad = false;
        public PickCompletePage()
        {
            InitializeComponent();
        }

        private TableControl.TableLoader<PackCompleteRowLayout, PickList> table;

        /// <summary>
        /// Does nothing until OnLoad has created the loader, so calls made before loading fetch no
        /// data.
        /// </summary>
        public async Task RefreshData(bool resetPage = false)
        {
            if (table != null)
            {
                await table.RefreshPage(resetPage);
            }
        }

        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer the loader and service calls are skipped, so the control is drawn
            // without data.
            if (DesignMode)
            {
                return;
            }
            await Task.Delay(100);

            table = new TableControl.TableLoader<PackCompleteRowLayout, PickList>(tblMain);
            table.SetPager(pagingControl1);

            table.FetchDataCall = async input =>
            {
                var search = default(string);
                var searchNo = default(string);
                var parentForm = this.FindForm() as PackForm;
                if (parentForm != null)
                {
                    search = parentForm.btnSearch.Tag as string;
                    searchNo = parentForm.btnSearchNo.Tag as string;
                    if (searchNo != null)
                    {
                        // The order number is cleared once read, so it filters only this fetch;
                        // later page changes and refreshes use the text search alone.
                        parentForm.btnSearchNo.Tag = null;
                    }
                }

                // SkipCount counts items, not pages, as PageListInput and the task page send it.
                var reqParam = new
                {
                    TakeCount = input.TakeCount,
                    SkipCount = input.SkipCount,
                    updatePageNo = true,
                    search = search,
                    No = searchNo,
                };

                await service.Call<PageResultInfo<PickList>>("SearchStockPickList", reqParam, async (data) =>
                {
                    table.SetPageList(data.TotalCount, data.Items);
                });
            };
            table.DataClick = async (name, data) =>
            {
                if (name == "columnModify")
                {
                    int packageCount;
                    // The input starts at the row's current count, raised to at least 1, so a
                    // count of 0 opens as 1; the save runs only when the call returns true.
                    if (CompleteForm.InputPackageNumber(Math.Max(1, data.PackageCount), out packageCount, this))
                    {
                        var cInput = new { Id = data.Id, PackageCount = packageCount };
                        await service.Call<object>("ModifyStockPickPackageCount", cInput, async (data2) =>
                        {
                            // The row changes locally only inside the callback passed to
                            // service.Call, after the modify call.
                            data.PackageCount = cInput.PackageCount;
                            table.UpdateRow(data);
                        });
                    }
                }
                else
                {
                    // Opening the detail needs a BaseForm host; without one the click does
                    // nothing.
                    var form = this.FindForm() as BaseForm;
                    if (form != null)
                    {
                        var cInput = new { Id = data.Id };
                        await service.Call<PickInfo>("GetStockPickDetail", cInput, async (data2) =>
                        {
                            await form.GoPage("detail", data2);
                        });
                    }
                }
            };
            // When FastLoad is set, this second delay is skipped and the first fetch starts
            // sooner.
            if (FastLoad == false) await Task.Delay(100);
            await table.RefreshPage(false);

        }
    }
}
