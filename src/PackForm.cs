/*
 * Hosts the pages inside pnlPage. Each page is created the first time it is asked for and then
 * cached by name. GoPage shows one cached page and hides the rest, records the last list page for
 * GoBack, and passes data only to the detail page. The search box either reloads the current list
 * page, with its text kept in a button's Tag, or sends a scanned code to the detail page. A
 * one-second timer, started only when the local setting allows it, forwards ticks to the task
 * page. OnLoad opens the task page first and then fills the user and tenant labels from two
 * service calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsPack.BaseControls;
using WindowsPack.Properties;
using WindowsPack.Services.Dto;
using WindowsPack.UserControls;

namespace WindowsPack
{
    /// <summary>
    /// 主窗口: the task list, the completed list and the detail page, one shown at a time.
    /// </summary>
    public class PackForm : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private BasePanel pnlTop;
        private BasePanel pnlPage;
        private BackButton btnGoBack;
        private BaseLabel lblUserName;
        private BaseLabel lblTenantName;
        private BaseTextBox txtSearch;
        public RoundButton btnSearch;
        public RoundButton btnSearchNo;
        private RoundButton btnTaskPage;
        private RoundButton btnCompletePage;
        private RoundButton btnSetting;
        private RoundButton btnPassword;
        public Timer refreshTimer;

        /// <summary>
        /// Keys are "task", "complete" and "detail"; every value is also a child of pnlPage, and
        /// InvalidatePage removes it from both places together.
        /// </summary>
        private readonly Dictionary<string, Control> pages = new Dictionary<string, Control>();
        /// <summary>
        /// Null until the first GoPage, and RefreshList returns early while it is null.
        /// </summary>
        private string currentPage;
        /// <summary>
        /// Last list page shown, "task" at start; it is never "detail", so GoBack always lands on a
        /// list.
        /// </summary>
        private string listPage = "task";

        public PackForm()
        {
            InitializeComponent();
            this.Icon = Resources.favicon;
            // The setting is read once, here; the timer's Interval of 1000 ms sets the tick rate.
            if (SettingHelper.GetInfo().AutoRefreshTaskPage)
            {
                refreshTimer.Start();
            }
        }

        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer no pages are built and no service calls run.
            if (DesignMode) return;
            await GoPage("task");
            await service.Call<GetUserInfoOutput>("GetUserInfo", null, async (user) =>
            {
                lblUserName.Text = user.Name;
                await Task.FromResult(0);
            });
            await service.Call<GetLoginTenantOutput>("GetLoginTenant", null, async (tenant) =>
            {
                lblTenantName.Text = tenant.Name;
                await Task.FromResult(0);
            });
        }

        public override async Task GoPage(string name, object data = null, bool refresh = false)
        {
            // Must be read before GetPage runs, because GetPage adds the entry and would make
            // every page look already cached.
            var isNew = !pages.ContainsKey(name);
            Control page;
            switch (name)
            {
                case "task":
                    page = GetPage<PickTaskPage>(name);
                    break;
                case "complete":
                    page = GetPage<PickCompletePage>(name);
                    break;
                case "detail":
                    page = GetPage<PickDetailPage>(name);
                    break;
                // Unknown names leave currentPage, visibility and the back button unchanged.
                default:
                    return;
            }
            currentPage = name;
            foreach (var p in pages.Values)
            {
                p.Visible = p == page;
            }
            btnGoBack.Visible = name == "detail";
            if (name == "detail")
            {
                // SetData is awaited before focus moves to txtSearch, so a scanner's input lands
                // in the box whose Enter key runs SearchNo and then OnScan.
                await ((PickDetailPage)page).SetData(data);
                txtSearch.Focus();
            }
            else
            {
                listPage = name;
                // A new page loads itself; one shown again reloads, so what changed meanwhile shows.
                if (!isNew) await RefreshList(refresh);
            }
        }

        public override async Task GoBack(bool refresh = false)
        {
            // The refresh flag reaches RefreshList as resetPage, unless the list page was
            // invalidated and is built again as a new page.
            await GoPage(listPage, null, refresh);
        }

        /// <summary>
        /// The next GoPage with this name builds a fresh page. If this is the current page,
        /// currentPage still names it, so RefreshList finds no entry and does nothing until another
        /// GoPage.
        /// </summary>
        public override void InvalidatePage(string name)
        {
            Control page;
            if (pages.TryGetValue(name, out page))
            {
                pages.Remove(name);
                pnlPage.Controls.Remove(page);
                page.Dispose();
            }
        }

        /// <summary>
        /// Creates the page docked to fill pnlPage, registers it under the name and returns the
        /// cached instance on later calls; the cast assumes each name is always asked for with the
        /// same type, as GoPage does.
        /// </summary>
        private T GetPage<T>(string name) where T : Control, new()
        {
            Control page;
            if (!pages.TryGetValue(name, out page))
            {
                page = new T { Dock = DockStyle.Fill };
                pages[name] = page;
                pnlPage.Controls.Add(page);
            }
            return (T)page;
        }

        private async Task RefreshList(bool resetPage)
        {
            Control page;
            if (currentPage == null || !pages.TryGetValue(currentPage, out page)) return;
            // Only the two list pages have RefreshData; the detail page is never reloaded this
            // way.
            if (page is PickTaskPage) await ((PickTaskPage)page).RefreshData(resetPage);
            if (page is PickCompletePage) await ((PickCompletePage)page).RefreshData(resetPage);
        }

        private async void btnSearch_Click(object sender, EventArgs e)
        {
            var text = txtSearch.Text.Trim();
            // Blank text stores null in the Tag; the list is reloaded from its first page because
            // resetPage is true.
            btnSearch.Tag = text.Length > 0 ? text : null;
            await RefreshList(true);
        }

        private async void btnSearchNo_Click(object sender, EventArgs e)
        {
            await SearchNo();
        }

        private async void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                await SearchNo();
            }
        }

        /// <summary>
        /// On the detail page the text is a scanned code; elsewhere it is an order number, used once.
        /// </summary>
        private async Task SearchNo()
        {
            var text = txtSearch.Text.Trim();
            if (currentPage == "detail")
            {
                // The box is cleared before the scan so the next scan starts empty; a blank scan
                // is dropped.
                txtSearch.Text = string.Empty;
                if (text.Length > 0) await ((PickDetailPage)pages["detail"]).OnScan(text);
                return;
            }
            // Only btnSearchNo.Tag is set here, so a filter left in btnSearch.Tag by the other
            // button stays in place.
            btnSearchNo.Tag = text.Length > 0 ? text : null;
            await RefreshList(true);
        }

        private async void refreshTimer_Tick(object sender, EventArgs e)
        {
            Control page;
            // Ticks reach the task page only once it has been created, and they arrive even while
            // it is hidden.
            if (pages.TryGetValue("task", out page))
            {
                await ((PickTaskPage)page).TickAutoRefresh();
            }
        }

        private async void btnGoBack_Click(object sender, EventArgs e)
        {
            await GoBack();
        }

        private async void btnTaskPage_Click(object sender, EventArgs e)
        {
            await GoPage("task");
        }

        private async void btnCompletePage_Click(object sender, EventArgs e)
        {
            await GoPage("complete");
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            // Both dialogs are modal and owned by this window, so the page under them waits until
            // they close.
            new SettingForm().ShowDialog(this);
        }

        private void btnPassword_Click(object sender, EventArgs e)
        {
            new PasswordForm().ShowDialog(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared style for the top-bar buttons. The right anchor keeps them at the same distance
        /// from the right edge when the window is resized; for example, left 560 with width 80 ends
        /// at 640, leaving 10 px before the next button at 650.
        /// </summary>
        private static RoundButton NewButton(string name, string text, int left, int width)
        {
            return new RoundButton
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                BackColor = Color.FromArgb(22, 155, 213),
                Font = new Font("Microsoft YaHei", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                ForeColor = Color.White,
                Location = new Point(left, 15),
                Margin = new Padding(0),
                Name = name,
                Size = new Size(width, 40),
                Text = text,
                xBorderColor = Color.White,
                xMouseDownBackColor = Color.FromArgb(16, 122, 168),
                xMouseOverBackColor = Color.FromArgb(18, 139, 191),
                xShowCircle = false
            };
        }

        /// <summary>
        /// The timer is built with the components container, so Dispose also disposes the timer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new BasePanel();
            this.pnlPage = new BasePanel();
            this.btnGoBack = new BackButton();
            this.lblUserName = new BaseLabel();
            this.lblTenantName = new BaseLabel();
            this.txtSearch = new BaseTextBox();
            this.btnSearchNo = NewButton("btnSearchNo", "单号", 560, 80);
            this.btnSearch = NewButton("btnSearch", "搜索", 650, 80);
            this.btnTaskPage = NewButton("btnTaskPage", "待打包", 760, 100);
            this.btnCompletePage = NewButton("btnCompletePage", "已打包", 870, 100);
            this.btnSetting = NewButton("btnSetting", "设置", 980, 80);
            this.btnPassword = NewButton("btnPassword", "修改密码", 1070, 100);
            this.refreshTimer = new Timer(this.components);
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = Color.FromArgb(22, 155, 213);
            this.pnlTop.Controls.Add(this.btnGoBack);
            this.pnlTop.Controls.Add(this.lblUserName);
            this.pnlTop.Controls.Add(this.lblTenantName);
            this.pnlTop.Controls.Add(this.txtSearch);
            this.pnlTop.Controls.Add(this.btnSearchNo);
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.Controls.Add(this.btnTaskPage);
            this.pnlTop.Controls.Add(this.btnCompletePage);
            this.pnlTop.Controls.Add(this.btnSetting);
            this.pnlTop.Controls.Add(this.btnPassword);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(1200, 70);
            // 
            // btnGoBack
            // 
            this.btnGoBack.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnGoBack.ForeColor = Color.White;
            this.btnGoBack.Location = new Point(10, 15);
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.Size = new Size(110, 40);
            this.btnGoBack.Text = "返回";
            this.btnGoBack.Visible = false;
            this.btnGoBack.xHasArrow = true;
            this.btnGoBack.xMouseDownForeColor = Color.Gainsboro;
            this.btnGoBack.xMouseOverForeColor = Color.WhiteSmoke;
            this.btnGoBack.Click += new EventHandler(this.btnGoBack_Click);
            // 
            // lblUserName
            // 
            this.lblUserName.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblUserName.ForeColor = Color.White;
            this.lblUserName.Location = new Point(130, 8);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(200, 27);
            this.lblUserName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTenantName
            // 
            this.lblTenantName.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTenantName.ForeColor = Color.White;
            this.lblTenantName.Location = new Point(130, 36);
            this.lblTenantName.Name = "lblTenantName";
            this.lblTenantName.Size = new Size(200, 24);
            this.lblTenantName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtSearch.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtSearch.Location = new Point(340, 17);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(210, 36);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new KeyEventHandler(this.txtSearch_KeyDown);
            this.btnSearchNo.Click += new EventHandler(this.btnSearchNo_Click);
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.btnTaskPage.Click += new EventHandler(this.btnTaskPage_Click);
            this.btnCompletePage.Click += new EventHandler(this.btnCompletePage_Click);
            this.btnSetting.Click += new EventHandler(this.btnSetting_Click);
            this.btnPassword.Click += new EventHandler(this.btnPassword_Click);
            // 
            // pnlPage
            // 
            this.pnlPage.BackColor = Color.White;
            this.pnlPage.Dock = DockStyle.Fill;
            this.pnlPage.Name = "pnlPage";
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 1000;
            this.refreshTimer.Tick += new EventHandler(this.refreshTimer_Tick);
            // 
            // PackForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1200, 760);
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.pnlTop);
            this.MinimumSize = new Size(1100, 700);
            this.Name = "PackForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "打包";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
