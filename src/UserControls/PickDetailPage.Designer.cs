namespace WindowsPack.UserControls
{
    partial class PickDetailPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.basePanel2 = new WindowsPack.BaseControls.BasePanel();
            this.tblMain = new TableControl();
            this.basePanel3 = new WindowsPack.BaseControls.BasePanel();
            this.lblPackUser = new WindowsPack.BaseControls.BaseLabel();
            this.lblPickUser = new WindowsPack.BaseControls.BaseLabel();
            this.lblSourceRemark = new WindowsPack.BaseControls.BaseLabel();
            this.lblPackageCount = new WindowsPack.BaseControls.BaseLabel();
            this.lblState = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel19 = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel17 = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel2 = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel5 = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel3 = new WindowsPack.BaseControls.BaseLabel();
            this.lblWantDate = new WindowsPack.BaseControls.BaseLabel();
            this.lblReceiveAddress = new WindowsPack.BaseControls.BaseLabel();
            this.lblContactMobile = new WindowsPack.BaseControls.BaseLabel();
            this.lblContactPerson = new WindowsPack.BaseControls.BaseLabel();
            this.lblClientName = new WindowsPack.BaseControls.BaseLabel();
            this.lblNo = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel15 = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel13 = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel11 = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel9 = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel7 = new WindowsPack.BaseControls.BaseLabel();
            this.baseLabel1 = new WindowsPack.BaseControls.BaseLabel();
            this.basePanel1 = new WindowsPack.BaseControls.BasePanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnComplete = new WindowsPack.BaseControls.RoundButton();
            this.btnBack = new WindowsPack.BaseControls.RoundButton();
            this.btnModify = new WindowsPack.BaseControls.RoundButton();
            this.btnPrintQingDan = new WindowsPack.BaseControls.RoundButton();
            this.btnPrintMianDan = new WindowsPack.BaseControls.RoundButton();
            this.pagingControl1 = new WindowsPack.UserControls.PagingControl();
            this.basePanel2.SuspendLayout();
            this.basePanel3.SuspendLayout();
            this.basePanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel2
            // 
            this.basePanel2.Controls.Add(this.tblMain);
            this.basePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel2.Location = new System.Drawing.Point(0, 150);
            this.basePanel2.Margin = new System.Windows.Forms.Padding(0);
            this.basePanel2.Name = "basePanel2";
            this.basePanel2.Size = new System.Drawing.Size(1000, 519);
            this.basePanel2.TabIndex = 4;
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Name = "tblMain";
            this.tblMain.Padding = new System.Windows.Forms.Padding(30, 10, 30, 30);
            this.tblMain.Size = new System.Drawing.Size(1000, 519);
            this.tblMain.TabIndex = 0;
            // 
            // basePanel3
            // 
            this.basePanel3.Controls.Add(this.lblPackUser);
            this.basePanel3.Controls.Add(this.lblPickUser);
            this.basePanel3.Controls.Add(this.lblSourceRemark);
            this.basePanel3.Controls.Add(this.lblPackageCount);
            this.basePanel3.Controls.Add(this.lblState);
            this.basePanel3.Controls.Add(this.baseLabel19);
            this.basePanel3.Controls.Add(this.baseLabel17);
            this.basePanel3.Controls.Add(this.baseLabel2);
            this.basePanel3.Controls.Add(this.baseLabel5);
            this.basePanel3.Controls.Add(this.baseLabel3);
            this.basePanel3.Controls.Add(this.lblWantDate);
            this.basePanel3.Controls.Add(this.lblReceiveAddress);
            this.basePanel3.Controls.Add(this.lblContactMobile);
            this.basePanel3.Controls.Add(this.lblContactPerson);
            this.basePanel3.Controls.Add(this.lblClientName);
            this.basePanel3.Controls.Add(this.lblNo);
            this.basePanel3.Controls.Add(this.baseLabel15);
            this.basePanel3.Controls.Add(this.baseLabel13);
            this.basePanel3.Controls.Add(this.baseLabel11);
            this.basePanel3.Controls.Add(this.baseLabel9);
            this.basePanel3.Controls.Add(this.baseLabel7);
            this.basePanel3.Controls.Add(this.baseLabel1);
            this.basePanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.basePanel3.Location = new System.Drawing.Point(0, 0);
            this.basePanel3.Name = "basePanel3";
            this.basePanel3.Size = new System.Drawing.Size(1000, 150);
            this.basePanel3.TabIndex = 3;
            // 
            // lblPackUser
            // 
            this.lblPackUser.AutoSize = true;
            this.lblPackUser.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPackUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPackUser.Location = new System.Drawing.Point(112, 80);
            this.lblPackUser.Name = "lblPackUser";
            this.lblPackUser.Size = new System.Drawing.Size(39, 21);
            this.lblPackUser.TabIndex = 0;
            this.lblPackUser.Text = "text";
            this.lblPackUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPickUser
            // 
            this.lblPickUser.AutoSize = true;
            this.lblPickUser.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPickUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPickUser.Location = new System.Drawing.Point(112, 54);
            this.lblPickUser.Name = "lblPickUser";
            this.lblPickUser.Size = new System.Drawing.Size(39, 21);
            this.lblPickUser.TabIndex = 0;
            this.lblPickUser.Text = "text";
            this.lblPickUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSourceRemark
            // 
            this.lblSourceRemark.AutoSize = true;
            this.lblSourceRemark.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSourceRemark.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSourceRemark.Location = new System.Drawing.Point(112, 128);
            this.lblSourceRemark.Name = "lblSourceRemark";
            this.lblSourceRemark.Size = new System.Drawing.Size(39, 21);
            this.lblSourceRemark.TabIndex = 0;
            this.lblSourceRemark.Text = "text";
            this.lblSourceRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSourceRemark.Click += new System.EventHandler(this.lblSourceRemark_Click);
            // 
            // lblPackageCount
            // 
            this.lblPackageCount.AutoSize = true;
            this.lblPackageCount.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPackageCount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPackageCount.Location = new System.Drawing.Point(112, 104);
            this.lblPackageCount.Name = "lblPackageCount";
            this.lblPackageCount.Size = new System.Drawing.Size(39, 21);
            this.lblPackageCount.TabIndex = 0;
            this.lblPackageCount.Text = "text";
            this.lblPackageCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPackageCount.Click += new System.EventHandler(this.lblPackageCount_Click);
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblState.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblState.Location = new System.Drawing.Point(112, 33);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(39, 21);
            this.lblState.TabIndex = 0;
            this.lblState.Text = "text";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // baseLabel19
            // 
            this.baseLabel19.AutoSize = true;
            this.baseLabel19.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel19.ForeColor = System.Drawing.Color.DimGray;
            this.baseLabel19.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.baseLabel19.Location = new System.Drawing.Point(41, 80);
            this.baseLabel19.Name = "baseLabel19";
            this.baseLabel19.Size = new System.Drawing.Size(74, 21);
            this.baseLabel19.TabIndex = 0;
            this.baseLabel19.Text = "打包员：";
            this.baseLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseLabel17
            // 
            this.baseLabel17.AutoSize = true;
            this.baseLabel17.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel17.ForeColor = System.Drawing.Color.DimGray;
            this.baseLabel17.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.baseLabel17.Location = new System.Drawing.Point(41, 54);
            this.baseLabel17.Name = "baseLabel17";
            this.baseLabel17.Size = new System.Drawing.Size(74, 21);
            this.baseLabel17.TabIndex = 0;
            this.baseLabel17.Text = "拣货员：";
            this.baseLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseLabel2
            // 
            this.baseLabel2.AutoSize = true;
            this.baseLabel2.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel2.ForeColor = System.Drawing.Color.DimGray;
            this.baseLabel2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.baseLabel2.Location = new System.Drawing.Point(25, 128);
            this.baseLabel2.Name = "baseLabel2";
            this.baseLabel2.Size = new System.Drawing.Size(90, 21);
            this.baseLabel2.TabIndex = 0;
            this.baseLabel2.Text = "源单备注：";
            this.baseLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseLabel5
            // 
            this.baseLabel5.AutoSize = true;
            this.baseLabel5.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel5.ForeColor = System.Drawing.Color.DimGray;
            this.baseLabel5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.baseLabel5.Location = new System.Drawing.Point(41, 104);
            this.baseLabel5.Name = "baseLabel5";
            this.baseLabel5.Size = new System.Drawing.Size(74, 21);
            this.baseLabel5.TabIndex = 0;
            this.baseLabel5.Text = "包裹数：";
            this.baseLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseLabel3
            // 
            this.baseLabel3.AutoSize = true;
            this.baseLabel3.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel3.ForeColor = System.Drawing.Color.DimGray;
            this.baseLabel3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.baseLabel3.Location = new System.Drawing.Point(25, 31);
            this.baseLabel3.Name = "baseLabel3";
            this.baseLabel3.Size = new System.Drawing.Size(90, 21);
            this.baseLabel3.TabIndex = 0;
            this.baseLabel3.Text = "拣货状态：";
            this.baseLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWantDate
            // 
            this.lblWantDate.AutoSize = true;
            this.lblWantDate.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWantDate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWantDate.Location = new System.Drawing.Point(468, 104);
            this.lblWantDate.Name = "lblWantDate";
            this.lblWantDate.Size = new System.Drawing.Size(39, 21);
            this.lblWantDate.TabIndex = 0;
            this.lblWantDate.Text = "text";
            this.lblWantDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblReceiveAddress
            // 
            this.lblReceiveAddress.AutoSize = true;
            this.lblReceiveAddress.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReceiveAddress.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReceiveAddress.Location = new System.Drawing.Point(468, 78);
            this.lblReceiveAddress.Name = "lblReceiveAddress";
            this.lblReceiveAddress.Size = new System.Drawing.Size(39, 21);
            this.lblReceiveAddress.TabIndex = 0;
            this.lblReceiveAddress.Text = "text";
            this.lblReceiveAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContactMobile
            // 
            this.lblContactMobile.AutoSize = true;
            this.lblContactMobile.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblContactMobile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblContactMobile.Location = new System.Drawing.Point(468, 54);
            this.lblContactMobile.Name = "lblContactMobile";
            this.lblContactMobile.Size = new System.Drawing.Size(39, 21);
            this.lblContactMobile.TabIndex = 0;
            this.lblContactMobile.Text = "text";
            this.lblContactMobile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContactPerson
            // 
            this.lblContactPerson.AutoSize = true;
            this.lblContactPerson.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblContactPerson.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblContactPerson.Location = new System.Drawing.Point(468, 31);
            this.lblContactPerson.Name = "lblContactPerson";
            this.lblContactPerson.Size = new System.Drawing.Size(39, 21);
            this.lblContactPerson.TabIndex = 0;
            this.lblContactPerson.Text = "text";
            this.lblContactPerson.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblClientName
            // 
            this.lblClientName.AutoSize = true;
            this.lblClientName.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClientName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblClientName.Location = new System.Drawing.Point(468, 7);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Size = new System.Drawing.Size(39, 21);
            this.lblClientName.TabIndex = 0;
            this.lblClientName.Text = "text";
            this.lblClientName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNo.Location = new System.Drawing.Point(112, 7);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(39, 21);
            this.lblNo.TabIndex = 0;
            this.lblNo.Text = "text";
            this.lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // baseLabel15
            // 
            this.baseLabel15.AutoSize = true;
            this.baseLabel15.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel15.ForeColor = System.Drawing.Color.DimGray;
            this.baseLabel15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.baseLabel15.Location = new System.Drawing.Point(379, 104);
            this.baseLabel15.Name = "baseLabel15";
            this.baseLabel15.Size = new System.Drawing.Size(90, 21);
            this.baseLabel15.TabIndex = 0;
            this.baseLabel15.Text = "送货日期：";
            this.baseLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseLabel13
            // 
            this.baseLabel13.AutoSize = true;
            this.baseLabel13.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel13.ForeColor = System.Drawing.Color.DimGray;
            this.baseLabel13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.baseLabel13.Location = new System.Drawing.Point(379, 78);
            this.baseLabel13.Name = "baseLabel13";
            this.baseLabel13.Size = new System.Drawing.Size(90, 21);
            this.baseLabel13.TabIndex = 0;
            this.baseLabel13.Text = "收货地址：";
            this.baseLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseLabel11
            // 
            this.baseLabel11.AutoSize = true;
            this.baseLabel11.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel11.ForeColor = System.Drawing.Color.DimGray;
            this.baseLabel11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.baseLabel11.Location = new System.Drawing.Point(363, 54);
            this.baseLabel11.Name = "baseLabel11";
            this.baseLabel11.Size = new System.Drawing.Size(106, 21);
            this.baseLabel11.TabIndex = 0;
            this.baseLabel11.Text = "收货人手机：";
            this.baseLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseLabel9
            // 
            this.baseLabel9.AutoSize = true;
            this.baseLabel9.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel9.ForeColor = System.Drawing.Color.DimGray;
            this.baseLabel9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.baseLabel9.Location = new System.Drawing.Point(363, 31);
            this.baseLabel9.Name = "baseLabel9";
            this.baseLabel9.Size = new System.Drawing.Size(106, 21);
            this.baseLabel9.TabIndex = 0;
            this.baseLabel9.Text = "收货人姓名：";
            this.baseLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseLabel7
            // 
            this.baseLabel7.AutoSize = true;
            this.baseLabel7.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel7.ForeColor = System.Drawing.Color.DimGray;
            this.baseLabel7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.baseLabel7.Location = new System.Drawing.Point(379, 7);
            this.baseLabel7.Name = "baseLabel7";
            this.baseLabel7.Size = new System.Drawing.Size(90, 21);
            this.baseLabel7.TabIndex = 0;
            this.baseLabel7.Text = "用户名称：";
            this.baseLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseLabel1
            // 
            this.baseLabel1.AutoSize = true;
            this.baseLabel1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.baseLabel1.ForeColor = System.Drawing.Color.DimGray;
            this.baseLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.baseLabel1.Location = new System.Drawing.Point(25, 7);
            this.baseLabel1.Name = "baseLabel1";
            this.baseLabel1.Size = new System.Drawing.Size(90, 21);
            this.baseLabel1.TabIndex = 0;
            this.baseLabel1.Text = "拣货单号：";
            this.baseLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // basePanel1
            // 
            this.basePanel1.Controls.Add(this.flowLayoutPanel1);
            this.basePanel1.Controls.Add(this.pagingControl1);
            this.basePanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.basePanel1.Location = new System.Drawing.Point(0, 669);
            this.basePanel1.Name = "basePanel1";
            this.basePanel1.Size = new System.Drawing.Size(1000, 72);
            this.basePanel1.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btnComplete);
            this.flowLayoutPanel1.Controls.Add(this.btnBack);
            this.flowLayoutPanel1.Controls.Add(this.btnModify);
            this.flowLayoutPanel1.Controls.Add(this.btnPrintQingDan);
            this.flowLayoutPanel1.Controls.Add(this.btnPrintMianDan);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(431, 10);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(538, 45);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // btnComplete
            // 
            this.btnComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnComplete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(155)))), ((int)(((byte)(213)))));
            this.btnComplete.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnComplete.ForeColor = System.Drawing.Color.White;
            this.btnComplete.Location = new System.Drawing.Point(405, 0);
            this.btnComplete.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(133, 45);
            this.btnComplete.TabIndex = 8;
            this.btnComplete.Text = "完成打包";
            this.btnComplete.xBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnComplete.xMouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(122)))), ((int)(((byte)(168)))));
            this.btnComplete.xMouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(139)))), ((int)(((byte)(191)))));
            this.btnComplete.xShowCircle = false;
            this.btnComplete.Visible = false;
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.Color.White;
            this.btnBack.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBack.ForeColor = System.Drawing.Color.Black;
            this.btnBack.Location = new System.Drawing.Point(265, 0);
            this.btnBack.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(133, 45);
            this.btnBack.TabIndex = 12;
            this.btnBack.Text = "退回拣货";
            this.btnBack.xBorderColor = System.Drawing.Color.Gray;
            this.btnBack.xMouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnBack.xMouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnBack.xShowCircle = false;
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnModify
            // 
            this.btnModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModify.BackColor = System.Drawing.Color.White;
            this.btnModify.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnModify.ForeColor = System.Drawing.Color.Black;
            this.btnModify.Location = new System.Drawing.Point(125, 0);
            this.btnModify.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(133, 45);
            this.btnModify.TabIndex = 13;
            this.btnModify.Text = "修改打包数量";
            this.btnModify.xBorderColor = System.Drawing.Color.Gray;
            this.btnModify.xMouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnModify.xMouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnModify.xShowCircle = false;
            this.btnModify.Visible = false;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnPrintQingDan
            // 
            this.btnPrintQingDan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintQingDan.BackColor = System.Drawing.Color.White;
            this.btnPrintQingDan.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrintQingDan.ForeColor = System.Drawing.Color.Black;
            this.btnPrintQingDan.Location = new System.Drawing.Point(405, 45);
            this.btnPrintQingDan.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.btnPrintQingDan.Name = "btnPrintQingDan";
            this.btnPrintQingDan.Size = new System.Drawing.Size(133, 45);
            this.btnPrintQingDan.TabIndex = 15;
            this.btnPrintQingDan.Text = "打印清单";
            this.btnPrintQingDan.xBorderColor = System.Drawing.Color.Gray;
            this.btnPrintQingDan.xMouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnPrintQingDan.xMouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnPrintQingDan.xShowCircle = false;
            this.btnPrintQingDan.Visible = false;
            this.btnPrintQingDan.Click += new System.EventHandler(this.btnPrintQingDan_Click);
            // 
            // btnPrintMianDan
            // 
            this.btnPrintMianDan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintMianDan.BackColor = System.Drawing.Color.White;
            this.btnPrintMianDan.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrintMianDan.ForeColor = System.Drawing.Color.Black;
            this.btnPrintMianDan.Location = new System.Drawing.Point(265, 45);
            this.btnPrintMianDan.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.btnPrintMianDan.Name = "btnPrintMianDan";
            this.btnPrintMianDan.Size = new System.Drawing.Size(133, 45);
            this.btnPrintMianDan.TabIndex = 14;
            this.btnPrintMianDan.Text = "打印面单";
            this.btnPrintMianDan.xBorderColor = System.Drawing.Color.Gray;
            this.btnPrintMianDan.xMouseDownBackColor = System.Drawing.Color.Gainsboro;
            this.btnPrintMianDan.xMouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnPrintMianDan.xShowCircle = false;
            this.btnPrintMianDan.Visible = false;
            this.btnPrintMianDan.Click += new System.EventHandler(this.btnPrintMianDan_Click);
            // 
            // pagingControl1
            // 
            this.pagingControl1.BackColor = System.Drawing.Color.White;
            this.pagingControl1.Location = new System.Drawing.Point(30, 10);
            this.pagingControl1.Name = "pagingControl1";
            this.pagingControl1.Size = new System.Drawing.Size(638, 45);
            this.pagingControl1.TabIndex = 7;
            // 
            // PickDetailPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.basePanel2);
            this.Controls.Add(this.basePanel3);
            this.Controls.Add(this.basePanel1);
            this.Name = "PickDetailPage";
            this.Size = new System.Drawing.Size(1000, 741);
            this.basePanel2.ResumeLayout(false);
            this.basePanel3.ResumeLayout(false);
            this.basePanel3.PerformLayout();
            this.basePanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private BaseControls.BasePanel basePanel2;
        private TableControl tblMain;
        private BaseControls.BasePanel basePanel3;
        private BaseControls.BaseLabel baseLabel1;
        private BaseControls.BasePanel basePanel1;
        private PagingControl pagingControl1;
        private BaseControls.BaseLabel lblContactMobile;
        private BaseControls.BaseLabel lblContactPerson;
        private BaseControls.BaseLabel lblClientName;
        private BaseControls.BaseLabel baseLabel11;
        private BaseControls.BaseLabel baseLabel9;
        private BaseControls.BaseLabel baseLabel7;
        private BaseControls.BaseLabel lblNo;
        private BaseControls.BaseLabel baseLabel13;
        private BaseControls.BaseLabel lblReceiveAddress;
        private BaseControls.BaseLabel lblWantDate;
        private BaseControls.BaseLabel baseLabel15;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BaseControls.RoundButton btnComplete;
        private BaseControls.RoundButton btnBack;
        private BaseControls.RoundButton btnModify;
        private BaseControls.RoundButton btnPrintMianDan;
        private BaseControls.BaseLabel lblPackageCount;
        private BaseControls.BaseLabel baseLabel5;
        private BaseControls.RoundButton btnPrintQingDan;
        private BaseControls.BaseLabel lblSourceRemark;
        private BaseControls.BaseLabel baseLabel2;
        private BaseControls.BaseLabel lblPackUser;
        private BaseControls.BaseLabel lblPickUser;
        private BaseControls.BaseLabel baseLabel19;
        private BaseControls.BaseLabel baseLabel17;
        private BaseControls.BaseLabel lblState;
        private BaseControls.BaseLabel baseLabel3;
    }
}
