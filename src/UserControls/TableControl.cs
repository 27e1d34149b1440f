/*
 * Provides a bordered panel that shows one page of data as stacked fixed-height rows, plus a
 * loader that builds those rows and pages through data. TableLoader scales the header cells to the
 * panel width and creates as many hidden rows as fit. It sets the page size to that row count.
 * RefreshPage passes a page request to FetchDataCall, and the data comes back through SetPageList,
 * which fills the rows and updates the optional pager. One extra item is requested so that a
 * following page can be detected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsPack;
using WindowsPack.Services;
using WindowsPack.BaseControls;
using WindowsPack.Services.Dto;

namespace WindowsPack.UserControls
{
    public class TableControl : BaseUserControl
    {
        private IContainer components;
        private BasePanel basePanel1;
        /// <summary>
        /// The loader adds the header and every row directly into this panel and sizes them from
        /// its width and height.
        /// </summary>
        public BasePanel pnlRows;

        public TableControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// basePanel1 is light gray with 1 px top padding, so a gray line shows above the white
        /// pnlRows; the control's 30 px padding surrounds both.
        /// </summary>
        private void InitializeComponent()
        {
            this.basePanel1 = new BasePanel();
            this.pnlRows = new BasePanel();
            this.basePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel1
            // 
            this.basePanel1.BackColor = Color.LightGray;
            this.basePanel1.Controls.Add(this.pnlRows);
            this.basePanel1.Dock = DockStyle.Fill;
            this.basePanel1.Location = new Point(30, 30);
            this.basePanel1.Margin = new Padding(0);
            this.basePanel1.Name = "basePanel1";
            this.basePanel1.Padding = new Padding(0, 1, 0, 0);
            this.basePanel1.Size = new Size(1063, 366);
            this.basePanel1.TabIndex = 0;
            // 
            // pnlRows
            // 
            this.pnlRows.BackColor = Color.White;
            this.pnlRows.Dock = DockStyle.Fill;
            this.pnlRows.Location = new Point(0, 1);
            this.pnlRows.Margin = new Padding(0);
            this.pnlRows.Name = "pnlRows";
            this.pnlRows.Size = new Size(1063, 365);
            this.pnlRows.TabIndex = 0;
            // 
            // TableControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.basePanel1);
            this.Name = "TableControl";
            this.Padding = new Padding(30);
            this.Size = new Size(1123, 426);
            this.basePanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// new() lets the loader create the header and rows itself. IData gives the Id that
        /// UpdateRow matches on.
        /// </summary>
        public class TableLoader<TRowLayout, TData>
            where TRowLayout : BaseRowLayout, new()
            where TData : class, IData
        {
            public TRowLayout Header;
            public List<TRowLayout> Rows;

            public int PageSize { get { return pageInput.TakeCount; } }
            /// <summary>
            /// For example, SkipCount 18 and TakeCount 9 give page 3.
            /// </summary>
            public int PageIndex { get { return pageInput.SkipCount / pageInput.TakeCount + 1; } }

            /// <summary>
            /// Must be set before RefreshPage or GotoPage. Its data reaches the rows only when
            /// SetPageList is called.
            /// </summary>
            public Func<PageListInput, Task> FetchDataCall;
            public Func<string, TData, Task> DataClick;

            TableControl Table;
            PagingControl Pager;
            PageListInput pageInput;
            int totalCount;

            /// <summary>
            /// Rows are built from the panel's size at this moment; call BuildRows again after the
            /// panel is resized.
            /// </summary>
            public TableLoader(TableControl table)
            {
                this.Table = table;
                this.BuildRows();
            }

            /// <summary>
            /// Prev and Next only move SkipCount by one page; SetPageList disables them at either
            /// end.
            /// </summary>
            public void SetPager(PagingControl pager)
            {
                this.Pager = pager;
                Pager.lblPage.Text = String.Empty;

                Pager.btnPrev.Click += async (a, b) =>
                {
                    this.pageInput.SkipCount -= this.pageInput.TakeCount;
                    await this.RefreshPage();
                };

                Pager.btnNext.Click += async (a, b) =>
                {
                    this.pageInput.SkipCount += this.pageInput.TakeCount;
                    await this.RefreshPage();
                };

                Pager.btnRefresh.Click += async (a, b) =>
                {
                    await this.RefreshPage();
                };
            }

            public void BuildRows()
            {
                Table.pnlRows.SuspendLayout(); 

                // Rebuilding clears and disposes the old header and rows so they are not stacked twice.
                if (Header != null || Rows != null)
                {
                    Table.pnlRows.Controls.Clear();
                    Header?.Dispose();
                    Rows?.ForEach(a => a.Dispose());
                }

                Header = new TRowLayout();
                Header.AsHeader();

                int rowWidth = Table.pnlRows.Width;
                // Every row is given the header's height when rows are stacked and counted.
                int rowHeight = Header.Height;

                Header.Top = 0;
                Header.Width = rowWidth;


                int maxWidth = (Table.pnlRows.Width - Table.pnlRows.Padding.Left - Table.pnlRows.Padding.Right);
                int normalWidth = 0;
                int panelWidth = 0;

                foreach (Control c in Header.GetRowContainer().Controls)
                {
                    if (!c.Visible)
                    {
                        continue;
                    }                    

                    if (c is BasePanel)
                    {
                        panelWidth += c.Width + c.Margin.Left + c.Margin.Right + c.Padding.Left + c.Padding.Right;
                    }
                    else
                    {
                        normalWidth += c.Width + c.Margin.Left + c.Margin.Right + c.Padding.Left + c.Padding.Right;
                    }
                }

                // Only non-panel cells are stretched. For example, maxWidth 1063, panelWidth 63
                // and normalWidth 500 give percent 2.0, so a 100 px cell becomes 200 px.
                double percent = (maxWidth - panelWidth) / (double)normalWidth;

                var cellWidths = new List<int>();
                foreach (Control c in Header.GetRowContainer().Controls)
                {
                    if (c.Visible && !(c is BasePanel))
                    {
                        c.Width = (int)(c.Width * percent);
                    }
                    // Hidden cells are recorded too, so index i here matches the i-th control of
                    // each row. This requires every row to have the same controls in the same
                    // order as the header.
                    cellWidths.Add(c.Width);
                }

                Table.pnlRows.Controls.Add(Header);

                Rows = new List<TRowLayout>();

                // For example, a height of 365 with rows of 35 gives 10 slots: the header plus 9
                // data rows, so TakeCount is 9.
                int rowCount = Table.pnlRows.Height / rowHeight;

                this.pageInput = new PageListInput
                {
                    TakeCount = rowCount - 1
                };

                // Starts at 1 because slot 0 holds the header.
                for (int i = 1; i < rowCount; i++)
                {
                    var row = new TRowLayout();
                    row.Top = i * rowHeight;
                    row.Width = rowWidth;

                    int idx = 0;
                    foreach (Control c in row.GetRowContainer().Controls)
                    {
                        if (c.Visible)
                        {
                            c.Width = cellWidths[idx];
                        }
                        ++idx;
                    }

                    row.Visible = false;
                    // Row clicks go through dataClick, which casts the data to TData before
                    // calling DataClick.
                    row.DataClick = this.dataClick;

                    this.Table.pnlRows.Controls.Add(row);

                    Rows.Add(row);
                }

                Table.pnlRows.ResumeLayout();
            }

            public async Task RefreshPage(bool resetPage=false)
            {
                if (resetPage)
                {
                    this.pageInput.SkipCount = 0;
                }
                // Asks for one item more than the rows can show, for example 10 for 9 rows. The
                // extra item is never displayed because Rows has only TakeCount entries, but it
                // tells SetPageList that a next page exists.
                await this.FetchDataCall(new PageListInput
                {
                    TakeCount = this.pageInput.TakeCount + 1,
                    SkipCount = this.pageInput.SkipCount
                });
            }

            public void SetPageList(int totalCount, List<TData> items)
            {
                Table.pnlRows.SuspendLayout();
                this.totalCount = totalCount;
                int i = 0;
                foreach (var row in this.Rows)
                {
                    // Rows past the end of items are hidden, so a short last page leaves empty
                    // slots invisible.
                    if (i < items.Count)
                    {
                        row.SetData(items[i]);
                        row.Show();
                    }
                    else
                    {
                        row.Hide();
                    }
                    ++i;
                }

                if (Pager != null)
                {
                    Pager.btnPrev.Enabled = this.pageInput.SkipCount > 0;
                    Pager.btnNext.Enabled = items.Count > this.pageInput.TakeCount;
                    Pager.btnPrev.ForeColor = Pager.btnPrev.Enabled ? Pager.btnRefresh.ForeColor : Color.LightGray;
                    Pager.btnNext.ForeColor = Pager.btnNext.Enabled ? Pager.btnRefresh.ForeColor : Color.LightGray;
                    // For example, SkipCount 18, TakeCount 9 and totalCount 40 give "3/5页  共40条",
                    // since 40/9 rounds up to 5.
                    Pager.lblPage.Text = $"{pageInput.SkipCount / pageInput.TakeCount + 1}/{Math.Ceiling((double)totalCount / pageInput.TakeCount)}页  共{totalCount}条";
                }
                Table.pnlRows.ResumeLayout();
            }

            /// <summary>
            /// Only the lower bound is clamped; a page past the end fetches an empty list.
            /// </summary>
            public async Task GotoPage(int page)
            {
                if (page < 1)
                {
                    page = 1;
                }
                this.pageInput.SkipCount = this.pageInput.TakeCount * (page - 1);
                await this.RefreshPage();
            }

            public void UpdateRow(TData data)
            {
                // Hidden rows may still hold data from an earlier page, or none yet, so only visible
                // rows are matched. Data that is not on the current page is ignored.
                var row = this.Rows.FirstOrDefault(a => a.Visible && a.Data.Id == data.Id);

                if (row != null)
                {
                    row.SetData(data);
                }
            }

            /// <summary>
            /// data becomes null here if it is not a TData.
            /// </summary>
            async Task dataClick(string name, IData data)
            {
                if (DataClick != null)
                {
                    await DataClick(name, data as TData);
                }
            }
        }
    }
}
