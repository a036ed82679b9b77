// Stand-in for TCE, the tag and comment editor component (outside code, not served by any registry):
// holds no tag data; only the members this program uses, so that the program's own code around it runs.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICom;

namespace TCE
{
    public class TCEManager
    {
        private static readonly TCEManager instance = new TCEManager();
        private Form crwWindow;

        public static TCEManager Instance
        {
            get { return instance; }
        }

        public struct TCEPrintStruct
        {
            public string Tag;
            public string Comment;
            public string AllocationNumber;
        }

        public delegate void DelegateEnableDisableFileSystemWatcher(bool status);

        public event EventHandler<EventArgs> UpdateStatusBarMessage;
        public event EventHandler<EventArgs> RefreshCRWMessage;
        public event EventHandler<EventArgs> DockCrossRefWindow;
        public event EventHandler<ICore.EvtArgs.DeviceEventArgs> DeviceChanged;
        public event EventHandler<ICore.EvtArgs.DeviceEventArgs> ReplaceDevice;
        public event EventHandler<DataGridViewCellMouseEventArgs> CRWGridCellClick;
        public event DelegateEnableDisableFileSystemWatcher enableDisableFileSystemWatcher;

        public string SelectedProgramFile
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The cross-reference window; the main form finds it by its name "CrossRefWnd" and docks it.
        /// </summary>
        public Form CRWWindow
        {
            get
            {
                if (crwWindow == null || crwWindow.IsDisposed)
                    crwWindow = new Windows.CrossRefWnd();
                return crwWindow;
            }
        }

        public void ShowCRW()
        {
            CRWWindow.Show();
        }

        public void Close()
        {
            if (crwWindow != null && !crwWindow.IsDisposed)
                crwWindow.Hide();
        }

        public void UpdateDevice(IComSerialize device)
        {
        }

        public IComSerialize SetDeviceProp(IComSerialize data)
        {
            return data;
        }

        public void RefreshOperandCombo(bool value, string key)
        {
        }

        public void OnLineSimulatingModeOn(string programFile)
        {
        }

        public void OnLineSimulatingModeOff(string programFile)
        {
        }

        public void GetTagInfoForPrinting(out Dictionary<string, List<TCEPrintStruct>> tagInfo)
        {
            tagInfo = new Dictionary<string, List<TCEPrintStruct>>();
        }

        public void RefreshCRWData()
        {
        }

        public void RefreshCRWData(string file)
        {
        }

        public void EnableCRWControls()
        {
        }

        public void EnableDisableShorCuts(bool enable)
        {
        }
    }
}

namespace TCE.Controls
{
    public class TCEContainer : UserControl
    {
        public TCEManager TCEManager
        {
            get { return TCEManager.Instance; }
        }
    }
}

namespace TCE.Windows
{
    internal class CrossRefWnd : Form
    {
        public CrossRefWnd()
        {
            Name = "CrossRefWnd";
            Text = "Cross Reference";
        }
    }
}

namespace TCE.ICore.EvtArgs
{
    public class DeviceEventArgs : EventArgs
    {
        public object ChangedDevice;
        public object OldDevice;
    }
}

namespace TCE.ICore.Data
{
    public class Device : IComSerialize
    {
        public string Serialize()
        {
            return "<Device />";
        }
    }

    public class IComString
    {
        public string Key;
        public string Value;
    }

    public class IComData
    {
        public System.Collections.IDictionary AssociatedData = new System.Collections.Hashtable();
    }

    public class ProgramFile
    {
        public ProgramFile(string name)
        {
            Name = name;
        }

        public string Name;
        public string TagFileName;
        public string HostPLCName;
        public string Section;
        public int Type;
    }

    public class TagFile
    {
        public string Name;
        public int Type;
    }
}
