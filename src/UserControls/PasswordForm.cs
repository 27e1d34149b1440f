/*
 * Lets the user change their password. On OK, the old and new passwords go to the PasswordModify
 * call, but only when the new password matches the confirmation box; on success an alert is shown
 * and the dialog closes.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsPack.BaseControls;
using WindowsPack.Services;

namespace WindowsPack.UserControls
{
    /// <summary>
    /// 修改密码
    /// </summary>
    public partial class PasswordForm : BaseForm
    {
        public PasswordForm()
        {
            this.InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private async void btnOk_Click(object sender, EventArgs e)
        {
            var request = new { OldPassword = txtOldPassword.Text, NewPassword = txtNewPassword.Text };

            // A mismatch stops here with a toast, so nothing is sent to the service.
            if (request.NewPassword != txtConfirmPassword.Text)
            {
                UtilityHelper.Toast("确认密码不正确", this);
                return;
            }

            // The form closes only inside this callback, after the success alert.
            await service.Call<object>("PasswordModify", request, async (data) =>
            {
                await Task.FromResult(0);

                UtilityHelper.Alert("密码修改成功", this);

                this.Close();
            });
        }
    }
}
