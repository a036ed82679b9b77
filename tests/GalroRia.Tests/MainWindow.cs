using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GalroRia.Drawing;

namespace GalroRia.Tests
{
    /// <summary>
    /// Starts the program through Program.Main in an application domain of its own (the program's singletons
    /// are per domain), with the shipped data beside the test host, and runs a job on the main window once it
    /// has loaded. A job is a static method string Job(frmWCFMain) of a test class; it runs on the UI thread and
    /// what it returns comes back from Run. Modal windows that open while it runs are handed to Dialog, which
    /// works them (and returns true) or leaves them (false: they are cancelled and their title is reported);
    /// at the close that follows the job, a question whether to save is answered No.
    /// </summary>
    public class MainWindow : MarshalByRefObject
    {
        public static Func<Form, bool> Dialog;
        public static string Unexpected;

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Clicks a ribbon, menu or dialog item of owner as a user would: only when it is enabled.</summary>
        public static void Click(object owner, string name)
        {
            object item = Field<object>(owner, name);
            if (!(bool)item.GetType().GetProperty("Enabled").GetValue(item))
                throw new InvalidOperationException(name + " is disabled");
            item.GetType().GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(item, null);
        }

        public static DrawingManager Manager { get { return WCFManager.GetInstance().DrawingManager; } }

        /// <summary>Lets the ribbon take the state the program posts to it, and the drawing paint.</summary>
        public static void Settle()
        {
            for (int i = 0; i < 20; i++)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
        }

        public static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        /// <summary>Presses the button on the drawing at down, lets it go at up, and double-clicks there when twice.</summary>
        public static void Mouse(Point down, Point up, MouseButtons button = MouseButtons.Left, bool twice = false)
        {
            Raise(Manager.DrawSite, "OnMouseDown", new MouseEventArgs(button, 1, down.X, down.Y, 0));
            Raise(Manager.DrawSite, "OnMouseMove", new MouseEventArgs(button, 0, up.X, up.Y, 0));
            Raise(Manager.DrawSite, "OnMouseUp", new MouseEventArgs(button, 1, up.X, up.Y, 0));
            if (twice)
                Raise(Manager.DrawSite, "OnMouseDoubleClick", new MouseEventArgs(button, 2, up.X, up.Y, 0));
            Settle();
        }

        /// <summary>Drags the palette item of that text onto the drawing at (x, y): drag enter, then drop, as the side bar sends them.</summary>
        public static string Drop(frmWCFMain main, string text, int x, int y)
        {
            ButtonItem item = Field<SideBar>(main, "sideBarComponentList").Panels.Cast<BaseItem>().SelectMany(p => p.SubItems.Cast<BaseItem>()).OfType<ButtonItem>().First(i => i.Text == text);
            Point screen = Manager.DrawSite.PointToScreen(new Point(x, y));
            DragEventArgs e = new DragEventArgs(new DataObject(typeof(ButtonItem).FullName, item), 0, screen.X, screen.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
            Raise(Manager.DrawSite, "OnDragEnter", e);
            Raise(Manager.DrawSite, "OnDragDrop", e);
            Settle();
            return e.Effect.ToString();
        }

        /// <summary>The texts of the labels on c, in order.</summary>
        public static string Texts(Control c)
        {
            return string.Join(" ", c.Controls.Cast<Control>().Select(x => x is Label ? x.Text : Texts(x)).Where(t => t != ""));
        }

        /// <summary>Types file into the file dialog shown as f, picks its file type (from 1) when one is given, and presses Open/Save.</summary>
        public static void Choose(Form f, string file, int type = 0)
        {
            FileDialog dialog = Field<FileDialog>(f, "owner");
            Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
            if (type > 0)
                ((ComboBox)field("fileTypeComboBox")).SelectedIndex = type - 1;
            ((ComboBox)field("fileNameComboBox")).Text = file;
            ((Button)field("openSaveButton")).PerformClick();
        }

        public static readonly string Data = Path.Combine(Application.StartupPath, "ConfigurationData");

        /// <summary>Copies the shipped data beside the test host unless it is there already; true when it did (the caller deletes Data then).</summary>
        public static bool Provide()
        {
            bool provided = !Directory.Exists(Data);
            if (provided)
            {
                string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigurationData");
                foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
                {
                    string target = Data + file.Substring(shipped.Length);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target);
                }
            }
            return provided;
        }

