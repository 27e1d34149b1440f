/*
 * Runs every test body on one STA thread that keeps a WinForms message loop going for the whole
 * run, so forms, timers and awaits behave as in the program. Run posts the body there and blocks
 * the test thread until it ends. Until, OnDialog and AnswerMessage wait by polling on that loop,
 * while Click, Field and Find reach into controls through reflection and the control tree. Test
 * parallelization is off for the assembly because all tests share that thread, the backend and the
 * PDF folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsPack.Tests
{
    /// <summary>
    /// Runs test bodies on one WinForms UI thread kept for the whole run, as the program runs them.
    /// </summary>
    static class Ui
    {
        static SynchronizationContext context;

        static Ui()
        {
            // The UI thread must not touch this class's statics while this constructor runs.
            var ready = new ManualResetEventSlim();
            SynchronizationContext created = null;
            // Application.Run with no form keeps the loop alive until the process ends; the
            // background flag lets the process exit anyway.
            var thread = new Thread(() =>
            {
                created = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(created);
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // ready is set only after the thread has installed its context, so context is never
            // read as null.
            ready.Wait();
            context = created;
        }

        public static void Run(Func<Task> body)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            // Continuations after each await in the body return to the UI thread through this
            // context.
            context.Post(async _ =>
            {
                try { await body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    UtilityHelper.HideToast();
                    // Every form still open is closed, including toasts and dialogs, so the next
                    // test starts with none. The list is copied first because closing changes
                    // OpenForms.
                    foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                    done.Set();
                }
            }, null);
            // Gives up after two minutes; a caught error is rethrown with its stack trace kept.
            if (!done.Wait(120000)) throw new TimeoutException("UI test did not finish");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static async Task Until(Func<bool> condition, string what = "condition")
        {
            var sw = Stopwatch.StartNew();
            // The condition is checked before the first wait, so one that is already true returns
            // at once. Each await frees the UI thread to handle messages for 50 ms.
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > 15000) throw new TimeoutException("waited for " + what);
                await Task.Delay(50);
            }
        }

        public static void Click(Control control)
        {
            // Calling the protected OnClick raises Click without mouse input.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static T Field<T>(object owner, string name)
        {
            // Reads an instance field, public or not, by exact name.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static IEnumerable<T> Find<T>(Control root) where T : Control
        {
            // Depth-first: a control is yielded before its own children.
            foreach (Control c in root.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (var d in Find<T>(c)) yield return d;
            }
        }

        /// <summary>
        /// Answers the next modal dialog that matches, once it is shown: act gets the dialog.
        /// </summary>
        public static void OnDialog(Func<Form, bool> match, Action<Form> act)
        {
            // A WinForms timer ticks on the UI thread and keeps ticking inside a modal loop, so it
            // can find a dialog that is blocking the code that opened it.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && match(f));
                if (form == null) return;
                // The timer is disposed before act runs, so a dialog opened by act cannot make
                // this handler fire again.
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box, returning its text.
        /// </summary>
        public static Func<string> AnswerMessage(DialogResult result)
        {
            string text = null;
            OnDialog(f => f.GetType().Name.Contains("MessageBox"), f =>
            {
                text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                // Setting DialogResult on the modal box closes it with that result.
                f.DialogResult = result;
            });
            // The returned function gives null until the box has been answered.
            return () => text;
        }

        /// <summary>
        /// The detail page once it shows an order.
        /// </summary>
        public static async Task<UserControls.PickDetailPage> Detail(Control form)
        {
            await Until(() => Find<UserControls.PickDetailPage>(form).Any(p => p.Visible), "detail page");
            var page = Find<UserControls.PickDetailPage>(form).Single();
            await Until(() => Find<UserControls.PackDetailRowLayout>(page).Any(r => r.Visible && r.Data != null), "item rows");
            return page;
        }

        public static bool ToastShown(string text)
        {
            // A toast counts as shown while an open form of that type has exactly this text.
            return Application.OpenForms.OfType<BaseControls.BaseWithoutFocusForm>().Any(f => f.Text == text);
        }
    }
}
