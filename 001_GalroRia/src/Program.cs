using System;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;

using GalroRia.Data;
using GalroRia.Common;
using System.IO;

namespace GalroRia
{
    static class Program
    {
        private const string EXTWCF = ".wcf"; 
        [STAThread]
        static void Main(string[] args)
        {
            Mutex mutex = null;
            try
            {
                // Another process already holds the mutex, so leave before any window is created.
                if (IsInstanceAlive(out mutex))
                {
                    Application.Exit();
                    return;
                }

                string setupFilePath = string.Empty;
                setupFilePath = GetFilePathFromArguments(args);
                
                if (setupFilePath != string.Empty)
                {
                    setupFilePath = Path.GetFullPath(setupFilePath);
                }

                Application.EnableVisualStyles();
                // This must run before the first window is created, otherwise it throws.
                Application.SetCompatibleTextRenderingDefault(false);
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                
                frmWCFMain main = new frmWCFMain(setupFilePath, args);
                // Without the required font the form is never shown and the process ends.
                if (main.FontFound)
                {
                    Application.Run(main);
                }
                else
                {
                   Application.Exit();
                }
                // Keeps the mutex reachable until the message loop ends; if it were collected
                // earlier, a second copy could start.
                GC.KeepAlive(mutex);
            }
            catch{}
        }
       
        /// <summary>
        /// Get the file path from the list of command line arguments.
        /// </summary>
        /// <param name="args">The static string array containing the arguments used on the command line.</param>
        /// <returns>string containing the parsed file path from the arguments.  String empty if not supplied.</returns>
        static string GetFilePathFromArguments(string[] args)
        {   
            // Returns the first argument naming an existing file with a .wcf extension in any
            // letter case, or empty when none qualifies.
            foreach (string s in args)
            {
                if (File.Exists(s))
                {
                    string extn = Path.GetExtension(s).ToLower();
                    switch (extn)
                    {
                        case EXTWCF:
                            return s;
                    }
                }
            }
            
            return string.Empty;
        }

        /// <summary>
        /// Represents the method that handles the System.Windows.Forms.Application.ThreadException event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Logger.Default.Log(e.Exception);
        }

        /// <summary>
        /// This method makes sures that only one instance of this application is running at any point in time
        /// </summary>
        /// <returns>True - If there is another instance else False</returns>
        public static bool IsInstanceAlive(out Mutex mutex)
        {
            bool isCreated = false;
            string mutexName = "TALVINIA" + Assembly.GetExecutingAssembly().GetName().Name;
            // The mutex is owned by this process when newly created; an existing name means
            // another copy is running.
            mutex = new Mutex(true, mutexName, out isCreated);

            return !isCreated;

        }

        /// <summary>
        /// Opens a document with the desktop's program for its type. Off Windows the runtime's shell open
        /// starts no program, so the file is handed to xdg-open there.
        /// </summary>
        public static void OpenDocument(string file)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                System.Diagnostics.Process.Start(file);
            else
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + file.Replace('\\', '/') + "\"") { UseShellExecute = false });
        }

    }
}
