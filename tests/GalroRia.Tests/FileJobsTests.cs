/*
 * Drives the program's File menu, options, templates and automatic backup end to end: each Fact
 * hands a static job to MainWindow.Run, which runs it on the program's UI thread in an application
 * domain of its own and returns the string the job builds. Jobs click items through Menu, which
 * first sets the static path that Handle types into the next file or folder dialog. Work,
 * installed as MainWindow.Dialog, passes modal windows to Handle, which fills them, clicks them
 * and appends what it saw to log. The log and the Doc states are then compared with one expected
 * string, while the constructor and Dispose point XDG_CONFIG_HOME at a fresh temp folder and put
 * the settings files back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GalroRia.Data;
using Xunit;

namespace GalroRia.Tests
{
    /// <summary>File menu and background jobs. Files go to a temp folder, and the backup folder under the
    /// application data folder is a temp one too; the shipped data beside the test host stays for the
    /// whole test (settings kept between runs) and its settings are put back afterwards.</summary>
    [Trait("Category", "Jobs")]
    public class FileJobsTests : IDisposable
    {
        /// <summary>
        /// Deleted and recreated by each test's constructor, so files saved by one test never reach
        /// the next; the expected strings embed this path.
        /// </summary>
        static readonly string Folder = Path.Combine(Path.GetTempPath(), "galroria-filejobs");
        /// <summary>
        /// Settings files the program rewrites; their texts are read by the constructor and written
        /// back by Dispose.
        /// </summary>
        static readonly string Ini = Path.Combine(MainWindow.Data, "GalroRia.ini"), Layout = Path.Combine(MainWindow.Data, "Layout.xml");
        /// <summary>
        /// The caller's XDG_CONFIG_HOME, restored in Dispose; layout stays null when no Layout.xml
        /// existed, and Dispose then deletes the file instead.
        /// </summary>
        readonly string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), ini, layout;
        /// <summary>
        /// Field initializers run before the constructor body, so Data exists when Ini is read;
        /// Run's own Provide then returns false and keeps the data between the two Runs of one
        /// test.
        /// </summary>
        readonly bool provided = MainWindow.Provide();
        /// <summary>
        /// Static, so it lives in the domain where the job runs and starts empty for each Run.
        /// </summary>
        static List<string> log = new List<string>();
        /// <summary>
        /// Windows currently inside Handle.
        /// </summary>
        static HashSet<Form> busy = new HashSet<Form>();
        /// <summary>
        /// Set by Menu before each click: null when no file is wanted, Folder itself when the
        /// dialog's offered name should be kept.
        /// </summary>
        static string path;
        /// <summary>
        /// One-shot: the next DlgSystemTemplate is closed without OK, and the flag is cleared.
        /// </summary>
        static bool closeTemplate;
        /// <summary>
        /// DialogResult for windows Handle does not click itself; NewSaveCloseOpen switches it to
        /// Yes so the question before closing saves the changes.
        /// </summary>
        static DialogResult answer = DialogResult.OK;

        public FileJobsTests()
        {
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
            Directory.CreateDirectory(Folder);
            // Process-wide, so the program's domain sees it too; Run keeps it rather than choosing
            // its own, and the autosave test expects the backup beneath it.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "config"));
            ini = File.ReadAllText(Ini);
            layout = File.Exists(Layout) ? File.ReadAllText(Layout) : null;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            // Puts back the settings the Exit test rewrites, such as INTERVAL and DEFAULT.
            File.WriteAllText(Ini, ini);
            if (layout != null)
                File.WriteAllText(Layout, layout);
            else
                File.Delete(Layout);
            // Only the test that copied the data removes it.
            if (provided)
                Directory.Delete(MainWindow.Data, true);
        }

        /// <summary>Works the dialogs as a user would: file dialogs get path, message boxes answer; a dialog
        /// being worked is left alone while one it opened runs.</summary>
        static bool Work(Form f)
        {
            // Add returns false when f is already being worked, for instance while a dialog it
            // opened runs; returning true then keeps Start from cancelling it or reporting it as
            // unexpected.
            if (!busy.Add(f))
                return true;
            try
            {
                return Handle(f);
            }
            finally
            {
                // In finally, so a handler that throws still frees the window; Works then cancels
                // it and records the message.
                busy.Remove(f);
            }
        }

        static bool Handle(Form f)
        {
            // Every window's type name is logged first, in the order the windows appear.
            log.Add(f.GetType().Name);
            // Windows declared inside CommonDialog carry the dialog object in a private owner
            // field, which tells file dialogs from folder browsers; other windows get null and
            // reach the switch.
            object owner = f.GetType().DeclaringType == typeof(CommonDialog) ? MainWindow.Field<object>(f, "owner") : null;
            // Choose presses Open/Save itself, so no DialogResult is set here. Example: Save with
            // path equal to Folder stores System1 in Folder under the offered name.
            if (owner is FileDialog)
            {
                // a folder takes the name the dialog offers
                MainWindow.Choose(f, Directory.Exists(path) ? Path.Combine(path, ((FileDialog)owner).FileName) : path);
                return true;
            }
            if (owner is FolderBrowserDialog)
            {
                ((FolderBrowserDialog)owner).SelectedPath = path;
                // In the Options test path is Folder, which becomes the DefaultPath read back
                // afterwards.
                f.DialogResult = DialogResult.OK;
                return true;
            }
            // The program's own windows are matched by type name and worked through their private
            // controls; cases that break instead of returning are closed with answer.
            switch (f.GetType().Name)
            {
                case "DlgSelectComponents":
                    // One PLC, one HG and no barcode give the two DlgEditStandardComponent windows
                    // and a component count of 2.
                    MainWindow.Field<NumericUpDown>(f, "NoOfPLC").Value = 1;
                    MainWindow.Field<NumericUpDown>(f, "NoOfHG").Value = 1;
                    MainWindow.Field<NumericUpDown>(f, "NoOfBarcode").Value = 0;
                    MainWindow.Click(f, "btnOK");
                    return true;
                case "DlgEditStandardComponent":
                    // log.Count differs between the two windows: the first comes when log holds
                    // two names (Prog2), the second at three (Prog3), matching the expected file
                    // list.
                    MainWindow.Field<ComboBox>(f, "ProgramFileName").Text = "Prog" + log.Count;
                    MainWindow.Click(f, "btnOK");
                    return true;
                case "DlgCompletingSystemAssistant":
                    MainWindow.Click(f, "btnCompleted");
                    return true;
                case "DlgSelectProgramFile":
                    // Records the listed program files, then breaks so answer closes the window.
                    log.Add(string.Join(",", MainWindow.Field<ListView>(f, "lstProgramFiles").Items.Cast<ListViewItem>().Select(i => i.Text)));
                    break;
                case "DlgConfirmationForReadOnly":
                    // Answering read-only gives the "(Read-only)" window title expected after the
                    // drop.
                    MainWindow.Click(f, "btnReadOnly");
                    return true;
                case "DlgSystemTemplate":
                    MainWindow.Field<ListBox>(f, "lstTemplates").SelectedIndex = 0;
                    if (closeTemplate)
                    {
                        // closed with the window's own button, not with OK
                        closeTemplate = false;
                        f.Close();
                        return true;
                    }
                    // Logs the details text of the first template followed by True when a preview
                    // image is shown.
                    log.Add(MainWindow.Field<Control>(f, "txtDetails").Text + (MainWindow.Field<PictureBox>(f, "Preview").Image != null));
                    MainWindow.Click(f, "btnOK");
                    return true;
                case "DlgFileProperties":
                    MainWindow.Field<TextBox>(f, "txtUser").Text = "Ann";
                    MainWindow.Field<TextBox>(f, "txtCompany").Text = "Acme";
                    MainWindow.Field<TextBox>(f, "txtComments").Text = "first";
                    // Opens DlgPassword from inside this dialog; busy keeps this window from being
                    // handed over again meanwhile.
                    MainWindow.Click(f, "btnPassword");
                    MainWindow.Click(f, "btnOk");
                    return true;
                case "DlgPassword":
                    MainWindow.Field<TextBox>(f, "txtNewPasswordText").Text = MainWindow.Field<TextBox>(f, "txtConfirmPasswordText").Text = "secret";
                    MainWindow.Click(f, "btnOk");
                    return true;
                case "DlgEnterPassword":
                    // The wrong password comes first so the refusal message is logged (as Form and
                    // its text) before the right one opens the file.
                    foreach (string password in new[] { "wrong", "secret" })
                    {
                        MainWindow.Field<TextBox>(f, "txtPassword").Text = password;
                        MainWindow.Click(f, "btnOK");
                    }
                    return true;
                case "DlgOptionsDialog":
                    // Unchecking logs whether the interval follows the check box (expected False);
                    // 7 minutes then reads back as INTERVAL=7 and a timer of 7 × 60000 = 420000
                    // ms.
                    MainWindow.Field<CheckBox>(f, "chkAutomaticFileSave").Checked = false;
                    log.Add("interval " + MainWindow.Field<Control>(f, "autoSaveInterval").Enabled);
                    MainWindow.Field<CheckBox>(f, "chkAutomaticFileSave").Checked = true;
                    MainWindow.Field<NumericUpDown>(f, "autoSaveInterval").Value = 7;
                    log.Add(MainWindow.Field<ButtonItem>(f, "btnResources").Text);
                    MainWindow.Click(f, "btnDefaultPath");
                    MainWindow.Click(f, "btnResources");
                    MainWindow.Click(f, "btnAbout");
                    MainWindow.Click(f, "btnOK");
                    return true;
                case "DlgAbout":
                    log.Add(string.Join(",", new[] { "lblProductName", "lblVersionNo", "lblUserName", "lblCompanyName" }.Select(n => MainWindow.Field<Control>(f, n).Text)));
                    MainWindow.Click(f, "btnOK");
                    return true;
                case "DlgFileRecovery":
                    // The expected document name crashed shows that the first listed backup is the
                    // copy the AutoSave job made.
                    MainWindow.Field<ListView>(f, "lstRecoveryFiles").Items[0].Selected = true;
                    MainWindow.Click(f, "btnRecover");
                    return true;
                default:
                    // Unknown windows, such as message boxes, are logged by their label texts.
                    log.Add(MainWindow.Texts(f));
                    break;
            }
            f.DialogResult = answer;
            return true;
        }

        static string Doc()
        {
            Document doc = DocumentManager.GetInstance().ActiveDocument;
            // Configuration name, save folder (empty before the first save), component count and
            // modified flag, or none with no active document; after the assistant it reads
            // System1.wcf,,2,True.
            return doc == null ? "none" : doc.SystemConfigurationName + "," + doc.GetSaveFolder() + "," + doc.ComponentCount + "," + doc.IsModified;
        }

        static string Menu(frmWCFMain main, string item, string file = null)
        {
            // An empty file gives Folder itself, so Handle appends the name the file dialog
            // offers.
            path = file == null ? null : Path.Combine(Folder, file);
            MainWindow.Click(main, item);
            return Doc();
        }

        static string NewSaveCloseOpen(frmWCFMain main)
        {
            // Set inside the job, since Dialog is a static of the program's domain.
            MainWindow.Dialog = Work;
            string r = Menu(main, "mnuFileBtnNew") + "|" + Menu(main, "mnuFileNewBtnSysConfig1") + "|";
            Document doc = DocumentManager.GetInstance().ActiveDocument;
            // Program files plus the tag files in the working folder:
            // Prog2.pjw,Prog3.n2g,Prog2.tag,Prog3.HG.tag.
            r += string.Join(",", doc.GetProgramFiles().Concat(Directory.GetFiles(doc.GetWorkingFolder(), "*.tag").Select(Path.GetFileName))) + "|";
            // Save keeps the name System1 in Folder, Save As then renames it b; both leave the
            // document unmodified with its save folder set.
            r += Menu(main, "mnuFileBtnSave", "") + "|" + Menu(main, "mnuFileBtnSaveAs", "b.wcf") + "|";
            // A third component gives the close unsaved changes; answer Yes saves them, so b
            // reopens with 3 components.
            WCFManager.GetInstance().CreateDrawComponent(new Point(400, 20), "PLC");
            answer = DialogResult.Yes;
            r += Menu(main, "mnuFileBtnClose") + "|";
            // a palette item dropped with no document open fails (mono reports the drop's exception) and leaves a drawing that still paints
            try
            {
                MainWindow.Drop(main, "PLC", 100, 100);
            }
            catch (TargetInvocationException)
            {
            }
            // Paints with no document open, after the failed drop.
            MainWindow.Raise(MainWindow.Manager.DrawSite, "OnPaint", new PaintEventArgs(Graphics.FromImage(new Bitmap(50, 50)), new Rectangle(0, 0, 50, 50)));
            r += Menu(main, "mnuFileBtnOpen", "b.wcf") + "|";
            // Recent files must hold System1.wcf in Folder, saved before Save As; PerformClick is
            // non-public there and is invoked by reflection.
            BaseItem mru = MainWindow.Field<ItemContainer>(main, "mruFileContainer").SubItems.Cast<BaseItem>().First(i => i.Text == path.Replace("b.wcf", "System1.wcf"));
            mru.GetType().GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mru, null);
            r += Doc() + "|";
            // a file manager's drag offers Copy only; the drop happens when the window takes an effect it allows
            DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            MainWindow.Raise(main, "OnDragEnter", drop);
            // b.wcf is held open with write access while the drop runs, which brings up
            // DlgConfirmationForReadOnly; the drop happens only when DragEnter chose an effect
            // Copy allows.
            using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
                if ((drop.Effect & drop.AllowedEffect) != DragDropEffects.None)
                    MainWindow.Raise(main, "OnDragDrop", drop);
            return r + Doc() + "," + main.Text + "|" + string.Join(";", log);
        }

        [Fact]
        public void NewSystemAssistantSaveSaveAsCloseOpenRecentDropAndReadOnly()
        {
            // b after the close saved its third component.
            string b = "b.sys," + Folder + ",3,False";
            Assert.Equal(string.Join("|", "System1.wcf,,0,False", "System1.wcf,,2,True", "Prog2.pjw,Prog3.n2g,Prog2.tag,Prog3.HG.tag", "System1.sys," + Folder + ",2,False", "b.sys," + Folder + ",2,False",
                "none", b, "System1.sys," + Folder + ",2,False", b + "," + Folder + "\\b (Read-only)  - GalroRia",
                "DlgSelectComponents;DlgEditStandardComponent;DlgEditStandardComponent;DlgCompletingSystemAssistant;DialogForm;DialogForm;Form;"
                + "Do you want to save the changes to the system configuration before closing?;DialogForm;DlgSelectProgramFile;Prog2.pjw,Prog3.n2g;"
                + "DlgSelectProgramFile;Prog2.pjw,Prog3.n2g;DlgConfirmationForReadOnly;DlgSelectProgramFile;Prog2.pjw,Prog3.n2g"),
                MainWindow.Run(typeof(FileJobsTests), "NewSaveCloseOpen"));
        }

        static string Properties(frmWCFMain main)
        {
            MainWindow.Dialog = Work;
            Menu(main, "mnuFileBtnProperties");
            // Saving a never-saved document opens the file dialog, which gets p.wcf.
            Menu(main, "mnuFileBtnSave", "p.wcf");
            Menu(main, "mnuFileBtnClose");
            // Reopening asks for the password; the properties read next come from the file.
            string r = Menu(main, "mnuFileBtnOpen", "p.wcf");
            DocumentProperties p = DocumentManager.GetInstance().ActiveDocument.FileProperties;
            return string.Join("|", r, p.UserName, p.CompanyName, p.Comments, p.Password, string.Join(";", log));
        }

        [Fact]
        public void PropertiesAndPasswordSavedAndAskedAtOpen()
        {
            Assert.Equal("p.sys," + Folder + ",0,False|Ann|Acme|first|secret|DlgFileProperties;DlgPassword;DialogForm;DialogForm;DlgEnterPassword;Form;The password is incorrect.",
                MainWindow.Run(typeof(FileJobsTests), "Properties"));
        }

        static string Template(frmWCFMain main)
        {
            MainWindow.Dialog = Work;
            string r = Doc() + "|";
            closeTemplate = true;
            r += Menu(main, "mnuFileNewBtnSysConfig2") + "|";
            // The second template is taken with OK, giving an unsaved PLC_HG document with no save
            // folder.
            return r + Menu(main, "mnuFileNewBtnSysConfig2") + "," + main.Text + "|" + string.Join(";", log);
        }

        [Fact]
        public void CommandLineFileOpensAndTemplateGivesUnsavedDocument()
        {
            string wcf = Path.Combine(Folder, "cmd.wcf");
            // wcf reaches Program.Main as its argument, so the program starts with cmd.wcf open,
            // as the first Doc shows.
            File.Copy(Path.Combine(MainWindow.Data, "Template", "PLC_HG.wcf"), wcf);
            Assert.Equal("cmd.sys," + Folder + ",2,False|System1.wcf,,0,False|PLC_HG.sys,,2,False,PLC_HG - GalroRia|DlgSystemTemplate;DlgSystemTemplate;One PLC and one operator interface, ready to be joined by a serial cableTrue",
                MainWindow.Run(typeof(FileJobsTests), "Template", wcf));
        }

        static string OptionsAboutExit(frmWCFMain main)
        {
            MainWindow.Dialog = Work;
            // The folder browser in Options is answered with Folder, which becomes DefaultPath.
            path = Folder;
            // the default folder can be chosen with no document open
            MainWindow.Click(main, "mnuFileBtnClose");
            MainWindow.Click(main, "btnConfigOptions");
            Timer t = MainWindow.Field<Timer>(main, "backupTimer");
            string r = WCFManager.GetInstance().OptionSetting.DefaultPath + "," + t.Enabled + "," + t.Interval + "|";
            MainWindow.Click(main, "btnAbout");
            // Exit closes the window and writes the settings read back from Ini; IsDisposed
            // confirms the window is gone.
            MainWindow.Click(main, "mnuFileBtnExit");
            string[] ini = File.ReadAllLines(Ini);
            return r + main.IsDisposed + "," + string.Join(",", ini.Where(l => l.StartsWith("INTERVAL=") || l.StartsWith("DEFAULT=") || l.StartsWith("QAT="))) + "|" + string.Join(";", log);
        }

        [Fact]
        public void OptionsAboutAndExitWritingSettings()
        {
            Assert.Equal(Folder + ",True,420000|True,QAT=,INTERVAL=7,DEFAULT=" + Folder + "|DlgOptionsDialog;interval False;Resources;DialogForm;DlgAbout;GalroRia,1.00,User,GalroRia;DlgAbout;GalroRia,1.00,User,GalroRia",
                MainWindow.Run(typeof(FileJobsTests), "OptionsAboutExit"));
        }

        static string AutoSave(frmWCFMain main)
        {
            // A change gives the backup something to write.
            WCFManager.GetInstance().CreateDrawComponent(new Point(20, 20), "PLC");
            // Size and info window state set here are checked after the next start.
            main.Size = new Size(1000, 700);
            MainWindow.Click(main, "btnInfoWindow");
            Timer t = MainWindow.Field<Timer>(main, "backupTimer");
            // A one-second timer; the loop pumps messages for up to ten seconds until the backup
            // file exists.
            t.Interval = 1000;
            string backup = DocumentManager.GetInstance().ActiveDocument.GetBackUpWorkingFile();
            for (DateTime end = DateTime.Now.AddSeconds(10); !File.Exists(backup) && DateTime.Now < end; )
                Application.DoEvents();
            // what a run that ends without closing leaves behind
            File.Copy(backup, Path.Combine(Path.GetDirectoryName(backup), "crashed.wcf"));
            return backup;
        }

        /// <summary>
        /// Its static constructor, run by Start before the program starts, sets Dialog so
        /// DlgFileRecovery shown during start-up reaches Handle.
        /// </summary>
        static class NextStart
        {
            static NextStart()
            {
                MainWindow.Dialog = Work;
            }

            static string Recovered(frmWCFMain main)
            {
                string r = Doc() + "," + DocumentManager.GetInstance().ActiveDocument.systemConfiguration.IsRecovered + "," + main.Size + "," + MainWindow.Field<BaseItem>(main, "infoWindowDockContainer").Visible;
                return r + "|" + Menu(main, "mnuFileBtnSave", "r.wcf") + "|" + string.Join(";", log);
            }
        }

        [Fact]
        public void AutoSaveRecoveredAtNextStartWithWindowSizeAndLayoutKept()
        {
            // The backup lies under the config folder the constructor set; backslashes become
            // slashes before comparing.
            Assert.StartsWith(Path.Combine(Folder, "config", "Talvinia", "WindCFG"), MainWindow.Run(typeof(FileJobsTests), "AutoSave").Replace('\\', '/'));
            // Second Run in the same test with the same config folder: the recovered document has
            // no save folder and is modified, and the window size comes back.
            Assert.Equal("crashed.sys,,1,True,True,{Width=1000, Height=700},False|r.sys," + Folder + ",1,False|DlgFileRecovery;DialogForm",
                MainWindow.Run(typeof(NextStart), "Recovered"));
        }
    }
}
