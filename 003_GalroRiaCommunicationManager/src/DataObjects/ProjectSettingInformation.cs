using System.Collections.Generic;
using System.IO;
using GalroRia.Data;

namespace GalroRia.CommunicationManager.DataObjects
{
    /// <summary>
    /// What an editor needs to create or update the program file of a controller or display: the file,
    /// the component and its ports with the slaves on them.
    /// </summary>
    public class ProjectSettingInformation
    {
        /// <summary>
        /// A program file name without a folder lies in the working folder of the active document.
        /// </summary>
        public ProjectSettingInformation(StandardComponent component)
        {
            ComponentName = component.Name;
            ComponentType = component.ComponentType;
            FileName = string.IsNullOrEmpty(Path.GetDirectoryName(component.ProgramFileName))
                ? DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + component.ProgramFileName
                : component.ProgramFileName;
        }

        public string FileName { get; set; }
        public string ComponentName { get; set; }
        public string ComponentType { get; set; }
        public string @extension { get; set; }
        public List<MainPortInformation> PortInfo { get; } = new List<MainPortInformation>();
    }

    public class MainPortInformation
    {
        public string MasterSlave { get; set; }
        public string Protocol { get; set; }
        public string DeviceNo { get; set; }
        public string IPAddress { get; set; }
        public string Port { get; set; }
        public string Baudrate { get; set; }
        public string DataBits { get; set; }
        public string StopBits { get; set; }
        public string Parity { get; set; }
        public string FlowControl { get; set; }
        public string NetworkType { get; set; }
        public string CableType { get; set; }
        public List<SlaveInformation> SlavesInfo { get; } = new List<SlaveInformation>();
    }

    public class SlaveInformation
    {
        public string Name { get; set; }
        public string ConnectedComponent { get; set; }
        public string ConnectedComponentType { get; set; }
        public string ProgramFileName { get; set; }
        public string HostIFCode { get; set; }
        public string IPAddress { get; set; }
        public string MastreSlave { get; set; }
        public string PrinterCode { get; set; }
        public string PrinterManufacturer { get; set; }
        public bool EmptyWSUHostFileName { get; set; }
    }
}
