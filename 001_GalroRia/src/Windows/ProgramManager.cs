/*
 * Shows a system configuration's program files in a Windows Forms tree and routes clipboard and
 * edit actions on it. ProgramManager builds a fixed skeleton of nodes found later by Name,
 * registers with DocumentManager as an observer, and on Update sorts program files into the HG or
 * PLC folder by the application their extension maps to. Files that are not associated are colored
 * red, and ones missing from disk are queued and then deleted from the document. Mouse handlers
 * store the clicked node in a static field that sits beside static HG and PLC node lists; menu
 * enabling, Copy, Delete and RemoveProgramFile all read that field. SystemConfigurationHandler
 * turns the same menu actions into commands over the drawing's components, registering undoable
 * ones with UndoRedoManager before running them.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Data.SqlClient;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using GalroRia.Data;
using GalroRia.Common;
using TCE.ICore;
using TCE;
using GalroRia.ConfigurationManagement;
using GalroRia.ResourceManager;

namespace GalroRia.Windows
{
    /// <summary>
    /// selectedNode, hgNodes and plcNodes are static, so every ProgramManager instance reads and
    /// changes the same selection and the same node lists.
    /// </summary>
    public class ProgramManager : IObserver, global::Common.IMenuHandler
    {
        #region Constants

        /// <summary>
        /// Node Name keys: lookups such as Nodes[SYSCONFIGFOLDER].Nodes[HGFOLDER] find nodes by
        /// these Name values, so changing one changes which node every lookup reaches.
        /// </summary>
        public const string SYSCONFIGFOLDER = "SysConfigFolder";
        private const string SYSCONFIGFILE = "SystemConfigurationFile";
        private const string TAGCOMMENTEDITOR = "TagCommentEditor";

        private const string PROGRAMFILE = "ProgramFile";

        private const string PLCFOLDER = "PLC";
        public const string HGPROGRAMFILE = "HGProgramFile";
        public const string PLCPROGRAMFILE = "PLCProgramFile";
        public const string HGFOLDER = "HG";

        /// <summary>
        /// Compared with GetAppName's result: NV sends a file to the HG folder and LDR to the PLC
        /// folder.
        /// </summary>
        public const string HGAPPLICATION = "NV";
        public const string PLCAPPLICATION = "LDR";
        #endregion

        #region Constant Images

        private const string FOLDERCLOSEIMAGE = "IMG_FOLDER_CLOSE_0";
        private const string FOLDEROPENIMAGE = "IMG_FOLDER_OPEN_0";
        private const string TAGCOMMENTIMAGE = "IMG_TAG_COMMENT_0";
        private const string SYSTEMCONFIGURATIONIMAGE = "IMG_SYSTEM_CONFIGURE_0";
        private const string PROGRAMFILEIMAGE = "IMG_PROGRAM_FILE_0";
        private const string PLCPROGRAMFILEIMAGE = "IMG_PLC_FILE_0";
        private const string NVPROGRAMFILEIMAGE = "IMG_NV_FILE_0";

        /// <summary>
        /// Positions in the tree's ImageList. They hold only because UpdateTreeNodes clears the
        /// list and then adds the six images in exactly this order.
        /// </summary>
        private const int FOLDEROPENIMAGEINDEX = 0;
        private const int FOLDERCLOSEIMAGEINDEX = 1;
        private const int SYSTEMCONFIGURATIONIMAGEINDEX = 2;
        private const int PLCPROGRAMFILEIMAGEINDEX = 3;
        private const int NVPROGRAMFILEIMAGEINDEX = 4;
        private const int TAGCOMMENTIMAGEINDEX = 5;

        #endregion

        #region Fields

        /// <summary>
        /// One menu instance, attached to file nodes and to the root on right click. Its items are
        /// addressed by position 0 to 6, so the menu needs at least seven items.
        /// </summary>
        private ContextMenuStrip contextMenu = new ContextMenuStrip();

        private TreeView _trvProgramManager;

        /// <summary>
        /// Maps a file extension to an application name. InitializeProgramManager fills it once and
        /// keeps the first entry when the configuration lists an extension twice.
        /// </summary>
        private Dictionary<string, string> ApplicationDictionary = new Dictionary<string, string>();
        private List<AppConfiguration> ApplicationList;

        /// <summary>
        /// The last clicked node. The Is...Selected properties, Copy, Delete, RemoveProgramFile and
        /// the double-click handler read it.
        /// </summary>
        private static TreeNode selectedNode;
        /// <summary>
        /// Red marks a program file that DocumentManager.IsProgramFileAssociated reports as not
        /// associated; black marks one that is.
        /// </summary>
        Color RED = Color.Red;
        Color BLACK = Color.Black;

        /// <summary>
        /// Files whose node RefreshTree dropped because they were unassociated and missing on disk.
        /// Update deletes them from the active document after its loop, then empties this list.
        /// </summary>
        private List<string> ProgramFilesToBeRemoved = new List<string>();

        /// <summary>
        /// Singleton shared with the rest of the program. Its ActiveDocument supplies the working
        /// folder used for the on-disk and opened-file checks.
        /// </summary>
        private DocumentManager documentManager = DocumentManager.GetInstance();

        #endregion

        #region Properties

        /// <summary>
        /// Replace this before the first right click, since the click handler attaches whichever
        /// menu it holds at that moment.
        /// </summary>
        public ContextMenuStrip ContextMenu
        {
            get { return contextMenu; }
            set { contextMenu = value; }
        }

        public static TreeNode SelectedNode { get { return selectedNode; } }
        /// <summary>
        /// HG folder file nodes in insertion order. The right-click handler searches them by file
        /// name, and ClearConfig empties them.
        /// </summary>
        private static List<TreeNode> hgNodes = new List<TreeNode>();
        public static List<TreeNode> HGNodes
        { get { return hgNodes; } }
        private static List<TreeNode> plcNodes = new List<TreeNode>();
        public static List<TreeNode> PLCNodes
        { get { return plcNodes; } }
        public TreeView trvProgramManager { get { return _trvProgramManager; } }

        /// <summary>
        /// Compares the selected node's Name with the root's key. With no selection it gives false
        /// instead of throwing.
        /// </summary>
        public bool IsConfgiFolderSelected
        {
            get { return SelectedNode != null && (SelectedNode.Name == SYSCONFIGFOLDER); }
        }

        public bool IsHGFileSelected
        {
            get { return SelectedNode != null && (SelectedNode.Name == HGPROGRAMFILE); }
        }

        public bool IsPLCFileSelected
        {
            get { return SelectedNode != null && (SelectedNode.Name == PLCPROGRAMFILE); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The tree must already have an ImageList, because UpdateTreeNodes clears and fills it.
        /// Any exception during setup is logged as critical, and the instance is left partly set
        /// up.
        /// </summary>
        public ProgramManager(TreeView trvProgramManager)
        {
            try
            {
                this._trvProgramManager = trvProgramManager;

                this.InitializeProgramManager();
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.CRITICAL, ex.Message);
            }
        }

        #endregion

        #region IMenuHandler Members

        public void Cut()
        {

        }

        /// <summary>
        /// Returns quietly without a selected node that carries a Tag. The Tag, a program file
        /// name, becomes the command's state.
        /// </summary>
        public void Copy()
        {
            try
            {
                if (SelectedNode == null) { return; }

                if (SelectedNode.Tag == null) { return; }

                IFileCommand command = new CopyPMCommand();

                command.SetState(SelectedNode.Tag.ToString());

                command.Execute();
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// Runs a paste command without taking any state from the selection.
        /// </summary>
        public void Paste()
        {
            try
            {
                IFileCommand command = new PastePMCommand();

                command.Execute();
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// Same guards as Copy. The selected node's program file name is the command state, and any
        /// error is logged, not rethrown.
        /// </summary>
        public void Delete()
        {
            try
            {
                if (SelectedNode == null) { return; }

                if (SelectedNode.Tag == null) { return; }

                IFileCommand command = new DeletePMCommand();

                command.SetState(SelectedNode.Tag.ToString());

                command.Execute();
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        public void Clear()
        {

        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Builds the tree, registers with DocumentManager so that Update and the component
        /// observer can be called, then fills the extension map. Until the map is filled,
        /// GetAppName returns LDR for every file.
        /// </summary>
        private void InitializeProgramManager()
        {
            #region ImageList Added To TreeView

            this.UpdateTreeNodes();

            #endregion

            #region Registering Observer - UpdateProgramFiles

            documentManager.RegisterObserver(this);

            #endregion

            #region Application List

            ApplicationList = GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetAppConfiguration();

            // A null or empty configuration list leaves the map empty, so every program file is
            // then treated as a PLC file.
            if (ApplicationList != null && ApplicationList.Count != 0)
                for (int count = 0; count < ApplicationList.Count; count++)
                    if (!ApplicationDictionary.ContainsKey(ApplicationList[count].Extention))
                        ApplicationDictionary.Add(ApplicationList[count].Extention, ApplicationList[count].AppName);

            #endregion
        }

        private void UpdateTreeNodes()
        {
            try
            {
                #region ImageList

                // Clearing first keeps the six added images at indices 0 to 5, where the index
                // constants expect them.
                this.trvProgramManager.ImageList.Images.Clear();

                this.trvProgramManager.ImageList.Images.Add(MultiLanguage.Default.GetMLIcon(FOLDEROPENIMAGE));

                this.trvProgramManager.ImageList.Images.Add(MultiLanguage.Default.GetMLIcon(FOLDERCLOSEIMAGE));

                this.trvProgramManager.ImageList.Images.Add(MultiLanguage.Default.GetMLImage(SYSTEMCONFIGURATIONIMAGE));

                this.trvProgramManager.ImageList.Images.Add(MultiLanguage.Default.GetMLImage(PLCPROGRAMFILEIMAGE));
                this.trvProgramManager.ImageList.Images.Add(MultiLanguage.Default.GetMLImage(NVPROGRAMFILEIMAGE));
                this.trvProgramManager.ImageList.Images.Add(MultiLanguage.Default.GetMLIcon(TAGCOMMENTIMAGE));

                #endregion

                #region Initialization

                // LabelEdit is on, but BeforeLabelEdit cancels every edit as it starts, so names
                // cannot be edited in place in the tree.
                this.trvProgramManager.LabelEdit = true;

                this.trvProgramManager.AfterLabelEdit += new NodeLabelEditEventHandler(trvProgramManager_AfterLabelEdit);

                this.trvProgramManager.BeforeLabelEdit += new NodeLabelEditEventHandler(trvProgramManager_BeforeLabelEdit);

                this.trvProgramManager.MouseDoubleClick += new MouseEventHandler(trvProgramManager_MouseDoubleClick);

                this.trvProgramManager.MouseClick += new MouseEventHandler(trvProgramManager_MouseClick);

                this.trvProgramManager.KeyDown += new KeyEventHandler(trvProgramManager_KeyDown);

                this.trvProgramManager.NodeMouseClick += new TreeNodeMouseClickEventHandler(trvProgramManager_NodeMouseClick);

                #endregion

                #region Adding Nodes

                // Without a pending update, mono scrolls the tree's window as it expands and waits for the X server's
                // answer, which the splash thread's message loop can take first: the window would never come up.
                this.trvProgramManager.BeginUpdate();

                // The root starts with empty text; Update later sets it to the system
                // configuration name without its extension.
                TreeNode hostNode = this.trvProgramManager.Nodes.Add(string.Empty);

                hostNode.Name = SYSCONFIGFOLDER;

                hostNode.ImageIndex = FOLDERCLOSEIMAGEINDEX;

                hostNode.SelectedImageIndex = FOLDEROPENIMAGEINDEX;

                // The four children are found later by Name, not by text, because their text is a
                // translated string that can differ by language.
                TreeNode systemNode = hostNode.Nodes.Add(MultiLanguage.Default.GetMLString("SYSTEM_CONFIGURATION_1"));

                systemNode.Name = SYSCONFIGFILE;

                systemNode.ImageIndex = SYSTEMCONFIGURATIONIMAGEINDEX;

                systemNode.SelectedImageIndex = SYSTEMCONFIGURATIONIMAGEINDEX;

                systemNode = hostNode.Nodes.Add(MultiLanguage.Default.GetMLString("PLC_0"));

                systemNode.Name = PLCFOLDER;

                systemNode.ImageIndex = FOLDERCLOSEIMAGEINDEX;

                systemNode.SelectedImageIndex = FOLDEROPENIMAGEINDEX;

                systemNode = hostNode.Nodes.Add(MultiLanguage.Default.GetMLString("OPERATOR_INTERFACE_0"));

                systemNode.Name = HGFOLDER;

                systemNode.ImageIndex = FOLDERCLOSEIMAGEINDEX;

                systemNode.SelectedImageIndex = FOLDEROPENIMAGEINDEX;

                systemNode = hostNode.Nodes.Add(MultiLanguage.Default.GetMLString("TAG_COMMENT_LIST_0"));

                systemNode.Name = TAGCOMMENTEDITOR;

                systemNode.ImageIndex = TAGCOMMENTIMAGEINDEX;

                systemNode.SelectedImageIndex = TAGCOMMENTIMAGEINDEX;

                // Expands only the skeleton; RefreshTree and Update expand again after adding file
                // nodes.
                this.trvProgramManager.Nodes[SYSCONFIGFOLDER].ExpandAll();

                this.trvProgramManager.EndUpdate();

                #endregion
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// Right clicks only. Records the node as selected, as MouseClick also does.
        /// </summary>
        private void trvProgramManager_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                selectedNode = e.Node;
            }
        }

        /// <summary>
        /// The Delete key goes through WCFManager rather than straight to this class's Delete.
        /// </summary>
        private void trvProgramManager_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyData)
                {
                    case Keys.Delete: WCFManager.GetInstance().Delete(); break;

                    case Keys.F2: break;

                    case Keys.C | Keys.Control: break;

                    case Keys.V | Keys.Control: break;
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        private void trvProgramManager_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // GetNodeAt gives null for a click on empty space. In the right-click branch the
                // Parent access then throws; the catch logs it and the finally block still runs.
                TreeNode currentSelectedNode = trvProgramManager.GetNodeAt(e.X, e.Y);

                if (e.Button == MouseButtons.Right)
                {
                    // Mono raises MouseClick before NodeMouseClick: the menu of this node is chosen here too.
                    selectedNode = currentSelectedNode;
                    // WCFManager handles the click before the menu items are set, so the enable
                    // checks below see its state after it has dealt with this node.
                    WCFManager.GetInstance().OnNodeClick(sender, new TreeNodeMouseClickEventArgs(currentSelectedNode, e.Button, e.Clicks, e.X, e.Y));
                    List<TreeNode> folderFiles = null;

                    // Parent is null only for the root, the one top-level node.
                    if (currentSelectedNode.Parent != null)
                    {
                        // A child of the root, or a node under the tag comment folder, leaves
                        // folderFiles null, so only selectedNode is set for it and no menu is
                        // attached.
                        if (currentSelectedNode.Parent.Name == HGFOLDER) { folderFiles = HGNodes; }

                        if (currentSelectedNode.Parent.Name == PLCFOLDER) { folderFiles = PLCNodes; }

                        selectedNode = currentSelectedNode;

                        // Matching is by the Tag's file name without extension, compared whole
                        // with the node text; the first match wins.
                        if (folderFiles != null && folderFiles.Count != 0)
                        {

                            for (int count = 0; count < folderFiles.Count; count++)
                            {
                                // Example: a list node tagged Pump1.abc yields Pump1, which
                                // matches a clicked node whose text is Pump1.
                                if (Path.GetFileNameWithoutExtension(folderFiles[count].Tag.ToString()).Trim() == selectedNode.Text)
                                {
                                    selectedNode.Text = folderFiles[count].Text;
                                    // The menu is attached per node, so only matched file nodes
                                    // and the root ever show it.
                                    selectedNode.ContextMenuStrip = ContextMenu;

                                    // Items are enabled by position. Item 0 is on only while no
                                    // program file is attached with a component, item 2 for a
                                    // standard program file, item 5 is always off, and item 6 is
                                    // on for a standard file that is already opened.
                                    ContextMenu.Items[0].Enabled = !WCFManager.GetInstance().IsProgramFileAttachedWithComponent();
                                    ContextMenu.Items[2].Enabled = WCFManager.GetInstance().IsStandardProgramFileSelected();
                                    // Enabled while the clipboard holds a file.
                                    ContextMenu.Items[3].Enabled = FileClipBoard.Default.IsClipBoardUsed;
                                    ContextMenu.Items[5].Enabled = false;
                                    // The opened check joins the working folder and the Tag with a
                                    // backslash: folder W and Tag Pump1.abc give W\Pump1.abc.
                                    ContextMenu.Items[6].Enabled = WCFManager.GetInstance().IsStandardProgramFileSelected() && CommunicationManager.CommunicationManager.Default.IsProgramFileOpend(documentManager.ActiveDocument.GetWorkingFolder() + "\\" + SelectedNode.Tag.ToString());

                                    // Item 4 needs a file that is both attached and standard. Only
                                    // HG and PLC file nodes reach this point, so one of the two
                                    // checks always applies.
                                    if (IsHGFileSelected) { ContextMenu.Items[4].Enabled = WCFManager.GetInstance().IsProgramFileAttachedWithComponent() && WCFManager.GetInstance().IsStandardProgramFileSelected(); }

                                    if (IsPLCFileSelected) { ContextMenu.Items[4].Enabled = WCFManager.GetInstance().IsProgramFileAttachedWithComponent() && WCFManager.GetInstance().IsStandardProgramFileSelected(); }

                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The root gets the menu without any item being re-enabled, so the items
                        // keep whatever state the last file click left.
                        selectedNode = currentSelectedNode;
                        selectedNode.ContextMenuStrip = ContextMenu;
                    }
                }
                else
                {
                    // Left and middle clicks only select; no menu is attached.
                    selectedNode = currentSelectedNode;
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
            finally
            {
                // Runs after every click, including one whose handling threw and was logged.
                UIManagement.StartThread(Application_State.ProgramFileManagerWindowSelected);

            }
        }

        /// <summary>
        /// Acts on the stored selectedNode, not the node under the pointer. A program file is
        /// opened for editing only while none is attached with a component. The system
        /// configuration and tag comment nodes show their docked windows if they are hidden.
        /// </summary>
        private void trvProgramManager_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (!WCFManager.GetInstance().IsProgramFileAttachedWithComponent())
                {
                    if (selectedNode.Name == HGPROGRAMFILE)
                        WCFManager.GetInstance().EditProgramFile(selectedNode.Tag.ToString());

                    if (selectedNode.Name == PLCPROGRAMFILE)
                        WCFManager.GetInstance().EditProgramFile(selectedNode.Tag.ToString());
                }

                // Node names differ, so at most one of these branches acts for a given node.
                if (selectedNode.Name == SYSCONFIGFILE)
                {
                    if (!WCFManager.GetInstance().MainForm.wcfSystemConfigurationBar.Visible)
                    {
                        WCFManager.GetInstance().MainForm.wcfSystemConfigurationBar.Visible = true;
                        WCFManager.GetInstance().MainForm.wcfSystemConfigurationContainerItem.Visible = true;
                        WCFManager.GetInstance().MainForm.mnuViewWindowBtnSysCfgWindow.Checked = true;
                    }
                }

                if (selectedNode.Name == TAGCOMMENTEDITOR)
                {
                    if (!WCFManager.GetInstance().MainForm.wcfTCEListBar.Visible)
                    {
                        WCFManager.GetInstance().MainForm.wcfTCEListBar.Visible = true;
                        WCFManager.GetInstance().MainForm.wcfTCEDockContainerItem.Visible = true;
                        WCFManager.GetInstance().MainForm.TCEContainer.Parent.Visible = true;
                        WCFManager.GetInstance().MainForm.mnuViewWindowBtnTagCommentWindow.Checked = true;

                        WCFManager.GetInstance().MainForm.wcfProgramManagerDockSite.Width = WCFManager.GetInstance().MainForm.wcfProgramManagerDockSite.Width + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// Cancels every label edit at the moment it begins.
        /// </summary>
        private void trvProgramManager_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                e.CancelEdit = true;
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// Renames the system configuration for the root or a program file for file nodes; for
        /// other nodes the label is accepted without renaming anything. An invalid name, a refused
        /// rename or an exception cancels the edit, and the old text stays.
        /// </summary>
        private void trvProgramManager_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                if (ValidateFileName(e.Label))
                {
                    if (e.Node.Name == SYSCONFIGFOLDER)
                    {
                        // DocumentManager renames first, and the node text changes only if that
                        // call returns without throwing.
                        documentManager.RenameSystemConfiguration(e.Label);

                        e.Node.Text = e.Label;
                    }
                    else if (e.Node.Name == HGPROGRAMFILE || e.Node.Name == PLCPROGRAMFILE)
                    {
                        string oldProgramFile = e.Node.Tag.ToString();

                        // The old extension is kept: Tag Pump1.abc with label Pump2 gives
                        // Pump2.abc.
                        string newProgramFile = e.Label + Path.GetExtension(oldProgramFile);

                        if (!WCFManager.GetInstance().RenameProgramFile(oldProgramFile, newProgramFile))
                            e.CancelEdit = true;
                    }
                }
                else { e.CancelEdit = true; }
            }
            catch (Exception ex)
            {
                e.CancelEdit = true;
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// Null or empty text, any character from Path.GetInvalidFileNameChars, or a leading dot
        /// makes the name invalid. For example, Pump2 passes, while .Pump and a/b fail.
        /// </summary>
        private bool ValidateFileName(string NodeText)
        {
            bool isValid = false;

            try
            {
                if (!string.IsNullOrEmpty(NodeText)) { isValid = true; }
                else { return isValid; }

                char[] invalidFileNameChars = Path.GetInvalidFileNameChars();

                for (int count = 0; count < invalidFileNameChars.Length; count++)
                {
                    if (NodeText.Contains(invalidFileNameChars.GetValue(count).ToString()))
                    {
                        isValid = false; break;
                    }
                }

                if (NodeText.StartsWith(".")) { isValid = false; }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }

            return isValid;
        }

        #endregion

        /// <summary>
        /// Looks up the extension with its leading dot, as Path.GetExtension returns it. An unknown
        /// or missing extension gives LDR, so that file lands in the PLC folder; an exception gives
        /// an empty string, which matches neither folder.
        /// </summary>
        private string GetAppName(string ProgramFilePath)
        {
            try
            {
                string hgExtension = Path.GetExtension(ProgramFilePath);

                string ApplicationName = string.Empty;

                if (ApplicationDictionary.TryGetValue(hgExtension, out ApplicationName)) return ApplicationName;

                return PLCAPPLICATION;
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }

            return string.Empty;
        }

        /// <summary>
        /// Adds or updates the node for one program file under the HG or PLC folder; nodes are
        /// matched by file name without extension.
        /// </summary>
        private void RefreshTree(List<IComponent> componentList, string programFile, string fileType, string folderType)
        {
            try
            {
                // Example: Pump1.abc gives node text Pump1, the Name HGProgramFile or
                // PLCProgramFile, and the Tag Pump1.abc.
                TreeNode tnSubSystem = new TreeNode(Path.GetFileNameWithoutExtension(programFile).Trim());

                if (folderType == PLCFOLDER)
                {
                    tnSubSystem.ImageIndex = PLCPROGRAMFILEIMAGEINDEX;
                    tnSubSystem.SelectedImageIndex = PLCPROGRAMFILEIMAGEINDEX;
                }

                if (folderType == HGFOLDER)
                {
                    tnSubSystem.ImageIndex = NVPROGRAMFILEIMAGEINDEX;
                    tnSubSystem.SelectedImageIndex = NVPROGRAMFILEIMAGEINDEX;
                }

                tnSubSystem.Name = fileType;

                tnSubSystem.Tag = programFile;

                int index = -1;

                // An empty folder takes the new node at once and returns, with no search for an
                // existing node.
                if (this.trvProgramManager.Nodes[SYSCONFIGFOLDER].Nodes[folderType].Nodes.Count == 0)
                {
                    this.trvProgramManager.Nodes[SYSCONFIGFOLDER].Nodes[folderType].Nodes.Add(tnSubSystem);

                    tnSubSystem.Name = fileType;

                    tnSubSystem.Tag = programFile;

                    if (fileType == HGPROGRAMFILE) { HGNodes.Add(tnSubSystem); }
                    else if (fileType == PLCPROGRAMFILE) { PLCNodes.Add(tnSubSystem); }

                    // An unassociated file starts red; an associated one keeps the default color.
                    if (!documentManager.IsProgramFileAssociated(Path.GetFileNameWithoutExtension(programFile))) { tnSubSystem.ForeColor = RED; }

                    trvProgramManager.ExpandAll();

                    return;
                }
                else
                {
                    index = -1;

                    // An existing node with the same text gets the new Tag and color. If it is
                    // unassociated and its file is missing from the working folder, it leaves the
                    // tree and its list, and the file is queued for Update to delete.
                    foreach (TreeNode node in this.trvProgramManager.Nodes[SYSCONFIGFOLDER].Nodes[folderType].Nodes)
                    {
                        if (node.Text == tnSubSystem.Text)
                        {
                            index = this.trvProgramManager.Nodes[SYSCONFIGFOLDER].Nodes[folderType].Nodes.IndexOf(node);

                            node.Tag = tnSubSystem.Tag;

                            if (documentManager.IsProgramFileAssociated(programFile)) { node.ForeColor = BLACK; }
                            else
                            {
                                node.ForeColor = RED;

                                if (!File.Exists(documentManager.ActiveDocument.GetWorkingFolder() + "\\" + programFile))
                                {
                                    if (fileType == HGPROGRAMFILE)
                                    {
                                        HGNodes.Remove(node);
                                    }
                                    else if (fileType == PLCPROGRAMFILE)
                                    {
                                        PLCNodes.Remove(node);
                                    }

                                    node.Remove();

                                    this.ProgramFilesToBeRemoved.Add(programFile);
                                }
                            }
                        }
                    }

                    // No node with that text was found, so the new node is added and recorded in
                    // the HG or PLC list.
                    if (index == -1)
                    {
                        this.trvProgramManager.Nodes[SYSCONFIGFOLDER].Nodes[folderType].Nodes.Add(tnSubSystem);

                        if (documentManager.IsProgramFileAssociated(programFile)) { tnSubSystem.ForeColor = BLACK; }
                        else { tnSubSystem.ForeColor = RED; }

                        tnSubSystem.Name = fileType;

                        tnSubSystem.Tag = programFile;

                        if (fileType == HGPROGRAMFILE) { HGNodes.Add(tnSubSystem); }
                        else if (fileType == PLCPROGRAMFILE) { PLCNodes.Add(tnSubSystem); }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.CRITICAL, ex.Message);
            }
        }

        /// <summary>
        /// Removes the selected node from the HG folder, or else from the PLC folder, and from the
        /// matching static list. Nothing happens when the selection is in neither folder.
        /// </summary>
        public void RemoveProgramFile(string FileName)
        {
            try
            {
                if (this.trvProgramManager.Nodes[SYSCONFIGFOLDER].Nodes[HGFOLDER].Nodes.Contains(SelectedNode))
                { this.trvProgramManager.Nodes[SYSCONFIGFOLDER].Nodes[HGFOLDER].Nodes.Remove(SelectedNode); HGNodes.Remove(SelectedNode); }
                else if (this.trvProgramManager.Nodes[SYSCONFIGFOLDER].Nodes[PLCFOLDER].Nodes.Contains(SelectedNode))
                { this.trvProgramManager.Nodes[SYSCONFIGFOLDER].Nodes[PLCFOLDER].Nodes.Remove(SelectedNode); PLCNodes.Remove(SelectedNode); }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// Full refresh. Renames the root, routes each program file by its application name,
        /// deletes the queued missing files, then expands and recolors. Files whose application is
        /// neither NV nor LDR get no node.
        /// </summary>
        public void Update(string systemConfigurationName, List<IComponent> componentList, List<string> programfiles)
        {
            try
            {
                // The root drops the extension: Plant.cfg shows as Plant.
                this.trvProgramManager.Nodes[SYSCONFIGFOLDER].Text = Path.GetFileNameWithoutExtension(systemConfigurationName);

                foreach (string programFile in programfiles)
                {
                    // For files that are not NV, GetAppName runs twice, once per comparison; each
                    // run is one dictionary lookup.
                    if (HGAPPLICATION == GetAppName(programFile))
                    {
                        RefreshTree(componentList, programFile, HGPROGRAMFILE, HGFOLDER);
                        continue;
                    }

                    if (PLCAPPLICATION == GetAppName(programFile))
                    {
                        RefreshTree(componentList, programFile, PLCPROGRAMFILE, PLCFOLDER);
                        continue;
                    }
                }

                // Queued files are deleted from the active document once, after all refreshes. The
                // queue is then cleared so the next Update starts empty.
                if (ProgramFilesToBeRemoved != null && ProgramFilesToBeRemoved.Count > 0)
                {
                    foreach (string programFile in ProgramFilesToBeRemoved)
                    {
                        documentManager.ActiveDocument.DeleteProgramFile(programFile);
                    }

                    ProgramFilesToBeRemoved.Clear();

                }

                this.trvProgramManager.ExpandAll();

                #region Change Node Color

                ChangeNodeColor();
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        public void UpdateData()
        {
        }

        #endregion

        #region Observer Members

        /// <summary>
        /// A component change only recolors the file nodes; no nodes are added or removed.
        /// </summary>
        public void Update(IComponent component)
        {
            try
            {
                ChangeNodeColor();
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// Sets each HG and PLC file node black when its Tag is associated and red otherwise, so
        /// colors follow association changes without rebuilding the tree.
        /// </summary>
        private void ChangeNodeColor()
        {
            foreach (TreeNode node in trvProgramManager.Nodes[SYSCONFIGFOLDER].Nodes[HGFOLDER].Nodes)
            {
                if (documentManager.IsProgramFileAssociated(node.Tag.ToString())) { node.ForeColor = BLACK; }
                else { node.ForeColor = RED; }
            }

            foreach (TreeNode node in trvProgramManager.Nodes[SYSCONFIGFOLDER].Nodes[PLCFOLDER].Nodes)
            {
                if (documentManager.IsProgramFileAssociated(node.Tag.ToString())) { node.ForeColor = BLACK; }
                else { node.ForeColor = RED; }
            }
        }
        #endregion

        #region Context Menu Event Handling ...

        public void OnContextMenuClick(ContextMenuStrip menu)
        {
        }

        /// <summary>
        /// Empties both file folders and both static lists but keeps the skeleton nodes and the
        /// root text.
        /// </summary>
        public void ClearConfig()
        {
            try
            {
                if (this.trvProgramManager.Nodes[SYSCONFIGFOLDER].Nodes[HGFOLDER].Nodes != null)
                {
                    this.trvProgramManager.Nodes[SYSCONFIGFOLDER].Nodes[HGFOLDER].Nodes.Clear();
                }

                if (this.trvProgramManager.Nodes[SYSCONFIGFOLDER].Nodes[PLCFOLDER].Nodes != null)
                {
                    this.trvProgramManager.Nodes[SYSCONFIGFOLDER].Nodes[PLCFOLDER].Nodes.Clear();
                }

                PLCNodes.Clear();
                HGNodes.Clear();
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        #endregion
    }

    /// <summary>
    /// Menu handler for the system configuration drawing. Each action wraps WCFManager's
    /// DrawingManager components, or for Clear all of the document's components, in a command.
    /// </summary>
    public class SystemConfigurationHandler : global::Common.IMenuHandler
    {
        #region IMenuHandler Members

        /// <summary>
        /// Cut, Paste, Delete and Clear are added to UndoRedoManager before Execute; Copy is never
        /// added.
        /// </summary>
        public void Cut()
        {
            ICommand command = new CutCommand();
            command.SetState(WCFManager.GetInstance().DrawingManager.DataComponents);
            GalroRia.Data.UndoRedoManager.Default.AddCommand(command);
            command.Execute();
        }

        public void Copy()
        {
            ICommand command = new CopyCommand();
            command.SetState(WCFManager.GetInstance().DrawingManager.DataComponents);
            command.Execute();
        }

        public void Paste()
        {

            ICommand command = new PasteCommand();
            GalroRia.Data.UndoRedoManager.Default.AddCommand(command);
            command.Execute();
        }

        public void Delete()
        {
            ICommand command = new DeleteCommand();
            command.SetState(WCFManager.GetInstance().DrawingManager.DataComponents);
            GalroRia.Data.UndoRedoManager.Default.AddCommand(command);
            command.Execute();
        }

        /// <summary>
        /// Deletes every component of the document, not only the selection, and empties
        /// MasterSlaveDictionary before the delete command runs.
        /// </summary>
        public void Clear()
        {
            ICommand command = new DeleteCommand();
            command.SetState(DocumentManager.GetInstance().Components);
            GalroRia.Data.UndoRedoManager.Default.AddCommand(command);
            WCFManager.GetInstance().MasterSlaveDictionary.Clear();
            command.Execute();
        }
        #endregion
    }
}
