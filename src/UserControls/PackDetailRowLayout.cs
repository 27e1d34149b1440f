/*
 * Shows one pick-order line as a row of label cells in a non-wrapping flow panel, with the mark
 * label in its own panel at the end. SetData copies a PickInfoItem into the cells, AsHeader tints
 * both panels, and GetRowContainer gives the base class that flow panel.
 */
using System.Drawing;
using System.Windows.Forms;
using WindowsPack.BaseControls;
using WindowsPack.Services.Dto;

namespace WindowsPack.UserControls
{
    /// <summary>
    /// One line of a pick order in PickDetailPage's item table. A click on the mark cell reaches
    /// DataClick as "columnMark"; any other cell as "pnlColumns".
    /// </summary>
    public class PackDetailRowLayout : BaseRowLayout
    {
        public FlowLayoutPanel pnlColumns;
        public BaseLabel columnProductNo;
        public CombineNameLabel columnProductName;
        public BaseLabel columnSpec;
        public BaseLabel columnUnit;
        public BaseLabel columnBarcode;
        public BaseLabel columnQuantity;
        public BaseLabel columnQuantityCheck;
        public BasePanel pnlMark;
        public BaseLabel columnMark;

        public PackDetailRowLayout()
        {
            InitializeComponent();
        }

        public override void SetData(IData data)
        {
            base.SetData(data);
            // data must be a PickInfoItem; any other type leaves model null, and the first field
            // read throws.
            PickInfoItem model = data as PickInfoItem;

            this.columnProductNo.Text = model.ProductNo;
            // CombineNameLabel paints the part from " (组合" on in red.
            this.columnProductName.Text = model.IsCombine
                ? $"{model.ProductName} (组合:{model.CombineProductName} {model.CombineProductIndex}/{model.CombineProductCount})"
                : model.ProductName;
            this.columnSpec.Text = model.ProductSpecText;
            this.columnUnit.Text = model.ProductUnitText;
            this.columnBarcode.Text = model.ProductBarcode;
            this.columnQuantity.Text = model.Quantity.DisplayAsNormal();
            this.columnQuantityCheck.Text = model.QuantityCheck.DisplayAsNormal();
            this.columnMark.Text = model.Marked ? "✔" : "";
        }

        public override void AsHeader()
        {
            this.pnlColumns.BackColor = Color.WhiteSmoke;
            this.pnlMark.BackColor = Color.WhiteSmoke;
        }

        public override Control GetRowContainer()
        {
            return this.pnlColumns;
        }

        /// <summary>
        /// The row is 1072 by 40. That is pnlColumns' 1070 by 39 plus 1-pixel padding left, right
        /// and below, where the row's LightGray shows as a border line, also after AsHeader.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlColumns = new FlowLayoutPanel();
            this.columnProductNo = NewCell<BaseLabel>("columnProductNo", "产品编号", 130, 40, ContentAlignment.MiddleCenter);
            this.columnProductName = NewCell<CombineNameLabel>("columnProductName", "产品名称", 300, 40, ContentAlignment.MiddleLeft);
            this.columnSpec = NewCell<BaseLabel>("columnSpec", "规格", 110, 40, ContentAlignment.MiddleCenter);
            this.columnUnit = NewCell<BaseLabel>("columnUnit", "单位", 60, 40, ContentAlignment.MiddleCenter);
            this.columnBarcode = NewCell<BaseLabel>("columnBarcode", "条形码", 150, 40, ContentAlignment.MiddleCenter);
            this.columnQuantity = NewCell<BaseLabel>("columnQuantity", "数量", 70, 40, ContentAlignment.MiddleCenter);
            this.columnQuantityCheck = NewCell<BaseLabel>("columnQuantityCheck", "已配货", 70, 40, ContentAlignment.MiddleCenter);
            this.pnlMark = new BasePanel();
            this.columnMark = NewCell<BaseLabel>("columnMark", "标记", 80, 40, ContentAlignment.MiddleCenter);
            this.pnlColumns.SuspendLayout();
            this.pnlMark.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlColumns
            // 
            this.pnlColumns.BackColor = Color.White;
            this.pnlColumns.Controls.Add(this.columnProductNo);
            this.pnlColumns.Controls.Add(this.columnProductName);
            this.pnlColumns.Controls.Add(this.columnSpec);
            this.pnlColumns.Controls.Add(this.columnUnit);
            this.pnlColumns.Controls.Add(this.columnBarcode);
            this.pnlColumns.Controls.Add(this.columnQuantity);
            this.pnlColumns.Controls.Add(this.columnQuantityCheck);
            this.pnlColumns.Controls.Add(this.pnlMark);
            this.pnlColumns.Dock = DockStyle.Fill;
            this.pnlColumns.Margin = new Padding(0);
            this.pnlColumns.Name = "pnlColumns";
            this.pnlColumns.Size = new Size(1070, 39);
            this.pnlColumns.WrapContents = false;
            // 
            // pnlMark
            // 
            this.pnlMark.BackColor = Color.White;
            this.pnlMark.Controls.Add(this.columnMark);
            this.pnlMark.Margin = new Padding(0);
            this.pnlMark.Name = "pnlMark";
            this.pnlMark.Size = new Size(80, 40);
            // 
            // columnMark
            // 
            this.columnMark.Dock = DockStyle.Fill;
            this.columnMark.ForeColor = Color.Green;
            // 
            // PackDetailRowLayout
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightGray;
            this.Controls.Add(this.pnlColumns);
            this.Margin = new Padding(0);
            this.Name = "PackDetailRowLayout";
            this.Padding = new Padding(1, 0, 1, 1);
            this.Size = new Size(1072, 40);
            this.pnlColumns.ResumeLayout(false);
            this.pnlMark.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
