/*
 * Shows one pick list as a table row: SetData fills the column labels from a PickList, AsHeader
 * shows the action caption instead of the button, and GetRowContainer returns the flow panel
 * holding the columns.
 */
using System.Windows.Forms;
using WindowsPack.BaseControls;
using WindowsPack.Services.Dto;

namespace WindowsPack.UserControls
{
    public partial class PackTaskRowLayout : BaseRowLayout
    {
        public PackTaskRowLayout()
        {
            InitializeComponent();
        }

        public override void SetData(IData data)
        {
            base.SetData(data);
            PickList model = data as PickList;

            this.columnNo.Text = model.No;
            this.columnState.Text = model.StateDisplay;
            this.columnSource.Text = model.SourceName;
            this.columnPickUser.Text = model.PickUserDisplay;
        }

        public override void AsHeader()
        {
            this.columnComplete.Visible = false;
            this.lblAction.Visible = true;
        }

        public override Control GetRowContainer()
        {
            // The state column is shown only when the panel is wider than 1200 px, so at the
            // designed width of 1070 it stays hidden.
            columnState.Visible = pnlColumns.Width > 1200;
            return this.pnlColumns;
        }
    }
}
