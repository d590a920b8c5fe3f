using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GtaToFps.Data;
using GtaToFps.Forms.Panes;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace GtaToFps.Tests.Helpers
{
    /// <summary>
    /// Runs the program's main window on a thread of its own, as Program.Main does: frames are
    /// drawn and window messages pumped while a test waits for something to happen.
    /// </summary>
    public class App
    {
        public GtaToFpsForm Form;
        private Exception _dialogFailure;

        public Manager Panes
        {
            get { return Manager.Instance; }
        }

        /// <summary>
        /// The one thread that all windows live on, as in the program: Windows Forms hands
        /// completed background work to the thread that first used it.
        /// </summary>
        private static readonly BlockingCollection<Action> _uiWork = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            BlockingCollection<Action> work = new BlockingCollection<Action>();
            Thread thread = new Thread(() =>
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        /// <summary>
        /// Runs the body on the UI thread, where every window and control of the tests is made.
        /// </summary>
        public static void OnUi(Action body)
        {
            Exception failure = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                _uiWork.Add(() =>
                {
                    try
                    {
                        body();
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    done.Set();
                });
                done.WaitOne();
            }
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

        /// <summary>
        /// Starts the main window on the UI thread, runs the body there and closes the window.
        /// </summary>
        public static void Run(Action<App> body)
        {
            OnUi(() =>
            {
                // Panes of earlier windows stay subscribed to the project's static events; a test
                // starts as a fresh program would.
                foreach (string name in new[] { "OnLoad", "OnUnload", "OnVisibilityDataUpdate" })
                {
                    typeof(Project).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                }
                App app = new App();
                try
                {
                    app.Start();
                    body(app);
                }
                finally
                {
                    if (app.Form != null && !app.Form.IsDisposed)
                    {
                        app.Form.Dispose();
                    }
                }
            });
        }

        public void Start()
        {
            File.Delete(Application.StartupPath + "/gta_to_fps_layout.xml");
            File.Delete(Application.StartupPath + "/gta_to_fps_settings.xml");
            Form = new GtaToFpsForm();
            Form.Show();
            Pump(() => Form.Visible);
        }

        /// <summary>
        /// Draws frames and pumps messages until the condition holds.
        /// </summary>
        public void Pump(Func<bool> until)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > 30000)
                {
                    throw new TimeoutException("waited 30 s; log: " + Log);
                }
                if (Form.Created)
                {
                    Form.Render();
                }
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Clicks a menu item by its path of texts ("File", "Close Project").
        /// </summary>
        public void Menu(params string[] path)
        {
            MenuItem(path).PerformClick();
            if (_dialogFailure != null)
            {
                throw new Exception(_dialogFailure.Message, _dialogFailure);
            }
        }

        /// <summary>
        /// Finds a menu item by its path of texts. Each menu on the way is told that it is
        /// opening, so its items are filled and checked as they are for a user.
        /// </summary>
        public ToolStripMenuItem MenuItem(params string[] path)
        {
            ToolStripItemCollection items = Form.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                if (item != null)
                {
                    typeof(ToolStripDropDownItem).GetMethod("OnDropDownShow", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(item, new object[] { EventArgs.Empty });
                    items = item.DropDownItems;
                }
                item = items.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.Text.Replace("&", "") == text);
                Assert.True(item != null, "no menu item " + text);
            }
            return item;
        }

        /// <summary>
        /// Once a window of the named type shows (a modal one included), acts on it. A failure in
        /// the action closes the window and is thrown by the next Menu call.
        /// </summary>
        public void OnDialog(string typeName, Action<Form> act, Func<Form, bool> ready = null)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                Form open = Application.OpenForms.Cast<Form>().FirstOrDefault(
                    f => f.GetType().Name == typeName && f.Visible && (ready == null || ready(f)));
                if (open == null)
                {
                    return;
                }
                timer.Stop();
                try
                {
                    act(open);
                }
                catch (Exception failure)
                {
                    _dialogFailure = failure;
                    open.Close();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box by clicking its button with the given text.
        /// </summary>
        public void Answer(string buttonText)
        {
            OnDialog("MessageBoxForm", box => Click(box, buttonText),
                box => box.Controls.OfType<Button>().Any(b => b.Text == buttonText));
        }

        public static void Click(Control owner, string buttonText)
        {
            owner.Controls.OfType<Button>().First(b => b.Text == buttonText).PerformClick();
        }

        /// <summary>
        /// Opens a project of the folder's game through File > New Project and waits until the
        /// load has ended.
        /// </summary>
        public void NewProject(GameFolder folder)
        {
            Settings.Mngr.GameInputs.Clear();
            Settings.Mngr.GameInputs.Add(folder.GameInput);
            string before = Log;
            Menu("File", "New Project", Project.GetGameTitle(folder.GameInput.Type) + " (Test)");
            Pump(() => Log != before && (Log.Contains("Project loaded") || Log.Contains("failed")));
        }

        public string Log
        {
            get { return Get<RichTextBox>(Panes.Log, "logTextBox").Text; }
        }

        public ListView Scenery
        {
            get { return Get<ListView>(Panes.Scenery, "modelsListView"); }
        }

        public ListView Ides
        {
            get { return Get<ListView>(Panes.Ide, "ideListView"); }
        }

        public Device Device
        {
            get { return Get<Device>(Panes.Inner.DeviceControl, "_device"); }
        }

        /// <summary>
        /// Primitives drawn by one frame.
        /// </summary>
        public int Frame()
        {
            Device.Clear(ClearFlags.Target, System.Drawing.Color.Black, 1.0f, 0);
            Form.Render();
            return Device.PrimitiveCount;
        }

        /// <summary>
        /// Sends a mouse event of the given kind (Down, Move, Up) to the 3D view; the wheel goes
        /// to the focused control, the view's pane once it is clicked.
        /// </summary>
        public void Mouse(string kind, MouseButtons button, int x, int y, int delta = 0)
        {
            Control target = kind == "Wheel" ? FocusedIn(Form) : Panes.Inner.DeviceControl;
            typeof(Control).GetMethod("OnMouse" + kind, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(target, new object[] { new MouseEventArgs(button, 1, x, y, delta) });
        }

        private static Control FocusedIn(Control control)
        {
            return control.Focused ? control :
                control.Controls.Cast<Control>().Select(FocusedIn).FirstOrDefault(c => c != null);
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
