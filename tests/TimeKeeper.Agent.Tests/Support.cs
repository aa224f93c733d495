/*
 * Runs the whole suite from one console entry point and supplies the helpers the suites share.
 * Runner invokes each public static method of the listed suites on the STA thread and counts a
 * test as failed when it throws. T holds the shared AgentContext and the assertion helpers. It
 * also pumps messages while waiting, reaches private fields and methods by reflection, finds tray
 * items by localized text, and calls the test server over HTTP.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TimeKeeper.Agent.Language;

namespace TimeKeeper.Agent.Tests
{
    /// <summary>
    /// Runs every public static method of the test classes in order, on this (UI) thread, and
    /// prints "N passed, N failed". The stand-ins under stubs/ must be running.
    /// </summary>
    public static class Runner
    {
        [STAThread]
        public static int Main()
        {
            int passed = 0, failed = 0;
            // Suites run in this order and share state through T.Context and the agent's
            // singletons, so later suites use windows and settings left by earlier ones.
            Type[] suites = { typeof(StartTests), typeof(CommonHelperTests), typeof(LoginTests), typeof(HeartbeatTests),
                typeof(MeetingTests), typeof(WebWindowTests), typeof(FormTests), typeof(RuleTests), typeof(RegisteredStartTests) };
            foreach (Type suite in suites)
            {
                // DeclaredOnly leaves out inherited statics, and sorting by metadata token gives
                // each type's tests a stable order.
                foreach (MethodInfo test in suite.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly).OrderBy(m => m.MetadataToken))
                {
                    try
                    {
                        // Reflection wraps whatever a test throws in TargetInvocationException, so
                        // the catch below reports the InnerException of each failed assertion.
                        test.Invoke(null, null);
                        passed++;
                        Console.WriteLine("PASS " + suite.Name + "." + test.Name);
                    }
                    catch (TargetInvocationException e)
                    {
                        failed++;
                        Console.WriteLine("FAIL " + suite.Name + "." + test.Name + ": " + e.InnerException);
                    }
                }
            }
            Console.WriteLine(passed + " passed, " + failed + " failed");
            // A nonzero exit code lets a calling script see that some test failed.
            return failed == 0 ? 0 : 1;
        }
    }

    public static class T
    {
        /// <summary>
        /// Set by StartTests and replaced by RegisteredStartTests; the suites in between use the
        /// context built by StartTests.
        /// </summary>
        public static AgentContext Context;
        /// <summary>
        /// Read on each access, so it follows whatever user info the GlobalParam singleton holds at
        /// that moment.
        /// </summary>
        public static UserInfo Info { get { return GlobalParam.GetInstance().userInfo; } }
        public const string Server = "http://127.0.0.1:5080";

        public static void Check(bool condition, string what)
        {
            if (!condition) throw new Exception("expected: " + what);
        }

        public static void Equal(object expected, object actual, string what)
        {
            // object.Equals needs the same boxed type, so an int expectation never equals a long
            // or double result, and doubles are compared exactly.
            if (!Equals(expected, actual)) throw new Exception(what + ": expected <" + expected + "> but was <" + actual + ">");
        }

        public static string Text(string key)
        {
            return LanguageManager.GetString(key);
        }

        /// <summary>
        /// Pumps this thread's messages until the condition holds (other threads Invoke on it).
        /// </summary>
        public static void Until(Func<bool> condition, string what, double seconds = 15)
        {
            // Polls every 20 ms and processes window messages between checks, so work that other
            // threads Invoke onto this thread can finish. It throws after the limit, 15 s by
            // default.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new Exception("timed out waiting for: " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Pump(double seconds)
        {
            // Like Until but for a fixed time, used to let late events arrive before they are
            // counted.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs the action and answers the texts of the message boxes it showed, closing each
        /// box as it appears (modal ones on this thread, or on the job's own threads).
        /// </summary>
        public static List<string> Boxes(Action action, int expected = 1)
        {
            var texts = new List<string>();
            // A Windows Forms timer ticks on this thread, and only while messages are pumped, by
            // Until, Pump or a modal box's own loop.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The text is read from the box's private msgbox_text field. Equal texts are
                    // recorded once, so two boxes with the same text count as one toward expected.
                    string text = (string)Get(box, "msgbox_text");
                    if (!texts.Contains(text)) texts.Add(text);
                    // BeginInvoke closes each box on the thread that owns it, which may be one of
                    // the job's own threads.
                    box.BeginInvoke(new MethodInvoker(box.Close));
                }
            };
            timer.Start();
            try
            {
                action();
                Until(() => texts.Count >= expected, expected + " message box(es)");
                // Once the expected count is reached, another 0.3 s closes boxes that arrive late.
                Pump(0.3);
            }
            finally
            {
                // Stopped even when the action or the wait throws, so it cannot close boxes in
                // later tests.
                timer.Stop();
            }
            return texts;
        }

        public static object Get(object target, string field)
        {
            // Searches public and non-public instance fields of the runtime type. For a missing
            // name, GetField returns null and the GetValue call throws.
            return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static void Fill(object form, string box, string text)
        {
            ((TextBox)Get(form, box)).Text = text;
        }

        /// <summary>
        /// Depth first: each item is yielded before the items of its submenu.
        /// </summary>
        public static IEnumerable<MenuItem> Items(Menu menu)
        {
            foreach (MenuItem item in menu.MenuItems)
            {
                yield return item;
                foreach (MenuItem sub in Items(item)) yield return sub;
            }
        }

        public static MenuItem Item(string key)
        {
            // Matches the localized caption and answers null when no item has it.
            return Items(Context.m_trayIcon.ContextMenu).FirstOrDefault(i => i.Text == Text(key));
        }

        public static List<string> TopMenu()
        {
            return Context.m_trayIcon.ContextMenu.MenuItems.Cast<MenuItem>().Select(i => i.Text).ToList();
        }

        public static string Post(string path, string body)
        {
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                client.Encoding = System.Text.Encoding.UTF8;
                return client.UploadString(Server + path, body);
            }
        }

        /// <summary>
        /// The web-server stand-in's record of a user ("7" is the manager the tests log in as).
        /// </summary>
        public static JObject StubUser(string user_no = "7")
        {
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                // Downloads the whole /Data dump and takes the first user with the given number;
                // First throws if none has it.
                return (JObject)JObject.Parse(client.DownloadString(Server + "/Data"))["users"].First(u => (string)u["user_no"] == user_no);
            }
        }

        /// <summary>
        /// Points the app setting "url" elsewhere, so that "nothing answers" can be tried.
        /// </summary>
        public static void SetServerUrl(string url)
        {
            // AppSettings is read-only once loaded. The internal IsReadOnly flag of
            // NameObjectCollectionBase is cleared for the write and then set back.
            NameValueCollection settings = ConfigurationManager.AppSettings;
            PropertyInfo readOnly = typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic);
            readOnly.SetValue(settings, false);
            settings["url"] = url;
            readOnly.SetValue(settings, true);
        }
    }
}
