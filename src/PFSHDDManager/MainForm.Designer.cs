namespace PFSHDDManager
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ICONS_LARGE = new System.Windows.Forms.ImageList(this.components);
            this.PATH_VIEW_CONTEXT = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exibiçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.íconesGrandesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.íconesPequenosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detalhesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ICONS_SMALL = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.DRIVE_LTR2 = new System.Windows.Forms.ComboBox();
            this.BTN_GO2 = new System.Windows.Forms.Button();
            this.TXTBX_PATH2 = new System.Windows.Forms.TextBox();
            this.BTN_BACK2 = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.PFS_View = new System.Windows.Forms.ListView();
            this.PFS_ContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createPartitionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reInitializeDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.DRIVE_LTR = new System.Windows.Forms.ComboBox();
            this.BTN_GO = new System.Windows.Forms.Button();
            this.TXTBX_Path_View = new System.Windows.Forms.TextBox();
            this.BTN_BACK = new System.Windows.Forms.Button();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.BTN_Put = new System.Windows.Forms.Button();
            this.BTN_Get = new System.Windows.Forms.Button();
            this.Path_View = new System.Windows.Forms.ListView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.FileManagerTab = new System.Windows.Forms.TabPage();
            this.PartitionManagerTab = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.GAME_ToolStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.GAME_ToolStrip_Remove = new System.Windows.Forms.ToolStripMenuItem();
            this.PATH_VIEW_CONTEXT.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.PFS_ContextMenu.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.FileManagerTab.SuspendLayout();
            this.PartitionManagerTab.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.GAME_ToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ICONS_LARGE
            // 
            this.ICONS_LARGE.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ICONS_LARGE.ImageStream")));
            this.ICONS_LARGE.TransparentColor = System.Drawing.Color.Transparent;
            this.ICONS_LARGE.Images.SetKeyName(0, "5_memory_card-game-controller-save-playstation-512.png");
            this.ICONS_LARGE.Images.SetKeyName(1, "Game.png");
            this.ICONS_LARGE.Images.SetKeyName(2, "file.png");
            this.ICONS_LARGE.Images.SetKeyName(3, "folder.png");
            // 
            // PATH_VIEW_CONTEXT
            // 
            this.PATH_VIEW_CONTEXT.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exibiçãoToolStripMenuItem});
            this.PATH_VIEW_CONTEXT.Name = "PATH_VIEW_CONTEXT";
            this.PATH_VIEW_CONTEXT.Size = new System.Drawing.Size(118, 26);
            // 
            // exibiçãoToolStripMenuItem
            // 
            this.exibiçãoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.íconesGrandesToolStripMenuItem,
            this.íconesPequenosToolStripMenuItem,
            this.detalhesToolStripMenuItem,
            this.listaToolStripMenuItem,
            this.gradeToolStripMenuItem});
            this.exibiçãoToolStripMenuItem.Name = "exibiçãoToolStripMenuItem";
            this.exibiçãoToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.exibiçãoToolStripMenuItem.Text = "Exibição";
            // 
            // íconesGrandesToolStripMenuItem
            // 
            this.íconesGrandesToolStripMenuItem.Name = "íconesGrandesToolStripMenuItem";
            this.íconesGrandesToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.íconesGrandesToolStripMenuItem.Text = "Ícones Grandes";
            this.íconesGrandesToolStripMenuItem.Click += new System.EventHandler(this.íconesGrandesToolStripMenuItem_Click);
            // 
            // íconesPequenosToolStripMenuItem
            // 
            this.íconesPequenosToolStripMenuItem.Name = "íconesPequenosToolStripMenuItem";
            this.íconesPequenosToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.íconesPequenosToolStripMenuItem.Text = "Ícones Pequenos";
            this.íconesPequenosToolStripMenuItem.Click += new System.EventHandler(this.íconesPequenosToolStripMenuItem_Click);
            // 
            // detalhesToolStripMenuItem
            // 
            this.detalhesToolStripMenuItem.Name = "detalhesToolStripMenuItem";
            this.detalhesToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.detalhesToolStripMenuItem.Text = "Detalhes";
            this.detalhesToolStripMenuItem.Click += new System.EventHandler(this.detalhesToolStripMenuItem_Click);
            // 
            // listaToolStripMenuItem
            // 
            this.listaToolStripMenuItem.Name = "listaToolStripMenuItem";
            this.listaToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.listaToolStripMenuItem.Text = "Lista";
            this.listaToolStripMenuItem.Click += new System.EventHandler(this.listaToolStripMenuItem_Click);
            // 
            // gradeToolStripMenuItem
            // 
            this.gradeToolStripMenuItem.Name = "gradeToolStripMenuItem";
            this.gradeToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.gradeToolStripMenuItem.Text = "Grade";
            this.gradeToolStripMenuItem.Click += new System.EventHandler(this.gradeToolStripMenuItem_Click);
            // 
            // ICONS_SMALL
            // 
            this.ICONS_SMALL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ICONS_SMALL.ImageStream")));
            this.ICONS_SMALL.TransparentColor = System.Drawing.Color.Transparent;
            this.ICONS_SMALL.Images.SetKeyName(0, "5_memory_card-game-controller-save-playstation-512.png");
            this.ICONS_SMALL.Images.SetKeyName(1, "Game.png");
            this.ICONS_SMALL.Images.SetKeyName(2, "file.png");
            this.ICONS_SMALL.Images.SetKeyName(3, "folder.png");
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.DRIVE_LTR2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.BTN_GO2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.TXTBX_PATH2, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.BTN_BACK2, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(535, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(456, 27);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // DRIVE_LTR2
            // 
            this.DRIVE_LTR2.Dock = System.Windows.Forms.DockStyle.Top;
            this.DRIVE_LTR2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DRIVE_LTR2.FormattingEnabled = true;
            this.DRIVE_LTR2.Location = new System.Drawing.Point(3, 3);
            this.DRIVE_LTR2.MaxDropDownItems = 20;
            this.DRIVE_LTR2.Name = "DRIVE_LTR2";
            this.DRIVE_LTR2.Size = new System.Drawing.Size(49, 21);
            this.DRIVE_LTR2.TabIndex = 0;
            this.DRIVE_LTR2.SelectedIndexChanged += new System.EventHandler(this.DRIVE_LTR2_SelectedIndexChanged);
            // 
            // BTN_GO2
            // 
            this.BTN_GO2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTN_GO2.Location = new System.Drawing.Point(349, 3);
            this.BTN_GO2.Name = "BTN_GO2";
            this.BTN_GO2.Size = new System.Drawing.Size(49, 21);
            this.BTN_GO2.TabIndex = 1;
            this.BTN_GO2.Text = "GO";
            this.BTN_GO2.UseVisualStyleBackColor = true;
            this.BTN_GO2.Click += new System.EventHandler(this.BTN_GO2_Click);
            // 
            // TXTBX_PATH2
            // 
            this.TXTBX_PATH2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TXTBX_PATH2.Location = new System.Drawing.Point(58, 3);
            this.TXTBX_PATH2.Name = "TXTBX_PATH2";
            this.TXTBX_PATH2.Size = new System.Drawing.Size(285, 20);
            this.TXTBX_PATH2.TabIndex = 0;
            // 
            // BTN_BACK2
            // 
            this.BTN_BACK2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTN_BACK2.Location = new System.Drawing.Point(404, 3);
            this.BTN_BACK2.Name = "BTN_BACK2";
            this.BTN_BACK2.Size = new System.Drawing.Size(49, 21);
            this.BTN_BACK2.TabIndex = 1;
            this.BTN_BACK2.Text = "BACK";
            this.BTN_BACK2.UseVisualStyleBackColor = true;
            this.BTN_BACK2.Click += new System.EventHandler(this.BTN_BACK2_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.PFS_View, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.Path_View, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(994, 529);
            this.tableLayoutPanel1.TabIndex = 3;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // PFS_View
            // 
            this.PFS_View.AllowDrop = true;
            this.PFS_View.ContextMenuStrip = this.PFS_ContextMenu;
            this.PFS_View.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PFS_View.LargeImageList = this.ICONS_LARGE;
            this.PFS_View.Location = new System.Drawing.Point(535, 36);
            this.PFS_View.Name = "PFS_View";
            this.PFS_View.Size = new System.Drawing.Size(456, 490);
            this.PFS_View.SmallImageList = this.ICONS_SMALL;
            this.PFS_View.TabIndex = 7;
            this.PFS_View.UseCompatibleStateImageBehavior = false;
            this.PFS_View.DoubleClick += new System.EventHandler(this.PFS_View_DoubleClick);
            this.PFS_View.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PFS_View_MouseClick);
            this.PFS_View.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PFS_View_MouseDoubleClick);
            this.PFS_View.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PFS_View_MouseDown);
            // 
            // PFS_ContextMenu
            // 
            this.PFS_ContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createPartitionToolStripMenuItem,
            this.newFolderToolStripMenuItem,
            this.RemoveToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.getToolStripMenuItem,
            this.reInitializeDeviceToolStripMenuItem});
            this.PFS_ContextMenu.Name = "PFS_MainStrip";
            this.PFS_ContextMenu.Size = new System.Drawing.Size(174, 136);
            this.PFS_ContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.PFS_ContextMenu_Opening);
            // 
            // createPartitionToolStripMenuItem
            // 
            this.createPartitionToolStripMenuItem.Name = "createPartitionToolStripMenuItem";
            this.createPartitionToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.createPartitionToolStripMenuItem.Text = "Create Partition";
            this.createPartitionToolStripMenuItem.Click += new System.EventHandler(this.CreatePartitionToolStripMenuItem_Click);
            // 
            // newFolderToolStripMenuItem
            // 
            this.newFolderToolStripMenuItem.Name = "newFolderToolStripMenuItem";
            this.newFolderToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.newFolderToolStripMenuItem.Text = "New Folder";
            this.newFolderToolStripMenuItem.Click += new System.EventHandler(this.NewFolderToolStripMenuItem_Click);
            // 
            // RemoveToolStripMenuItem
            // 
            this.RemoveToolStripMenuItem.Name = "RemoveToolStripMenuItem";
            this.RemoveToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.RemoveToolStripMenuItem.Text = "Remove";
            this.RemoveToolStripMenuItem.Click += new System.EventHandler(this.RemoveToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.RenameToolStripMenuItem_Click);
            // 
            // getToolStripMenuItem
            // 
            this.getToolStripMenuItem.Name = "getToolStripMenuItem";
            this.getToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.getToolStripMenuItem.Text = "Get";
            this.getToolStripMenuItem.Click += new System.EventHandler(this.GetToolStripMenuItem_Click);
            // 
            // reInitializeDeviceToolStripMenuItem
            // 
            this.reInitializeDeviceToolStripMenuItem.AutoToolTip = true;
            this.reInitializeDeviceToolStripMenuItem.Name = "reInitializeDeviceToolStripMenuItem";
            this.reInitializeDeviceToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.reInitializeDeviceToolStripMenuItem.Text = "Re-Initialize Device";
            this.reInitializeDeviceToolStripMenuItem.ToolTipText = "Destroys all the Data on It";
            this.reInitializeDeviceToolStripMenuItem.Click += new System.EventHandler(this.ReInitializeDeviceToolStripMenuItem_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel3.Controls.Add(this.DRIVE_LTR, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.BTN_GO, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.TXTBX_Path_View, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.BTN_BACK, 3, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(456, 27);
            this.tableLayoutPanel3.TabIndex = 6;
            // 
            // DRIVE_LTR
            // 
            this.DRIVE_LTR.Dock = System.Windows.Forms.DockStyle.Top;
            this.DRIVE_LTR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DRIVE_LTR.FormattingEnabled = true;
            this.DRIVE_LTR.Location = new System.Drawing.Point(3, 3);
            this.DRIVE_LTR.MaxDropDownItems = 20;
            this.DRIVE_LTR.Name = "DRIVE_LTR";
            this.DRIVE_LTR.Size = new System.Drawing.Size(49, 21);
            this.DRIVE_LTR.TabIndex = 0;
            this.DRIVE_LTR.SelectedIndexChanged += new System.EventHandler(this.DRIVE_LTR_SelectedIndexChanged);
            this.DRIVE_LTR.SelectedValueChanged += new System.EventHandler(this.DRIVE_LTR_SelectedValueChanged);
            // 
            // BTN_GO
            // 
            this.BTN_GO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTN_GO.Location = new System.Drawing.Point(349, 3);
            this.BTN_GO.Name = "BTN_GO";
            this.BTN_GO.Size = new System.Drawing.Size(49, 21);
            this.BTN_GO.TabIndex = 1;
            this.BTN_GO.Text = "GO";
            this.BTN_GO.UseVisualStyleBackColor = true;
            this.BTN_GO.Click += new System.EventHandler(this.BTN_GO_Click);
            // 
            // TXTBX_Path_View
            // 
            this.TXTBX_Path_View.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TXTBX_Path_View.Location = new System.Drawing.Point(58, 3);
            this.TXTBX_Path_View.Name = "TXTBX_Path_View";
            this.TXTBX_Path_View.Size = new System.Drawing.Size(285, 20);
            this.TXTBX_Path_View.TabIndex = 0;
            this.TXTBX_Path_View.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TXTBX_PATH_KeyPress);
            // 
            // BTN_BACK
            // 
            this.BTN_BACK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTN_BACK.Location = new System.Drawing.Point(404, 3);
            this.BTN_BACK.Name = "BTN_BACK";
            this.BTN_BACK.Size = new System.Drawing.Size(49, 21);
            this.BTN_BACK.TabIndex = 1;
            this.BTN_BACK.Text = "BACK";
            this.BTN_BACK.UseVisualStyleBackColor = true;
            this.BTN_BACK.Click += new System.EventHandler(this.BTN_BACK_Click);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.BTN_Put, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.BTN_Get, 0, 2);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(465, 36);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 4;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(64, 490);
            this.tableLayoutPanel6.TabIndex = 8;
            // 
            // BTN_Put
            // 
            this.BTN_Put.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTN_Put.Location = new System.Drawing.Point(3, 218);
            this.BTN_Put.Name = "BTN_Put";
            this.BTN_Put.Size = new System.Drawing.Size(58, 24);
            this.BTN_Put.TabIndex = 0;
            this.BTN_Put.Text = ">>";
            this.BTN_Put.UseVisualStyleBackColor = true;
            this.BTN_Put.Click += new System.EventHandler(this.BTN_Put_Click);
            // 
            // BTN_Get
            // 
            this.BTN_Get.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTN_Get.Location = new System.Drawing.Point(3, 248);
            this.BTN_Get.Name = "BTN_Get";
            this.BTN_Get.Size = new System.Drawing.Size(58, 24);
            this.BTN_Get.TabIndex = 0;
            this.BTN_Get.Text = "<<";
            this.BTN_Get.UseVisualStyleBackColor = true;
            this.BTN_Get.Click += new System.EventHandler(this.BTN_Get_Click);
            // 
            // Path_View
            // 
            this.Path_View.AllowDrop = true;
            this.Path_View.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Path_View.LargeImageList = this.ICONS_LARGE;
            this.Path_View.Location = new System.Drawing.Point(3, 36);
            this.Path_View.Name = "Path_View";
            this.Path_View.Size = new System.Drawing.Size(456, 490);
            this.Path_View.SmallImageList = this.ICONS_SMALL;
            this.Path_View.TabIndex = 9;
            this.Path_View.UseCompatibleStateImageBehavior = false;
            this.Path_View.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Path_View_MouseDoubleClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.FileManagerTab);
            this.tabControl1.Controls.Add(this.PartitionManagerTab);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1008, 561);
            this.tabControl1.TabIndex = 4;
            // 
            // FileManagerTab
            // 
            this.FileManagerTab.Controls.Add(this.tableLayoutPanel1);
            this.FileManagerTab.Location = new System.Drawing.Point(4, 22);
            this.FileManagerTab.Name = "FileManagerTab";
            this.FileManagerTab.Padding = new System.Windows.Forms.Padding(3);
            this.FileManagerTab.Size = new System.Drawing.Size(1000, 535);
            this.FileManagerTab.TabIndex = 0;
            this.FileManagerTab.Text = "File Manager";
            this.FileManagerTab.UseVisualStyleBackColor = true;
            // 
            // PartitionManagerTab
            // 
            this.PartitionManagerTab.Controls.Add(this.tableLayoutPanel4);
            this.PartitionManagerTab.Location = new System.Drawing.Point(4, 22);
            this.PartitionManagerTab.Name = "PartitionManagerTab";
            this.PartitionManagerTab.Padding = new System.Windows.Forms.Padding(3);
            this.PartitionManagerTab.Size = new System.Drawing.Size(1000, 535);
            this.PartitionManagerTab.TabIndex = 1;
            this.PartitionManagerTab.Text = "In Construction";
            this.PartitionManagerTab.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(994, 529);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel5.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.comboBox1, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.button2, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.button3, 3, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(988, 27);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device:";
            // 
            // comboBox1
            // 
            this.comboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(58, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(817, 21);
            this.comboBox1.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(881, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(49, 21);
            this.button2.TabIndex = 2;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(936, 3);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(49, 21);
            this.button3.TabIndex = 3;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // GAME_ToolStrip
            // 
            this.GAME_ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GAME_ToolStrip_Remove});
            this.GAME_ToolStrip.Name = "GAME_ToolStrip";
            this.GAME_ToolStrip.Size = new System.Drawing.Size(118, 26);
            // 
            // GAME_ToolStrip_Remove
            // 
            this.GAME_ToolStrip_Remove.Name = "GAME_ToolStrip_Remove";
            this.GAME_ToolStrip_Remove.Size = new System.Drawing.Size(117, 22);
            this.GAME_ToolStrip_Remove.Text = "Remove";
            this.GAME_ToolStrip_Remove.Click += new System.EventHandler(this.GAME_ToolStrip_Remove_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 561);
            this.Controls.Add(this.tabControl1);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PFS HDD Manager by Bradanix";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.PATH_VIEW_CONTEXT.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.PFS_ContextMenu.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.FileManagerTab.ResumeLayout(false);
            this.FileManagerTab.PerformLayout();
            this.PartitionManagerTab.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.GAME_ToolStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ImageList ICONS_LARGE;
        private System.Windows.Forms.ContextMenuStrip PATH_VIEW_CONTEXT;
        private System.Windows.Forms.ToolStripMenuItem exibiçãoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem íconesGrandesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem íconesPequenosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detalhesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gradeToolStripMenuItem;
        private System.Windows.Forms.ImageList ICONS_SMALL;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ComboBox DRIVE_LTR2;
        private System.Windows.Forms.Button BTN_GO2;
        private System.Windows.Forms.TextBox TXTBX_PATH2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.ComboBox DRIVE_LTR;
        private System.Windows.Forms.Button BTN_GO;
        private System.Windows.Forms.TextBox TXTBX_Path_View;
        private System.Windows.Forms.Button BTN_BACK;
        private System.Windows.Forms.ListView PFS_View;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage FileManagerTab;
        private System.Windows.Forms.TabPage PartitionManagerTab;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button BTN_BACK2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ContextMenuStrip GAME_ToolStrip;
        private System.Windows.Forms.ToolStripMenuItem GAME_ToolStrip_Remove;
        private System.Windows.Forms.ContextMenuStrip PFS_ContextMenu;
        private System.Windows.Forms.ToolStripMenuItem createPartitionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reInitializeDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RemoveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newFolderToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button BTN_Put;
        private System.Windows.Forms.Button BTN_Get;
        private System.Windows.Forms.ListView Path_View;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
    }
}
