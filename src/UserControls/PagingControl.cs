/*
 * Lays out three alike buttons and a page label in one 638-by-45 strip. The buttons are public and
 * no click handler is attached here, so their behaviour comes from the code that holds the
 * control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindowsPack.BaseControls;

namespace WindowsPack.UserControls
{
    /// <summary>
    /// Previous, next and refresh buttons with the page label; TableLoader.SetPager drives them.
    /// </summary>
    public class PagingControl : BaseUserControl
    {
        private IContainer components = null;
        public RoundButton btnPrev;
        public RoundButton btnNext;
        public RoundButton btnRefresh;
        public BaseLabel lblPage;

        public PagingControl()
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
        /// Buttons are 120 wide, so lefts of 0, 130 and 260 leave 10-pixel gaps. Every button sits
        /// at the top (y 0) and gets its own Font.
        /// </summary>
        private static RoundButton NewButton(string name, string text, int left, int tabIndex)
        {
            return new RoundButton
            {
                BackColor = Color.White,
                Font = new Font("Microsoft YaHei", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                ForeColor = Color.Black,
                Location = new Point(left, 0),
                Margin = new Padding(0),
                Name = name,
                Size = new Size(120, 45),
                TabIndex = tabIndex,
                Text = text,
                xBorderColor = Color.Gray,
                xMouseDownBackColor = Color.Gainsboro,
                xMouseOverBackColor = Color.FromArgb(230, 230, 230),
                xShowCircle = false
            };
        }

        /// <summary>
        /// lblPage starts at 390, 10 pixels past the last button's right edge at 380, and its width
        /// of 248 ends at 638, the control's width.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPrev = NewButton("btnPrev", "上一页", 0, 0);
            this.btnNext = NewButton("btnNext", "下一页", 130, 1);
            this.btnRefresh = NewButton("btnRefresh", "刷新", 260, 2);
            this.lblPage = new BaseLabel();
            this.SuspendLayout();
            // 
            // lblPage
            // 
            this.lblPage.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblPage.ForeColor = Color.DimGray;
            this.lblPage.Location = new Point(390, 0);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new Size(248, 45);
            this.lblPage.TabIndex = 3;
            this.lblPage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PagingControl
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblPage);
            this.Name = "PagingControl";
            this.Size = new Size(638, 45);
            this.ResumeLayout(false);
        }
    }
}
