/*
 * Runs a two-pane file manager: the left pane browses local folders through DirInfoHistory and
 * ViewPath, and the right pane browses a console hard disk through PFSHistory and ViewPFSPath,
 * with the PS2HDD object HDD doing all disk work. Each history is a stack whose top is the folder
 * on show. Handlers push, pop or reset it, set UpdateView or UpdatePfsView, and then call the
 * matching view method, which redraws only while its flag is set and clears the flag afterwards.
 * The stacks are created in MainForm_Load, and a disk must be picked in DRIVE_LTR2 before any
 * console action, because that sets CurrDev and seeds PFSHistory. Copies run both ways: BTN_Put
 * and Put_PFS send local entries to the console entry on top, and Get brings console entries into
 * the local folder on top.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using File = PFS_HDD_Manager.File;

namespace PFSHDDManager
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// The disk picked in DRIVE_LTR2. It stays null until the first pick, and BTN_GO2_Click and
        /// PFS_ContextMenu_Opening test for that.
        /// </summary>
        private PS2HDD.Device CurrDev;
        private PS2HDD.Partition CurrPart;
        private Process PFSShell;
        private Process HDLDump;
     
        /// <summary>
        /// Holds the device list filled by Query; every disk operation in this form goes through
        /// it.
        /// </summary>
        PS2HDD HDD;
                
        Stack<string> PathHistory;
        Stack<string> Path1History;
        /// <summary>
        /// The top entry is the local folder shown in Path_View. Entries carry a trailing
        /// backslash, because Path_View_MouseDoubleClick appends a child name to FullName with no
        /// separator between them.
        /// </summary>
        Stack<DirectoryInfo> DirInfoHistory;
        /// <summary>
        /// The bottom entry is the picked disk's DevFile, and each entry above it is a child of the
        /// one below. Handlers resolve the text of a selected item with GetChildName on the top
        /// entry.
        /// </summary>
        Stack<File> PFSHistory;
        
        string[] dir;
        string[] file;

        string Path;
        
        bool debug = false;
        /// <summary>
        /// Set to true just before each ViewPath call that must redraw; ViewPath clears it once it
        /// has drawn.
        /// </summary>
        bool UpdateView = true;
        /// <summary>
        /// The same guard for ViewPFSPath and the console pane.
        /// </summary>
        bool UpdatePfsView = true;


        /// <summary>
        /// Only the HDD object is made here; the disks are queried later, in MainForm_Load through
        /// ListPS2HDD.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            HDD = new PS2HDD();
        }

        private void ViewPath(string path)
        {
            
        }
         
   



        /// <summary>
        /// Lists the subfolders of the top folder first and then its files. It needs DirInfoHistory
        /// to be non-empty, because Peek throws on an empty stack.
        /// </summary>
        private void ViewPath() //View Manager
        {          
            // A folder that has been deleted since it was pushed fails Exists, so the pane keeps
            // its old items and its flag stays set.
            if (UpdateView && DirInfoHistory.Peek().Exists)
            {
                Path_View.Clear();
                // The image list is taken from the current view mode. Both lists hold the same
                // four keys, so the indices below point at the same picture in either list.
                ImageList ICON = null;

                if (Path_View.View == View.LargeIcon)
                {
                    ICON = Path_View.LargeImageList;

                }
                if (Path_View.View == View.SmallIcon)
                {
                    ICON = Path_View.SmallImageList;

                }
                

                var DIR = DirInfoHistory.Peek().GetDirectories();
              
                foreach (var DIROBJs in DIR)
                {
                    // Indices count back from the end of the list: with its four images, Count - 1
                    // is 3, the folder icon.
                    Path_View.Items.Add(DIROBJs.Name, ICON.Images.Count - 1);                    
                }
                var Files = DirInfoHistory.Peek().GetFiles();
             
                foreach (var FILEObj in Files)
                {
                    // Matching is by extension with ToUpper, so ".iso" and ".Iso" both get Count -
                    // 3, which is 1, the Game icon. Any other file gets Count - 2, which is 2.
                    if (FILEObj.Extension.ToUpper() == ".ISO")
                    {
                        Path_View.Items.Add(FILEObj.Name, ICON.Images.Count - 3);
                    }
                    else
                    {
                        Path_View.Items.Add(FILEObj.Name, ICON.Images.Count - 2);
                    }

                       
                }               
                // The text box is rewritten with the folder just drawn, which replaces whatever
                // the user typed.
                TXTBX_Path_View.Text = DirInfoHistory.Peek().FullName;

                UpdateView = false;
            }          
        }     

        /// <summary>
        /// Redraws the console pane from the File on top of PFSHistory, but only while
        /// UpdatePfsView is set, and clears it at the end as ViewPath does. The children are
        /// re-read from the disk first (the partition table at device level, pfsshell below it),
        /// so every handler that calls this shows its change.
        /// </summary>
        private void ViewPFSPath()
        {
            if (UpdatePfsView)
            {
                PFS_View.Clear();
                File Top = PFSHistory.Peek();
                try
                {
                    if (Top.Type == File.Types.Device)
                    {
                        HDD.Query_Part(CurrDev);
                    }
                    else
                    {
                        HDD.Query_File_Path(Top);
                    }

                    // A disk that is not a PS2 disk has no children, so the pane stays empty.
                    foreach (File Child in Top.Childs ?? new List<File>())
                    {
                        // Icon indices count back from the end of the image list, as in
                        // ViewPath: memory card, Game, file, folder.
                        int Count = PFS_View.LargeImageList.Images.Count;
                        // With the four images of the designer list, Count is 4, so a Game gets
                        // index 1, a File 2, a Folder 3, and any other type, such as a partition,
                        // 0. The count is read from LargeImageList for both view modes.
                        switch (Child.Type)
                        {
                            case File.Types.Game:
                                PFS_View.Items.Add(Child.Name, Count - 3);
                                break;
                            case File.Types.File:
                                PFS_View.Items.Add(Child.Name, Count - 2);
                                break;
                            case File.Types.Folder:
                                PFS_View.Items.Add(Child.Name, Count - 1);
                                break;
                            default:
                                PFS_View.Items.Add(Child.Name, Count - 4);
                                break;
                        }
                    }
                }
                catch (InvalidCastException ex)
                {
                    // Query_File_Path throws "Not PFS Partition" for an unformatted partition.
                    MessageBox.Show(ex.Message);
                }
                // At disk level the box shows the disk name; below it, the entry's Path is shown.
                // BTN_GO2_Click parses that same text.
                TXTBX_PATH2.Text = Top.Type == File.Types.Device ? Top.Name : Top.Path;

                UpdatePfsView = false;
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The stacks are created here and not in the constructor, so no handler may use them
            // before the form has loaded.
            PFSHistory = new Stack<File>();
            PathHistory = new Stack<string>();
            DirInfoHistory = new Stack<DirectoryInfo>();

            // The items are DriveInfo objects, so DRIVE_LTR.Text becomes a root such as "C:\",
            // which already ends in the backslash that DirInfoHistory entries carry.
            DRIVE_LTR.Items.AddRange(DriveInfo.GetDrives());
            ListPS2HDD();

            
         
        }

        private void íconesGrandesToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void íconesPequenosToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void detalhesToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void listaToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void gradeToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void BTN_GO_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(TXTBX_Path_View.Text))
            {
                // If the typed folder does not exist, nothing is pushed; the redraw of the folder
                // already on top then writes that folder's path back into the box.
                if (new DirectoryInfo(TXTBX_Path_View.Text).Exists)
                {
                    // The appended backslash keeps FullName ending in a separator, as
                    // Path_View_MouseDoubleClick expects.
                    DirInfoHistory.Push(new DirectoryInfo(TXTBX_Path_View.Text + @"\"));
                }
                UpdateView = true;
                ViewPath();
            }
           
        }            

        private void BTN_BACK_Click(object sender, EventArgs e)
        {
            try
            {
                // The first folder stays at the bottom of DirInfoHistory, so BACK there only
                // redraws it and the other handlers can still Peek it. Before any folder is shown,
                // Peek inside ViewPath throws InvalidOperationException, which is swallowed.
                if (DirInfoHistory.Count > 1)
                {
                    DirInfoHistory.Pop();
                }
                UpdateView = true;
                ViewPath();
            } catch (System.Exception) { }
         
        }

        private void Debug_Button_Click(object sender, EventArgs e)
        {

        }
             

        private void StartProcess(string fileName, string arguments)
        {

           
        }

        private void DRIVE_LTR_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateView = true;
            ViewPath(DRIVE_LTR.Text);
         
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void TXTBX_PATH_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char) Keys.Enter)
            {
                // Enter in the path box behaves exactly like a click on GO; the key event
                // arguments are passed on as plain EventArgs.
                BTN_GO_Click(sender, e);
            }
        }
        
        
        private void BTN_GO2_Click(object sender, EventArgs e)
        {
            if (CurrDev != null)
            {
                // The typed path, as ViewPFSPath writes it ("PART/folder/sub"), is walked down from
                // the disk, so the history holds every level and BACK2 climbs back to the disk. A
                // partition is listed on the way, since that lists all it holds. A name that isn't
                // there, or a partition that isn't formatted, leaves the pane as it was.
                List<File> Levels = new List<File> { CurrDev.DevFile };
                try
                {
                    // Empty pieces are dropped, so "PART//a/" walks PART and then a.
                    foreach (string Name in TXTBX_PATH2.Text.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        File Next = Levels.Last().GetChildName(Name);
                        if (Next == null || Next.Type == File.Types.File || Next.Type == File.Types.Game)
                        {
                            return;
                        }
                        if (Next.Type != File.Types.Folder)
                        {
                            // Anything that reaches this line is a partition, and listing it fills
                            // the children that the next name is looked up in.
                            HDD.Query_File_Path(Next);
                        }
                        Levels.Add(Next);
                    }
                }
                catch (InvalidCastException)
                {
                    return;
                }
                // The Stack constructor pushes in list order, so the deepest level ends up on top.
                // For "PART/a", Levels is [disk, PART, a] and a is shown, with the disk at the
                // bottom.
                PFSHistory = new Stack<File>(Levels);
                UpdatePfsView = true;
                ViewPFSPath();
            }
        }

        private void ListPS2HDD()
        {
            HDD.Query();
            // Only names go into the combo box; DRIVE_LTR2_SelectedIndexChanged turns the chosen
            // name back into a Device with GetDevByName.
            foreach (var dev in HDD.devices)
            {
                DRIVE_LTR2.Items.Add(dev.Name);
            }
        }

        private void DRIVE_LTR2_SelectedIndexChanged(object sender, EventArgs e)
        {
            PS2HDD.Device dev = HDD.GetDevByName(DRIVE_LTR2.Text);
            CurrDev = dev;

            // Blanking the disk takes five OK answers in a row. A Cancel at any of them leaves the
            // disk untouched, and it is still shown below.
            if (!dev.PFS)
            {
                if (MessageBox.Show("The selected device is NOT a PS2 Device. Blank and Create PS2 APA Now?", "Non PS2 Device", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    if (MessageBox.Show("Are You sure ?", "Error", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                    {
                        if (MessageBox.Show("Are You really sure ?", "Error", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                        {
                            if (MessageBox.Show("this will erase everything on the drive", "Error", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                            {
                                if (MessageBox.Show("allright then", "Error", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                                {
                                    HDD.InitDev(CurrDev);
                                    // The re-query made new Devices, so the disk is taken anew.
                                    CurrDev = HDD.GetDevByName(CurrDev.Name);
                                }
                            }
                            
                        }

                        
                    }

                    
                }
            }

            // The history is reset to the chosen disk alone, so BACK2 cannot climb into levels of
            // the disk picked before.
            PFSHistory.Clear();
            PFSHistory.Push(CurrDev.DevFile);
            UpdatePfsView = true;
            ViewPFSPath();



        }

        private void GAME_ToolStrip_Remove_Click(object sender, EventArgs e)
        {
           // Only a File child is removed here; for a Game or any other type, the click only
           // redraws the pane.
           if (PFSHistory.Peek().GetChildName(PFS_View.SelectedItems[0].Text).Type == File.Types.File)
            {
                HDD.PFS_RM(PFSHistory.Peek().GetChildName(PFS_View.SelectedItems[0].Text));
            } 
           UpdatePfsView = true;
            ViewPFSPath();


        }

        private void BTN_BACK2_Click(object sender, EventArgs e)
        {
            // The disk at the bottom is never popped. At disk level, BACK2 does nothing and skips
            // the redraw.
            if (PFSHistory.Count > 1)
            {
                PFSHistory.Pop();
                UpdatePfsView = true;
                ViewPFSPath();
            }
           
        }

        private void PFS_View_DoubleClick(object sender, EventArgs e)
        {


        }

        private void PFS_View_MouseDown(object sender, MouseEventArgs e)
        {
           
                        
        }

        private void PFS_View_MouseClick(object sender, MouseEventArgs e)
        {
            
        }

        private void PFS_View_MouseDoubleClick(object sender, MouseEventArgs e)
        {
           if (e.Button == MouseButtons.Left)
           {
                // At device level, a Game child opens the GAME_ToolStrip menu at the mouse instead of
                // being entered. Any other child becomes the new top of PFSHistory.
                if (PFSHistory.Peek().Type == File.Types.Device)
                {
                    if (PFSHistory.Peek().GetChildName(PFS_View.SelectedItems[0].Text).Type == File.Types.Game)
                    {


                        // Both coordinates are screen positions, which is what this Show overload
                        // takes.
                        GAME_ToolStrip.Show(Control.MousePosition.X, Cursor.Position.Y);
                    }
                    else
                    {
                        PFSHistory.Push(PFSHistory.Peek().GetChildName(PFS_View.SelectedItems[0].Text));
                        UpdatePfsView = true;
                        ViewPFSPath();
                    }
                }
                else
                {

                    // Below device level, files open the GAME_ToolStrip menu and folders are entered.
                    // Other types are ignored.
                    if (PFSHistory.Peek().GetChildName(PFS_View.SelectedItems[0].Text).Type == File.Types.File)
                    {

                        GAME_ToolStrip.Show(Control.MousePosition.X, Cursor.Position.Y);
                    }


                    if (PFSHistory.Peek().GetChildName(PFS_View.SelectedItems[0].Text).Type == File.Types.Folder)
                    {
                        UpdatePfsView = true;
                        PFSHistory.Push(PFSHistory.Peek().GetChildName(PFS_View.SelectedItems[0].Text));
                                                                             
                        ViewPFSPath();
                    }
               
                }        

            }  
        }

        /// <summary>
        /// Every item is shown only when a disk is picked and its PFS flag is set; in all other
        /// cases every item is hidden. Each item is cast to ToolStripMenuItem, so the menu must
        /// hold nothing else, such as a separator.
        /// </summary>
        private void PFS_ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CurrDev != null)
            {
                if (CurrDev.PFS)
                {
                    foreach (var io in PFS_ContextMenu.Items)
                    {
                        ((ToolStripMenuItem)io).Visible = true;
                    }
                }
                else
                {
                    foreach (var io in PFS_ContextMenu.Items)
                    {
                        ((ToolStripMenuItem)io).Visible = false;
                    }
                }
            }
            else
            {
                foreach (var io in PFS_ContextMenu.Items)
                {
                    ((ToolStripMenuItem)io).Visible = false;
                }
            }
        }
        private void PATH_VIEW_ItemDrag(object sender, ItemDragEventArgs e)
        {
          
        }

        private void PATH_VIEW_KeyPress(object sender, KeyPressEventArgs e)
        {
           
        }

        private void BTN_Put_Click(object sender, EventArgs e)
        {
            if (Path_View.SelectedItems.Count > 0 && PFSHistory.Count > 0)
            {
                // A copy needs a folder or partition on top; at disk level, nothing is sent and
                // the pane is not redrawn.
                if (PFSHistory.Peek().Type == File.Types.Folder || PFSHistory.Peek().Type == File.Types.Partition)
                {
                    foreach (ListViewItem item in Path_View.SelectedItems)
                    {

                        // A selected folder is first created on the console under the same name,
                        // and then filled by Put_PFS, which walks its content recursively.
                        if (new DirectoryInfo(DirInfoHistory.Peek().FullName + @"\" + item.Text).Exists)
                        {
                            
                            HDD.PFS_MkDir(PFSHistory.Peek(), item.Text);
                            Put_PFS(new DirectoryInfo(DirInfoHistory.Peek().FullName + @"\" + item.Text), PFSHistory.Peek().GetChildName(item.Text));
                        }

                        

                        // desktop.ini is matched exactly, case included.
                        if (new FileInfo(DirInfoHistory.Peek().FullName + @"\" + item.Text).Exists && item.Text != "desktop.ini")
                        {
                            // This test uses Contains on the whole name, so a name such as
                            // "a.iso.bak" is refused here, while Put_PFS checks only the
                            // extension.
                            if (!item.Text.ToUpper().Contains(".ISO") && !item.Text.ToUpper().Contains(".CUE"))
                            {
                                // The local folder is passed with forward slashes: "C:\games\"
                                // becomes "C:/games/".
                                HDD.PFS_Put(DirInfoHistory.Peek().FullName.Replace(@"\", "/"), item.Text, PFSHistory.Peek());
                            }
                            else
                            {
                                NotImplemented("Dumping ISO files is not fully working yet!");
                            }
                        }
                    }
                    UpdatePfsView = true;
                }
            }
            // This call redraws only when a copy was attempted above, since UpdatePfsView is set
            // only inside the checks.
            ViewPFSPath();
        }

        /// <summary>
        /// Each selected console entry is copied into the local folder on top of DirInfoHistory.
        /// </summary>
        private void BTN_Get_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in PFS_View.SelectedItems)
            {
                Get(PFSHistory.Peek().GetChildName(item.Text), DirInfoHistory.Peek().FullName);
            }
            
        }

        private void Get(File Origin, string Dest)
        {
            switch (Origin.Type)
            {
                case File.Types.Folder:
                    {
                        if (!new DirectoryInfo(Dest + @"\" + Origin.Name).Exists)
                        {
                            System.IO.Directory.CreateDirectory(Dest + @"\" + Origin.Name);
                        }
                        // Recursion relies on Childs already holding the folder's content, as
                        // listed when its partition was queried. The local folder is created
                        // before its children are copied into it.
                        foreach (var Child in Origin.Childs)
                        {
                            Get(Child, Dest + @"\" + Origin.Name);
                        }                        
                        break;
                    }
                case File.Types.File:
                    {
                        HDD.PFS_Get(Origin, Dest);
                        break;
                    }
                // Partitions, games and the disk itself are not copied.
                default:
                    {
                        break;
                    }
            }
            // The local pane is redrawn at the end of every call, nested ones included, so a
            // folder of three files redraws four times.
            UpdateView = true;
            ViewPath();
        }

        private void NewFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InputBox newfolder = new InputBox();

            if (newfolder.Show("Folder Name:") == System.Windows.Forms.DialogResult.OK)
            {
                // The folder is created in whichever entry is on top of PFSHistory, and the name
                // is the text entered in the box.
                HDD.PFS_MkDir(PFSHistory.Peek(), newfolder.Text);               
                    UpdatePfsView = true;
                    ViewPFSPath();                                  
            }

            

            
        }

        private void DRIVE_LTR_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A drive pick pushes its root without clearing the history, so BACK returns to the
            // folder shown before, even one on another drive.
            DirInfoHistory.Push(new DirectoryInfo(DRIVE_LTR.Text));
            UpdateView = true;
            ViewPath();
        }

        private void Path_View_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (DirInfoHistory.Count > 0)
            {
                // FullName already ends in a backslash, so only the trailing one is added. A
                // double-click on a file finds no folder and does nothing.
                if (new DirectoryInfo(DirInfoHistory.Peek().FullName + Path_View.SelectedItems[0].Text + @"\").Exists)
                {
                    DirInfoHistory.Push(new DirectoryInfo(DirInfoHistory.Peek().FullName + Path_View.SelectedItems[0].Text + @"\"));
                    UpdateView = true;
                    ViewPath();
                }
            }
         
        }

        private void Put_PFS(DirectoryInfo SOURCE, File DEST)
        {
               
            // Subfolders are handled first: each is created on the console, then looked up by name
            // as the destination for its own content.
            foreach (var dirs in SOURCE.GetDirectories())
            {
                HDD.PFS_MkDir(DEST, dirs.Name);
                Put_PFS(dirs, DEST.GetChildName(dirs.Name));
            }
            
            foreach (var file in SOURCE.GetFiles())
            {
                // desktop.ini is skipped, matched exactly, case included.
                if (file.Name != "desktop.ini")
                {
                    // The extension is compared after ToUpper, so ".iso", ".ISO", ".cue" and
                    // ".CUE" all lead to the message instead of a copy.
                    if (file.Extension.ToUpper() != ".ISO" && file.Extension.ToUpper() != ".CUE")
                    {
                        HDD.PFS_Put(SOURCE.FullName.Replace(@"\", "/"), file.Name, DEST);
                    }
                    else
                    {
                        NotImplemented("Dumping ISO files is not fully working yet!");
                    }
                }
            }
        }

        /// <summary>
        /// Shows the given text under the caption "Not implemented yet" and changes nothing else.
        /// </summary>
        private void NotImplemented(string txt)
        {
            MessageBox.Show(txt, "Not implemented yet");
        }

        private void ReInitializeDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
                // PFS_Initialize blanks the whole disk of the entry on top of PFSHistory, so the
                // levels below the disk are gone and the history goes back to the disk alone.
                HDD.PFS_Initialize(PFSHistory.Peek());
                PFSHistory.Clear();
                PFSHistory.Push(CurrDev.DevFile);
                UpdatePfsView = true;
                ViewPFSPath();           
        }

        /// <summary>
        /// Does the same as BTN_Get_Click: each selected console entry goes through Get into the
        /// local folder on top.
        /// </summary>
        private void GetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in PFS_View.SelectedItems)
            {
                Get(PFSHistory.Peek().GetChildName(item.Text), DirInfoHistory.Peek().FullName);
            }
        }

        private void RenameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (PFS_View.SelectedItems.Count == 1)
            {
                File selectedFile = PFSHistory.Peek().GetChildName(PFS_View.SelectedItems[0].Text);
                // Only a single selected folder or file can be renamed; for partitions, games or a
                // multiple selection, nothing happens. The input box opens prefilled with the
                // current name.
                switch (selectedFile.Type)
                {
                    case File.Types.Folder:
                    case File.Types.File:
                        {
                            InputBox newfile = new InputBox();
                            if (newfile.Show("Name: ", selectedFile.Name) == System.Windows.Forms.DialogResult.OK)
                            {
                                HDD.PFS_Rename(PFSHistory.Peek().GetChildName(PFS_View.SelectedItems[0].Text), newfile.Text);
                                UpdatePfsView = true;
                                ViewPFSPath();
                            }
                            break;
                        }
                }
            }
        }    

        private void CreatePartitionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InputBox partname = new InputBox();
            // Cancelling either prompt creates nothing; the size is read only after a name is
            // given.
            if (partname.Show("Partition Name:") == System.Windows.Forms.DialogResult.OK)
            {
                InputBox partsize = new InputBox();
                if (partsize.Show("Size (MB):") == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // The new partition is formatted at once, so it can be opened.
                        HDD.PFS_Mkfs(HDD.PFS_Mkpart(CurrDev, partname.Text, int.Parse(partsize.Text)));
                    }
                    catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException)
                    {
                        // A size that is not a power of two, or not a number, changes nothing.
                        MessageBox.Show(ex.Message);
                    }
                    // The pane is redrawn after a failure too, which re-reads the disk unchanged.
                    UpdatePfsView = true;
                    ViewPFSPath();
                }
            }
        }

        private void RemoveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each selected entry is removed through Remove, and the pane is redrawn once after
            // all of them.
            foreach (ListViewItem item in PFS_View.SelectedItems)
            {
                Remove(PFSHistory.Peek().GetChildName(item.Text));
            }
            UpdatePfsView = true;
            ViewPFSPath();
        }

        /// <summary>
        /// Removes a console-drive entry. A folder is emptied first, walked as Get walks it,
        /// because rmdir takes only an empty folder. Partitions and games go through hdl_dump,
        /// which refuses a system partition.
        /// </summary>
        private void Remove(File Origin)
        {
            switch (Origin.Type)
            {
                case File.Types.Folder:
                    {
                        // Children are removed depth first, in Childs order. For folder a holding
                        // file b and folder c, which holds d, the calls run: PFS_RM b, PFS_RM d,
                        // PFS_RmDir c, PFS_RmDir a.
                        foreach (var Child in Origin.Childs)
                        {
                            Remove(Child);
                        }
                        HDD.PFS_RmDir(Origin);
                        break;
                    }
                case File.Types.File:
                    {
                        HDD.PFS_RM(Origin);
                        break;
                    }
                default:
                    {
                        try
                        {
                            // A refusal from hdl_dump is shown as a message, and the loop in the
                            // caller goes on with the next selected entry.
                            HDD.HDL_Remove(Origin);
                        }
                        catch (InvalidCastException ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        break;
                    }
            }
        }
    }   
}
