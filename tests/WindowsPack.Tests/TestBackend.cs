/*
 * Gives each test a fresh backend. Start stops any earlier server, reloads the Store from
 * seed.json, serves it on a newly found loopback port, points ApiRequest there and removes saved
 * settings. Login builds on Start by going through the real login window, and TaskRows and Order
 * are lookups the tests share.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Backend;
using WindowsPack.Services;
using WindowsPack.UserControls;

namespace WindowsPack.Tests
{
    /// <summary>
    /// Starts the backend stand-in afresh from its seed on a free port and points ApiRequest at it.
    /// </summary>
    static class TestBackend
    {
        static Server server;
        public static Store Store;

        public static void Start()
        {
            if (server != null) server.Stop();
            // Binding to port 0 lets the system pick a free port, which is read and then released
            // for the server to take.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Store = Store.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
            server = new Server(Store, "YOUR_PRIVATE_KEY");
            server.Start(port);
            ApiRequest._ConfigInfo.ApiAdderss = "http://127.0.0.1:" + port;
            // Removing saved settings means no printer choice carries over from an earlier test.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting.json"));
        }

        /// <summary>
        /// Logs in through the login window and returns the main window with its task list loaded.
        /// </summary>
        public static async Task<PackForm> Login(string user = "packer", string password = "123456")
        {
            Start();
            var login = new LoginForm();
            login.Show();
            login.txtUserName.Text = user;
            login.txtPassword.Text = password;
            Ui.Click(login.btnLogin);
            await Ui.Until(() => System.Windows.Forms.Application.OpenForms.OfType<PackForm>().Any(), "main window");
            var form = System.Windows.Forms.Application.OpenForms.OfType<PackForm>().Single();
            // Login returns only once the task list shows filled rows.
            await Ui.Until(() => TaskRows(form).Any(), "task rows");
            return form;
        }

        public static PackTaskRowLayout[] TaskRows(PackForm form)
        {
            return Ui.Find<PackTaskRowLayout>(form).Where(r => r.Visible && r.Data != null).ToArray();
        }

        public static Order Order(string no)
        {
            // Single throws unless exactly one order has that number.
            return Store.Orders.Single(o => o.No == no);
        }
    }
}
