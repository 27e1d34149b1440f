/*
 * Drives the login window, the main window's page switching, the password dialog and the handling
 * of backend errors against a freshly started backend. Clicks go through Ui.Click, and results are
 * read from toast forms, message boxes and private fields. Steps that wait on a server reply use
 * Ui.Until, while checks made before any request are asserted at once.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsPack.BaseControls;
using WindowsPack.Services;
using WindowsPack.UserControls;
using Xunit;

namespace WindowsPack.Tests
{
    /// <summary>
    /// Jobs 1, 2, 19 and 20 against the backend stand-in.
    /// </summary>
    public class SessionTests
    {
        [Fact]
        public void LoginRefusesEmptyFieldsAndAWrongPasswordThenOpensTheMainWindow()
        {
            Ui.Run(async () =>
            {
                TestBackend.Start();
                var login = new LoginForm();
                login.Show();
                // With both fields empty, the user name is checked first.
                Ui.Click(login.btnLogin);
                Assert.True(Ui.ToastShown("请输入用户名"));
                login.txtUserName.Text = "packer";
                Ui.Click(login.btnLogin);
                Assert.True(Ui.ToastShown("请输入密码"));

                login.txtPassword.Text = "wrong";
                Ui.Click(login.btnLogin);
                // A wrong password needs a server reply, so the test polls for the toast rather
                // than asserting at once.
                await Ui.Until(() => Ui.ToastShown("用户名或密码错误"), "wrong password message");

                login.txtPassword.Text = "123456";
                Ui.Click(login.btnLogin);
                await Ui.Until(() => Application.OpenForms.OfType<PackForm>().Any(), "main window");
                // After a successful login the login window is hidden, and closing the main window
                // must dispose it as well.
                Assert.False(login.Visible);
                Application.OpenForms.OfType<PackForm>().Single().Close();
                Assert.True(login.IsDisposed);
            });
        }

        [Fact]
        public void MainWindowShowsTheUserAndSwitchesPages()
        {
            Ui.Run(async () =>
            {
                var form = await TestBackend.Login();
                // The tenant name arrives from the backend after the window opens, while the user
                // name is already set.
                await Ui.Until(() => Ui.Field<BaseLabel>(form, "lblTenantName").Text == "一号仓配中心", "tenant name");
                Assert.Equal("张三", Ui.Field<BaseLabel>(form, "lblUserName").Text);

                Ui.Click(Ui.Field<Control>(form, "btnCompletePage"));
                var complete = Ui.Find<PickCompletePage>(form).Single();
                // Rows fill asynchronously; hidden rows and rows without data don't count.
                await Ui.Until(() => Ui.Find<PackCompleteRowLayout>(complete).Any(r => r.Visible && r.Data != null), "completed rows");
                Assert.False(Ui.Find<PickTaskPage>(form).Single().Visible);

                // Clicking the number column of the first filled row opens that order's detail,
                // which hides the completed list.
                Ui.Click(Ui.Find<PackCompleteRowLayout>(complete).First(r => r.Visible && r.Data != null).columnNo);
                var detail = await Ui.Detail(form);
                Assert.False(complete.Visible);

                Ui.Click(Ui.Field<Control>(form, "btnGoBack"));
                await Ui.Until(() => complete.Visible && !detail.Visible, "back to the completed list");

                // Invalidating the task page removes its control entirely, so GoPage has to build
                // a new one and load its rows again.
                form.InvalidatePage("task");
                Assert.Empty(Ui.Find<PickTaskPage>(form));
                await form.GoPage("task");
                await Ui.Until(() => TestBackend.TaskRows(form).Any(), "task list built anew");
            });
        }

        [Fact]
        public void PasswordChangeChecksTheConfirmationAndTheOldPassword()
        {
            Ui.Run(async () =>
            {
                await TestBackend.Login();
                var user = TestBackend.Store.Users.First(u => u.UserName == "packer");
                var dialog = new PasswordForm();
                dialog.Show();
                Ui.Field<TextBox>(dialog, "txtOldPassword").Text = "123456";
                Ui.Field<TextBox>(dialog, "txtNewPassword").Text = "a+b&c=%1";
                Ui.Field<TextBox>(dialog, "txtConfirmPassword").Text = "a+b&c=%2";
                Ui.Click(Ui.Field<Control>(dialog, "btnOk"));
                // A mismatched confirmation is refused before any request is sent.
                Assert.True(Ui.ToastShown("确认密码不正确"));
                // The pause gives any request that was sent time to reach the backend before the
                // stored password is checked.
                await Task.Delay(300);
                Assert.Equal("123456", user.Password);

                Ui.Field<TextBox>(dialog, "txtOldPassword").Text = "654321";
                Ui.Field<TextBox>(dialog, "txtConfirmPassword").Text = "a+b&c=%1";
                Ui.Click(Ui.Field<Control>(dialog, "btnOk"));
                // The confirmation now matches but the old password is wrong, which only the
                // backend can tell.
                await Ui.Until(() => Ui.ToastShown("原密码不正确"), "wrong old password");

                // The loading picture is gone before the message box, so it can't cover the box.
                var loadingOver = true;
                // This handler and AnswerMessage's both match the same message box, and each timer
                // stops after its first match. This one records whether a loading form was still
                // open at that moment.
                Ui.OnDialog(f => f.GetType().Name.Contains("MessageBox"), f => loadingOver = Application.OpenForms.Cast<Form>().Any(x => x.Text == "loading"));
                var message = Ui.AnswerMessage(DialogResult.OK);
                Ui.Field<TextBox>(dialog, "txtOldPassword").Text = "123456";
                Ui.Click(Ui.Field<Control>(dialog, "btnOk"));
                await Ui.Until(() => dialog.IsDisposed, "dialog closed");
                Assert.Equal("密码修改成功", message());
                Assert.False(loadingOver);
                // The form body carries + & = % as they are typed.
                Assert.Equal("a+b&c=%1", user.Password);
            });
        }

        [Fact]
        public void BackendErrorsShowTheirMessages()
        {
            Ui.Run(async () =>
            {
                var form = await TestBackend.Login();
                var refresh = Ui.Find<PagingControl>(form).First(p => p.Visible).btnRefresh;

                // An unknown token makes the backend refuse the request, while the loading form is
                // shown as soon as the click starts it.
                ApiRequest.SetToken("expired");
                Ui.Click(refresh);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "loading");
                await Ui.Until(() => Ui.ToastShown("请重新登录"), "log in again");
                await Ui.Until(() => !Application.OpenForms.Cast<Form>().Any(f => f.Text == "loading" && f.Visible), "loading hidden");

                // Nothing listens on port 1, so the request fails to connect and the network error
                // text is shown as a toast.
                ApiRequest._ConfigInfo.ApiAdderss = "http://127.0.0.1:1";
                Ui.Click(refresh);
                await Ui.Until(() => Ui.ToastShown("Error: ConnectFailure (Connection refused)"), "network failure");
            });
        }
    }
}
