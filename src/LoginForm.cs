/*
 * Runs the login window: either text box's Enter key or the button calls Login. Login checks both
 * fields locally, sends them to the "Login" service call, and in its callback stores the returned
 * token and swaps this window for PackForm. LoginForm stays hidden rather than closed while
 * PackForm is open, and closes only when PackForm does.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsPack.BaseControls;
using WindowsPack.Properties;
using WindowsPack.Services;
using WindowsPack.Services.Dto;

namespace WindowsPack
{
    /// <summary>
    /// 登录: a successful login opens PackForm, and closing PackForm ends the program.
    /// </summary>
    public class LoginForm : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private BaseLabel lblTitle;
        private BaseLabel lblUserName;
        private BaseLabel lblPassword;
        public BaseTextBox txtUserName;
        public BaseTextBox txtPassword;
        public RoundButton btnLogin;

        public LoginForm()
        {
            InitializeComponent();
            this.Icon = Resources.favicon;
            this.BackgroundImage = Resources.login_bg;
        }

        private async void btnLogin_Click(object sender, EventArgs e)
        {
            await Login();
        }

        private async void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Keeps the Enter key press from being passed on to the text box, so it acts only
                // as a login trigger.
                e.SuppressKeyPress = true;
                await Login();
            }
        }

        private async Task Login()
        {
            // Only the user name is trimmed; the password is sent exactly as typed, so a password
            // of spaces passes the length check below.
            var input = new { UserName = txtUserName.Text.Trim(), Password = txtPassword.Text };
            if (input.UserName.Length == 0)
            {
                UtilityHelper.Toast("请输入用户名", this);
                return;
            }
            if (input.Password.Length == 0)
            {
                UtilityHelper.Toast("请输入密码", this);
                return;
            }
            await service.Call<LoginOutput>("Login", input, async (data) =>
            {
                // The token is stored before PackForm is created, so every service call PackForm
                // makes in OnLoad comes after it.
                ApiRequest.SetToken(data.Token);
                var form = new PackForm();
                // This form is only hidden, because closing the form passed to Application.Run
                // ends the message loop; closing it here, once PackForm closes, is what ends the
                // run.
                form.FormClosed += (s, e) => this.Close();
                this.Hide();
                form.Show();
                await Task.FromResult(0);
            });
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
        /// Both text boxes send KeyDown to txt_KeyDown, so pressing Enter in either field starts a
        /// login.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new BaseLabel();
            this.lblUserName = new BaseLabel();
            this.lblPassword = new BaseLabel();
            this.txtUserName = new BaseTextBox();
            this.txtPassword = new BaseTextBox();
            this.btnLogin = new RoundButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("Microsoft YaHei", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new Point(0, 30);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(480, 50);
            this.lblTitle.Text = "打包工作站";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblUserName
            // 
            this.lblUserName.BackColor = Color.Transparent;
            this.lblUserName.Font = new Font("Microsoft YaHei", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblUserName.Location = new Point(50, 112);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(90, 30);
            this.lblUserName.Text = "用户名";
            this.lblUserName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtUserName
            // 
            this.txtUserName.Font = new Font("Microsoft YaHei", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtUserName.Location = new Point(155, 108);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(264, 35);
            this.txtUserName.TabIndex = 1;
            this.txtUserName.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            // 
            // lblPassword
            // 
            this.lblPassword.BackColor = Color.Transparent;
            this.lblPassword.Font = new Font("Microsoft YaHei", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblPassword.Location = new Point(50, 172);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(90, 30);
            this.lblPassword.Text = "密码";
            this.lblPassword.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new Font("Microsoft YaHei", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtPassword.Location = new Point(155, 168);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.Size = new Size(264, 35);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = Color.FromArgb(22, 155, 213);
            this.btnLogin.Font = new Font("Microsoft YaHei", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnLogin.ForeColor = Color.White;
            this.btnLogin.Location = new Point(155, 245);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(192, 56);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "登录";
            this.btnLogin.xBorderColor = Color.FromArgb(0, 0, 0, 0);
            this.btnLogin.xMouseDownBackColor = Color.FromArgb(16, 122, 168);
            this.btnLogin.xMouseOverBackColor = Color.FromArgb(18, 139, 191);
            this.btnLogin.xShowCircle = false;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(480, 360);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnLogin);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
