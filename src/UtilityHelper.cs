/*
 * Gathers the app's static helpers: a dated log file written under one lock, a single toast and a
 * single loading overlay kept in static fields, message boxes, JSON and MD5 helpers, and number
 * display. Showing a toast or the overlay first disposes the one already held. Alert and Confirm
 * hide the overlay before their box opens, and they and Toast also write to the log. ShowOver
 * centres both overlays on the owner's form, or on the primary screen when there is none.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using WindowsPack.BaseControls;
using WindowsPack.Properties;

namespace WindowsPack
{
    public static class UtilityHelper
    {
        /// <summary>
        /// Ensures two threads never append to the log file at once.
        /// </summary>
        static readonly object logLock = new object();
        static BaseWithoutFocusForm toastForm;
        /// <summary>
        /// Resolves to the Windows Forms timer, so its Tick, and the HideToast it calls, run on the
        /// UI thread.
        /// </summary>
        static Timer toastTimer;
        static BaseWithoutFocusForm loadingForm;

        /// <summary>
        /// Appends a timestamped line to logs/yyyyMMdd.log beside the exe.
        /// </summary>
        public static void Log(string text)
        {
            lock (logLock)
            {
                var dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs");
                Directory.CreateDirectory(dir);
                // The file name takes the date at each call, so lines written after midnight go to
                // the next day's file. CreateDirectory does nothing when logs already exists.
                File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + text + Environment.NewLine, Encoding.UTF8);
            }
        }

        /// <summary>
        /// A short message over the owner's form; it closes by itself after three seconds.
        /// </summary>
        public static void Toast(string text, Control owner)
        {
            // Disposing the old timer first matters: left running, its Tick would call HideToast
            // and close this new toast before its three seconds. The new timer is disposed by
            // HideToast in turn, so it fires once.
            HideToast();
            Log("toast:" + text);
            var lbl = new BaseLabel
            {
                AutoSize = true,
                Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Point, 134),
                ForeColor = Color.White,
                Padding = new Padding(20, 12, 20, 12),
                Text = text
            };
            toastForm = new BaseWithoutFocusForm
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                BackColor = Color.FromArgb(64, 64, 64),
                Text = text
            };
            toastForm.Controls.Add(lbl);
            // Set after the label is added, so the form fits the text plus the label's 20- and
            // 12-pixel padding.
            toastForm.ClientSize = lbl.PreferredSize;
            ShowOver(toastForm, owner);
            toastTimer = new Timer { Interval = 3000 };
            toastTimer.Tick += (s, e) => HideToast();
            toastTimer.Start();
        }

        public static void HideToast()
        {
            if (toastTimer != null)
            {
                toastTimer.Dispose();
                toastTimer = null;
            }
            if (toastForm != null)
            {
                toastForm.Dispose();
                toastForm = null;
            }
        }

        /// <summary>
        /// The loading picture over the owner's form until HideLoading.
        /// </summary>
        public static void ShowLoading(Control owner)
        {
            HideLoading();
            loadingForm = new BaseWithoutFocusForm
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                BackColor = Color.White,
                ClientSize = new Size(100, 100),
                Text = "loading"
            };
            // Stays until HideLoading, Alert or Confirm disposes it; no timer closes it.
            loadingForm.Controls.Add(new PictureBox { Dock = DockStyle.Fill, Image = Resources.loading, SizeMode = PictureBoxSizeMode.CenterImage });
            ShowOver(loadingForm, owner);
        }

        public static void HideLoading()
        {
            if (loadingForm != null)
            {
                loadingForm.Dispose();
                loadingForm = null;
            }
        }

        static void ShowOver(Form form, Control owner)
        {
            // A control that is not on a form gets null from FindForm, so, as with a null owner,
            // the primary screen's working area is used.
            var ownerForm = owner == null ? null : (owner as Form ?? owner.FindForm());
            var area = ownerForm != null ? ownerForm.Bounds : Screen.PrimaryScreen.WorkingArea;
            // Centres by bounds: an owner at X 100 and 800 wide, with the 100-wide loading form,
            // gives X 100 + (800 - 100) / 2 = 450.
            form.Location = new Point(area.X + (area.Width - form.Width) / 2, area.Y + (area.Height - form.Height) / 2);
            form.TopMost = true;
            if (ownerForm != null && ownerForm.Visible)
            {
                form.Show(ownerForm);
            }
            else
            {
                form.Show();
            }
        }

        public static void Alert(string text, Control owner)
        {
            Log("alert:" + text);
            // Closes the TopMost loading overlay, so it is gone before the box opens.
            HideLoading();
            MessageBox.Show(owner, text, "提示", MessageBoxButtons.OK);
        }

        public static bool Confirm(string text, Control owner)
        {
            Log("confirm:" + text);
            HideLoading();
            // Only OK gives true; closing the box any other way, Escape included, returns Cancel
            // and so false.
            return MessageBox.Show(owner, text, "确认", MessageBoxButtons.OKCancel) == DialogResult.OK;
        }

        public static string ToJson(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// MD5 of the UTF-8 bytes as 32 lower-case hex digits.
        /// </summary>
        public static string ToMd5(string text)
        {
            using (var md5 = MD5.Create())
            {
                // For example, "abc" gives 900150983cd24fb0d6963f7d28e17f72; "x2" writes each of
                // the 16 bytes as two digits.
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        public static string GetAssemblyVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public static string GetFirstMacAddress()
        {
            // PhysicalAddress text is bare hex, such as 001122AABBCC. Interfaces with an empty
            // address are skipped, order is as the OS lists them, and when none is left the result
            // is an empty string.
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(a => a.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(a => a.GetPhysicalAddress().ToString())
                .FirstOrDefault(a => a.Length > 0) ?? string.Empty;
        }

        /// <summary>
        /// No trailing zeros: 3.000 gives "3", 2.50 gives "2.5".
        /// </summary>
        public static string DisplayAsNormal(this decimal value)
        {
            // Invariant culture keeps the dot whatever the machine's culture; 0 gives "0".
            return value.ToString("0.############################", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Two decimals without grouping: 1005.5 gives "1005.50".
        /// </summary>
        public static string DisplayAsMoney(this decimal value)
        {
            // Rounds half away from zero: 2.345 gives "2.35".
            return value.ToString("0.00", CultureInfo.InvariantCulture);
        }

        public static bool IsNotEmpty<T>(IEnumerable<T> list)
        {
            // null counts as empty; Any stops after the first element.
            return list != null && list.Any();
        }

        public static bool IsNullOrEmpty<T>(IEnumerable<T> list)
        {
            return !IsNotEmpty(list);
        }

        public static void SetGraphicsDefaultStyle(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
        }
    }
}
