/*
 * Provides test helpers for driving the WinForms client on the test thread and for acting as a
 * second client. Ui starts the server once per process. After Watch, a 50 ms timer scans open
 * forms to answer message boxes, press upload and fill in login. Reflection helpers reach private
 * members, and Wait pumps the message loop while polling a condition. Player opens a raw TCP
 * connection to port 8501, logs in, and collects incoming messages on a background thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Communication.Client;
using Protocol.Base;
using Protocol.Common;

namespace AlnoZa.Tests
{
    /// <summary>
    /// Drives the program's forms on the test thread: the stand-in platform server runs in this
    /// process on the program's default ports, message boxes are answered and their texts kept,
    /// and the login dialog is filled in when it opens.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// These flags cover instance and static, public and private members, so any member can be
        /// reached by name.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// This guard lets StartServer run only once per process, so later callers reuse the
        /// running server.
        /// </summary>
        private static bool serverStarted;
        private static System.Windows.Forms.Timer timer;
        /// <summary>
        /// Watch clears this list, and the timer adds the text of each message box it closes.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        public static string[] Login = { "alice", "alice" };
        /// <summary>
        /// Every message box the timer closes is given this result.
        /// </summary>
        public static DialogResult Answer = DialogResult.Yes;

        public static void StartServer()
        {
            if (serverStarted)
            {
                return;
            }
            serverStarted = true;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Setting the current directory makes relative paths resolve against the test output
            // folder.
            Environment.CurrentDirectory = dir;
            PlatformServer.Program.Start(8501, 80);
        }

        /// <summary>
        /// Call on the test thread before a form opens a modal dialog.
        /// </summary>
        public static void Watch()
        {
            Messages.Clear();
            // The old timer is disposed, so only one timer scans the open forms.
            if (timer != null)
            {
                timer.Dispose();
            }
            timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // The forms are copied to a list first, because closing one changes
                // Application.OpenForms while it is being read.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The message box form is matched by type name and read through its private
                    // msgbox_text field.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)Get(form, "msgbox_text"));
                        form.DialogResult = Answer;
                        form.Close();
                    }
                    else if (form is frmUploadMovie && form.Tag == null)
                    {
                        // The Tag marks the form as handled, so later ticks do not click again;
                        // BeginInvoke makes the click run after this tick handler returns.
                        form.Tag = "sent";
                        Button upload = form.Controls.OfType<Button>().First();
                        form.BeginInvoke(new Action(upload.PerformClick));
                    }
                    else if (form is LoginForm && form.Tag == null)
                    {
                        form.Tag = "filled";
                        // The code takes the first two text boxes as user and password and the
                        // third as the server address.
                        TextBox[] boxes = form.Controls.OfType<TextBox>().ToArray();
                        boxes[0].Text = Login[0];
                        boxes[1].Text = Login[1];
                        boxes[2].Text = "127.0.0.1";
                        Button login = form.Controls.OfType<Button>().First();
                        form.BeginInvoke(new Action(login.PerformClick));
                    }
                }
            };
            timer.Start();
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            // The first method that matches both name and argument count wins, so overloads with
            // the same count are not told apart; if none matches, First throws.
            MethodInfo m = type.GetMethods(Any).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            // When a Type is passed, the method is invoked as static with a null target.
            return m.Invoke(target is Type ? null : target, args);
        }

        public static object Get(object target, string field)
        {
            Type type = target as Type ?? target.GetType();
            // The loop walks up through the base types, because GetField does not return private
            // fields that are declared on a base class.
            for (; type != null; type = type.BaseType)
            {
                FieldInfo f = type.GetField(field, Any);
                if (f != null)
                {
                    return f.GetValue(target is Type ? null : target);
                }
            }
            throw new MissingFieldException(field);
        }

        public static void Set(object target, string field, object value)
        {
            // Unlike Get, Set looks only at the runtime type, so a missing field or one declared
            // on a base class makes the call throw.
            target.GetType().GetField(field, Any).SetValue(target, value);
        }

        /// <summary>
        /// Pumps the message loop until the condition holds; false after the timeout.
        /// </summary>
        public static bool Wait(Func<bool> condition, int milliseconds = 8000)
        {
            // With the 8000 ms default, the condition is polled roughly every 10 ms plus event
            // handling, and it is checked once more after the deadline.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(10);
            }
            return condition();
        }

        public static T Find<T>(Control parent) where T : Control
        {
            // The search is depth-first: each child is tested before its own children are
            // searched, and null means no match anywhere.
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                {
                    return (T)c;
                }
                T inner = Find<T>(c);
                if (inner != null)
                {
                    return inner;
                }
            }
            return null;
        }

        /// <summary>
        /// The main window, logged in as Login and shown.
        /// </summary>
        public static frmBrarobexMain LoggedIn()
        {
            StartServer();
            Watch();
            frmBrarobexMain main = new frmBrarobexMain();
            main.Show();
            // A non-null frmMsg is taken as proof of login; otherwise a TimeoutException lists the
            // message box texts seen.
            Assert(Wait(() => Get(main, "frmMsg") != null), "login");
            return main;
        }

        public static void Close(Form form)
        {
            form.Close();
            form.Dispose();
            // DoEvents lets pending messages from closing the form be handled before the test goes
            // on.
            Application.DoEvents();
        }

        private static void Assert(bool ok, string what)
        {
            if (!ok)
            {
                throw new TimeoutException(what + " did not happen; messages: " + string.Join(" / ", Messages));
            }
        }
    }

    /// <summary>
    /// A second player: a plain connection to the stand-in server, as another client would have.
    /// </summary>
    public sealed class Player : IDisposable
    {
        private readonly TcpClient client;
        /// <summary>
        /// The receive thread and the test thread share this list, so every access locks it.
        /// </summary>
        public readonly List<CommonProtocol> Received = new List<CommonProtocol>();

        public Player(string login)
        {
            Ui.StartServer();
            client = new TcpClient("127.0.0.1", 8501);
            // A background thread does not keep the process alive after the tests end.
            new Thread(Receive) { IsBackground = true }.Start();
            Send(new RequestLogin { Protocol = "501", LoginUserId = login, Password = login });
            // The wait for the 502.1 reply has its result ignored, so a failed login is not
            // reported here.
            Ui.Wait(() => Has("502.1"));
        }

        public bool Has(string protocol)
        {
            lock (Received)
            {
                return Received.Any(m => m.Protocol == protocol);
            }
        }

        public void Send(CommonProtocol message)
        {
            byte[] frame = SocketHelper.Frame(message);
            // Sending writes the framed message on the calling thread, with no lock.
            client.GetStream().Write(frame, 0, frame.Length);
        }

        private void Receive()
        {
            try
            {
                // Receive calls back once per decoded message; any exception, including one caused
                // by Dispose closing the client, ends the thread silently.
                SocketHelper.Receive(client.GetStream(), message =>
                {
                    lock (Received)
                    {
                        Received.Add(message);
                    }
                });
            }
            catch (Exception)
            {
            }
        }

        public void Dispose()
        {
            client.Close();
        }
    }
}