        public static string Run(Type jobClass, string job, params string[] args)
        {
            // backups and recovery files go to a folder of this test run, not the user's
            if (Environment.GetEnvironmentVariable("XDG_CONFIG_HOME") == null)
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "GalroRia.Tests." + System.Diagnostics.Process.GetCurrentProcess().Id));
            // the file dialogs start on the desktop folder named there, which must exist, or they stop on a message
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), desktop = Path.Combine(config, "Desktop");
            if (!File.Exists(Path.Combine(config, "user-dirs.dirs")))
            {
                Directory.CreateDirectory(desktop);
                File.WriteAllText(Path.Combine(config, "user-dirs.dirs"), "XDG_DESKTOP_DIR=\"" + desktop + "\"\n");
            }
            bool provided = Provide();
            AppDomain domain = AppDomain.CreateDomain("GalroRia", null, AppDomain.CurrentDomain.SetupInformation);
            string result = null;
            try
            {
                result = ((MainWindow)domain.CreateInstanceAndUnwrap(typeof(MainWindow).Assembly.FullName, typeof(MainWindow).FullName)).Start(jobClass.AssemblyQualifiedName, job, args);
                if (result != null && result.StartsWith(Timeout))
                    throw new TimeoutException(result);
                return result;
            }
            finally
            {
                // a program stuck in its window is left behind (its thread does not keep the test run alive)
                if (result == null || !result.StartsWith(Timeout))
                    AppDomain.Unload(domain);
                if (provided)
                    Directory.Delete(Data, true);
            }
        }

        /// <summary>Dialog, where a job that fails on a window leaves it to be cancelled.</summary>
        static bool Works(Form modal)
        {
            try
            {
                return Dialog(modal);
            }
            catch (Exception e)
            {
                Unexpected = Unexpected ?? modal.Text + " " + e.Message;
                return false;
            }
        }

        const string Timeout = "TIMEOUT: the program did not end within three minutes";

        public string Start(string jobClass, string job, string[] args)
        {
            string result = null;
            bool started = false, closing = false;
            MethodInfo method = Type.GetType(jobClass).GetMethod(job, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            // the job class's static constructor may set Dialog for windows shown while the program starts
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(Type.GetType(jobClass).TypeHandle);
            EventHandler idle = delegate
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !(f is SplashForm) && !(f is frmWCFMain));
                if (modal != null && closing)
                    modal.DialogResult = DialogResult.No;
                else if (modal != null && (Dialog == null || !Works(modal)))
                {
                    Unexpected = Unexpected ?? modal.Text;
                    modal.DialogResult = DialogResult.Cancel;
                }
                frmWCFMain main = Application.OpenForms.OfType<frmWCFMain>().FirstOrDefault(f => f.Visible);
                if (started || main == null || main.zoomSlider.Command == null)
                    return;
                started = true;
                main.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        result = (string)method.Invoke(null, new object[] { main });
                    }
                    catch (TargetInvocationException e)
                    {
                        result = "ERROR " + e.InnerException;
                    }
                    Dialog = null;
                    closing = true;
                    main.Close();
                });
            };
            Application.Idle += idle;
            System.Threading.Thread ui = new System.Threading.Thread(() => typeof(frmWCFMain).Assembly.GetType("GalroRia.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args }));
            ui.SetApartmentState(System.Threading.ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            if (!ui.Join(TimeSpan.FromMinutes(3)))
                return Timeout + ", open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "' " + f.Visible + "/" + f.Modal)) + " after " + result;
            Application.Idle -= idle;
            // the program's one-copy mutex is let go with the thread that took it
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return Unexpected == null ? result : result + " UNEXPECTED " + Unexpected;
        }
    }
}
