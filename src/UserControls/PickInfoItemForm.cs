/*
 * Shows one pick item in a dialog. Callers pass the item to SetData, which stores it and fills the
 * picture and labels through RefreshData; the only button closes the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WindowsPack.BaseControls;
using WindowsPack.Properties;
using WindowsPack.Services.Dto;

namespace WindowsPack.UserControls
{
    /// <summary>
    /// 拣货项目
    /// </summary>
    public partial class PickInfoItemForm : BaseForm
    {
        private PickInfoItem Data;

        public PickInfoItemForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// data must be a PickInfoItem, because RefreshData reads its members directly.
        /// </summary>
        public void SetData(object data)
        {
            this.Data = data as PickInfoItem;

            RefreshData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
         
        /// <summary>
        /// An item with a cover image loads a copy resized to the picture box and shows it zoomed;
        /// an item without one shows the bundled placeholder stretched.
        /// </summary>
        protected void RefreshData()
        {
            if (!string.IsNullOrEmpty(Data.ProductCoverImage))
            {
                picCoverImage.SizeMode = PictureBoxSizeMode.Zoom;

                picCoverImage.ImageLocation = resizeImageUrl(Data.ProductCoverImage, picCoverImage.Width, picCoverImage.Height);

            }
            else
            {
                picCoverImage.SizeMode = PictureBoxSizeMode.StretchImage;

                picCoverImage.Image = Resources.product_noimage;
            }

            lblBarcode.Text = Data.ProductBarcode;
            lblNo.Text = Data.ProductNo;
            lblName.Text = Data.ProductName;
            lblSpec.Text = Data.ProductSpecText;
            lblUnit.Text = Data.ProductUnitText;

            lblQuantity.Text = UtilityHelper.DisplayAsNormal(Data.Quantity); 
        }

        private string resizeImageUrl(string url, int width, int height)
        {
            return url.Split('?').First() + @"?imageView2%2F2%2Fw%2F@w%2Fh%2F@h%2Fq%2F75%7Cimageslim".Replace("@h", height.ToString()).Replace("@w", width.ToString());
        }
    }
}
