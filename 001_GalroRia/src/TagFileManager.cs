/*
 * Creates empty tag files in the active document's working folder and registers program file
 * records with CommunicationManager.Default. CreateTagFile and UpdateProgramFile start from a
 * component name in the project settings and derive the tag file name by removing the extension
 * text. They then choose the host, section and type depending on whether the component is an HG
 * without a ".pjw" file. For such HG components, CreateTagFile also walks the port slaves to add
 * per-PLC tag files and rebuilds the component's ProgramFiles list. OpenTagFile later passes that
 * stored list back to AddFile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using GalroRia.Common;
using GalroRia.Data;
using GalroRia.CommunicationManager;
using GalroRia.Common.Types;
using GalroRia.ConfigurationManagement;
using GalroRia.CommunicationManager.DataObjects;


namespace GalroRia
{
    public class TagFileManager
    {
        /// <summary>
        /// Re-registers the named component's program file through
        /// CommunicationManager.UpdateProgramFile. The lookup must return a StandardComponent. A
        /// null result throws at ProgramFileName, and another type throws InvalidCastException;
        /// neither is caught.
        /// </summary>
        public void UpdateProgramFile(ProjectSettingInformation ProjectSettingData)
        {
            string name = ProjectSettingData.ComponentName; 
            DocumentManager _documentManager = DocumentManager.GetInstance();
            GalroRia.Common.IComponent icomponent = _documentManager.GetComponent(name);
            StandardComponent component = (StandardComponent)icomponent;
            string programFile = component.ProgramFileName;
            if (string.IsNullOrEmpty(programFile))
                return;
            // An empty application name ends the method before any file is written. Unlike
            // CreateTagFile, there is no exception for OTHERS type numbers.
            string versionApp = CommunicationManager.CommunicationManager.Default.GetAppName(programFile, component.TypeNo);
            if (string.IsNullOrEmpty(versionApp))
                return;            
            // A missing extension becomes "NULL", as in CreateExtension, so Replace gets a search
            // string and the tag file gets the name CreateTagFile gave it.
            string extension = string.IsNullOrEmpty(Path.GetExtension(programFile)) ? "NULL" : Path.GetExtension(programFile);
            programFile.Replace(extension, string.Empty);
            // Replace removes every occurrence of the extension text, not only the suffix. For
            // "a.pjw" the result is "a.tag"; for "x.pjw.pjw" it is "x.tag".
            string tagFile = programFile.Replace(extension, string.Empty) + ".tag";
            tagFile.Trim();

            // HG components get their own suffix, so "a.tag" becomes "a.HG.tag". Replace acts on
            // every ".tag" in the string, including one inside a folder name.
            if (component.ComponentType == "HG")
            {
                tagFile = tagFile.Replace(".tag", ".HG.tag");
            }
            string tagFilePath = _documentManager.ActiveDocument.GetWorkingFolder() + "\\" + tagFile;
            try
            {
                // An empty tag file is created only if none exists. Any I/O failure is swallowed,
                // and registration goes ahead anyway.
                if (!File.Exists(tagFilePath))
                {
                    File.Create(tagFilePath).Close();
                }
            }
            catch
            {
            }
            
            TCE.ICore.Data.ProgramFile item = new TCE.ICore.Data.ProgramFile(Path.GetFileNameWithoutExtension(component.ProgramFileName));
            item.TagFileName = tagFile;
            // HG components whose program file name lacks ".pjw" are registered with no host:
            // NOHOST, section PDDEVICE, type 1. All others take the host from the
            // ComponentProperty model with type 2, and a Property of another type throws
            // InvalidCastException.
            if (!component.ProgramFileName.Contains(".pjw") && component.ComponentType == "HG")
            {
                item.HostPLCName = "NOHOST";
                item.Section = "PDDEVICE";
                item.Type = 1;
            }
            else
            {
                item.HostPLCName = ((ComponentProperty)component.Property).Model.Trim();
                item.Type = 2;
            }

            CommunicationManager.CommunicationManager.Default.UpdateProgramFile(item);

        }
        /// <summary>
        /// Create and associate tag file with program file
        /// </summary>
        /// <param name="ProjectSettingData"></param>
        public void CreateTagFile(ProjectSettingInformation ProjectSettingData)
        {
            // Same lookup rules as UpdateProgramFile: a missing or non-standard component throws
            // before anything is written.
            string name = ProjectSettingData.ComponentName;
            DocumentManager _documentManager = DocumentManager.GetInstance();
            GalroRia.Common.IComponent icomponent = _documentManager.GetComponent(name);

            StandardComponent component = (StandardComponent)icomponent;
            string programFile = component.ProgramFileName;
            if (string.IsNullOrEmpty(programFile))
                return;
            string versionApp = CommunicationManager.CommunicationManager.Default.GetAppName(programFile, component.TypeNo);
            // Components whose type number equals OTHERS continue even with no application name.
            // Every other type needs one.
            if (!component.TypeNo.ToUpper().Equals(ApplicationConstant.OTHERS) && string.IsNullOrEmpty(versionApp))
                return;
            string extension = string.Empty;
            string programFileName = string.Empty;
            string tagFile = string.Empty;
            string xrefFile = string.Empty;
            // For "C:\p\a.pjw" this yields programFileName "C:\p\a", tag "C:\p\a.tag" and
            // cross-reference "C:\p\a.xrf".
            CreateExtension(programFile, out extension, out programFileName, out tagFile, out xrefFile);
            // For OTHERS the folder is dropped so the tag lands directly in the working folder,
            // turning "C:\p\a.tag" into "a.tag". Other types keep the full derived name, which is
            // then appended after the working folder path.
            if (component.TypeNo.ToUpper().Equals(ApplicationConstant.OTHERS))
            {
                tagFile = Path.GetFileName(tagFile);
            }
            if (component.ComponentType == "HG")
            {
                tagFile = tagFile.Replace(".tag", ".HG.tag");
            }
            string tagFilePath = _documentManager.ActiveDocument.GetWorkingFolder() + "\\" + tagFile;
            try
            {
                if (!File.Exists(tagFilePath))
                {
                    File.Create(tagFilePath).Close();
                }
            }
            catch
            {
            }
            ProgramFile item = new ProgramFile(Path.GetFileNameWithoutExtension(component.ProgramFileName));
            item.TagFileName = tagFile;
            item.XRefFileName = xrefFile;
            if (!component.ProgramFileName.Contains(".pjw") && component.ComponentType == "HG")
            {
                item.HostPLCName = "NOHOST";
                item.Section = "PDDEVICE";
                item.Type = 1;
            }
            else
            {
                // If Property is neither of these types, HostPLCName and Type keep whatever the
                // ProgramFile constructor set.
                if (component.Property is ComponentProperty)
                {
                    item.HostPLCName = ((ComponentProperty)component.Property).Model.Trim();
                    item.Type = 2;
                }
                else if (component.Property is OtherComponentProperty)
                {
                    item.HostPLCName = ((OtherComponentProperty)component.Property).TypeNo.Trim();
                    item.Type = 2;
                    item.Section = "PLCDEVICE";
                }
            }

            // The main item is registered before any slave files. It is added to the component's
            // list only at the end, after the list has been rebuilt.
            CommunicationManager.CommunicationManager.Default.AddFile(item);
            // The component's list is built again on each call, so an edit that comes here again
            // does not add its entries a second time.
            component.ProgramFiles.Clear();
            if (!component.ProgramFileName.Contains(".pjw") && component.ComponentType == "HG")
            {
                List<ProgramFile> programFileList = new List<ProgramFile>();
                List<MainPortInformation> ports = ProjectSettingData.PortInfo;
                string hostPlcName = string.Empty;
                // Only the file name, so the tag files lie in the working folder even when the
                // panel's program file name holds a folder.
                string primaryTagFileName = Path.GetFileName(programFileName);
                // Visits every slave on every port in the project settings. A null PortInfo or
                // SlavesInfo list throws here.
                foreach (MainPortInformation port in ports)
                {
                    List<SlaveInformation> alldevices = port.SlavesInfo;
                    foreach (SlaveInformation slave in alldevices)
                    {
                        StandardComponent othercomponent = (StandardComponent)_documentManager.GetComponent(slave.Name);
                        // Each slave is looked up by name and cast to StandardComponent. A PLC
                        // whose TypeNo equals "OTHERS", ignoring case, uses its own
                        // ProgramFileName and OtherTypeNo. Slaves that are not PLCs are skipped.
                        if (othercomponent.ComponentType == "PLC" && string.Compare(othercomponent.TypeNo, "OTHERS", true) == 0)
                        {
                            if (string.IsNullOrEmpty(othercomponent.ProgramFileName))
                            {
                                continue;
                            }
                            programFile = Path.GetFileNameWithoutExtension(othercomponent.ProgramFileName);
                            hostPlcName = othercomponent.OtherTypeNo;
                            ProgramFile item1 = new ProgramFile(programFile);
                            // For a program file "panel1.hg" and a slave file "plc1.pro", the tag
                            // name is "panel1.plc1.tag".
                            item1.TagFileName = primaryTagFileName + "." + Path.GetFileNameWithoutExtension(programFile) + ".tag";
                            item1.HostPLCName = hostPlcName;
                            item1.Section = "PLCDEVICE";
                            item1.Type = 2;
                            programFileList.Add(item1);
                            // This creation is not guarded and can throw out of CreateTagFile. By
                            // the time the guarded check below runs, the file exists, so that
                            // check does nothing.
                            if (!File.Exists(_documentManager.ActiveDocument.GetWorkingFolder() + "\\" + item1.TagFileName))
                            {
                                File.Create(_documentManager.ActiveDocument.GetWorkingFolder() + "\\" + item1.TagFileName).Close();
                            }
                            
                            TCE.ICore.Data.TagFile tag = new TCE.ICore.Data.TagFile();
                            tag.Name = item1.TagFileName;
                            tag.Type = component.ProgramType;
                            string tagPath = _documentManager.ActiveDocument.GetWorkingFolder() + "\\" + tag.Name;
                            try
                            {
                                if (!File.Exists(tagPath))
                                {
                                    File.Create(tagPath).Close();
                                }
                            }
                            catch
                            {
                            }
                            CommunicationManager.CommunicationManager.Default.AssociateTagFile(programFile, tag);
                        }
                        else if (othercomponent.ComponentType == "PLC")
                        {
                            // Other PLCs take the program file from the port's slave information
                            // rather than from the component. Their tag name is the main item's
                            // Name, a dot, the file name and ".tag".
                            hostPlcName = othercomponent.TypeNo;
                            if (string.IsNullOrEmpty(slave.ProgramFileName))
                            {
                                continue;
                            }
                            programFile = Path.GetFileNameWithoutExtension(slave.ProgramFileName);
                            string tagFileName = item.Name + "." + programFile + ".tag";
                            if (!File.Exists(_documentManager.ActiveDocument.GetWorkingFolder() + "\\" + tagFileName))
                            {
                                File.Create(_documentManager.ActiveDocument.GetWorkingFolder() + "\\" + tagFileName).Close();
                            }
                            TCE.ICore.Data.TagFile tag = new TCE.ICore.Data.TagFile();
                            tag.Name = tagFileName;
                            tag.Type = component.ProgramType;
                            string tagPath = _documentManager.ActiveDocument.GetWorkingFolder() + "\\" + tag.Name;
                            try
                            {
                                if (!File.Exists(tagPath))
                                {
                                    File.Create(tagPath).Close();
                                }
                            }
                            catch
                            {
                            }
                            // These files are only associated with their tag. They never enter
                            // programFileList, so they are neither passed to AddFile nor stored on
                            // the component.
                            CommunicationManager.CommunicationManager.Default.AssociateTagFile(programFile, tag);
                        }
                    }
                }

                // Registers the OTHERS PLC files collected above and stores them on the component
                // ahead of the main item.
                foreach (ProgramFile file in programFileList)
                {
                    CommunicationManager.CommunicationManager.Default.AddFile(file);
                    component.ProgramFiles.Add(file);
                }
            }
            // The main item goes last in the list, so OpenTagFile passes it to AddFile after any
            // slave entries.
            component.ProgramFiles.Add(item);
        }

        /// <summary>
        /// Derives names by deleting the extension text wherever it appears. For "a.pjw" this gives
        /// extension ".pjw", name "a", tag "a.tag" and cross-reference "a.xrf". With no extension
        /// the search text is "NULL", so "readme" gives "readme.tag" unless the name itself
        /// contains "NULL".
        /// </summary>
        private void CreateExtension(string fileName, out string extension, out string programFileName, out string tagFileName, out string xRefFileName)
        {
            extension = string.IsNullOrEmpty(Path.GetExtension(fileName)) ? "NULL" : Path.GetExtension(fileName);
            programFileName = fileName.Replace(extension, string.Empty);
            tagFileName = fileName.Replace(extension, string.Empty) + ".tag";
            xRefFileName = fileName.Replace(extension, string.Empty) + ".xrf";
            tagFileName.Trim();
        }

        internal void UpdateTagFiles(string programFileName)
        {
            // A null list means there is nothing to refresh. An empty list makes no UpdateTagFile
            // calls.
            List<string> tagFiles = CommunicationManager.CommunicationManager.Default.getTagFiles(programFileName);
            if (tagFiles == null)
                return;
            foreach (string file in tagFiles)
            {
                CommunicationManager.CommunicationManager.Default.UpdateTagFile(file);
            }
        }

        /// <summary>
        /// Registers a program file only when DocumentManager reports it as associated; an empty
        /// name returns at once. Unlike CreateTagFile, it reads no port information, leaves
        /// stdComponent.ProgramFiles untouched, and does not wrap tag file creation in a try.
        /// </summary>
        public void AddProgramFile(StandardComponent stdComponent, string programFile)
        {
            if (string.IsNullOrEmpty(programFile) || !DocumentManager.GetInstance().IsProgramFileAssociated(programFile))
                return;
            string programFileFullName = programFile;
            string extension = string.Empty;
            string programFileName = string.Empty;
            string tagFile = string.Empty;
            string xrefFile = string.Empty;
            CreateExtension(programFileFullName, out extension, out programFileName, out tagFile, out xrefFile);
            // The suffix is applied before the folder is dropped. The order does not change the
            // result unless a folder name contains ".tag".
            if (stdComponent.ComponentType == "HG")
            {
                tagFile = tagFile.Replace(".tag", ".HG.tag");
            }
            if (stdComponent.TypeNo.ToUpper().Equals(ApplicationConstant.OTHERS))
            {
                tagFile = Path.GetFileName(tagFile);
            }
            if (!File.Exists(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + tagFile))
            {
                File.Create(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + tagFile).Close();
            }
            ProgramFile item = new ProgramFile(Path.GetFileNameWithoutExtension(programFileFullName));
            // Same host rules as CreateTagFile, but tested against the file name passed in rather
            // than the component's ProgramFileName.
            if (!programFileFullName.Contains(".pjw") && stdComponent.ComponentType == "HG")
            {
                item.HostPLCName = "NOHOST";
                item.Section = "PDDEVICE";
                item.Type = 1;
            }
            else
            {
                if (stdComponent.Property is ComponentProperty)
                {
                    item.HostPLCName = ((ComponentProperty)stdComponent.Property).Model.Trim();
                    item.Type = 2;
                }
                else if (stdComponent.Property is OtherComponentProperty)
                {
                    item.HostPLCName = ((OtherComponentProperty)stdComponent.Property).TypeNo.Trim();
                    item.Type = 2;
                    item.Section = "PLCDEVICE";
                }
            }
            item.TagFileName = tagFile;
            item.XRefFileName = xrefFile;
            string versionApp = CommunicationManager.CommunicationManager.Default.GetAppName(programFileFullName, item.HostPLCName);
            CommunicationManager.CommunicationManager.Default.AddFile(item);
        }

        /// <summary>
        /// Passes the ProgramFile list that CreateTagFile stored on a StandardComponent back to
        /// AddFile. Components of other types are ignored, and an empty list registers nothing.
        /// </summary>
        public void OpenTagFile(GalroRia.Common.IComponent component)
        {
            if (component is StandardComponent)
            {
                StandardComponent refstdComponent = (StandardComponent)component;
                foreach (ProgramFile programFile in refstdComponent.ProgramFiles)
                {
                    CommunicationManager.CommunicationManager.Default.AddFile(programFile);
                }
            }
        }

        /// <summary>
        /// Does nothing.
        /// </summary>
        public void OpenTagFiles()
        {
        }

    }
}
