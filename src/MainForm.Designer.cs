namespace DiskUsageAnalyser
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
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Folders", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Files", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Drives", System.Windows.Forms.HorizontalAlignment.Left);
            ListViewButtonMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            mnuLargeIcons = new System.Windows.Forms.ToolStripMenuItem();
            mnuMediumIcons = new System.Windows.Forms.ToolStripMenuItem();
            mnuSmallIcons = new System.Windows.Forms.ToolStripMenuItem();
            mnuTile = new System.Windows.Forms.ToolStripMenuItem();
            mnuList = new System.Windows.Forms.ToolStripMenuItem();
            mnuDetails = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            mnuCharts = new System.Windows.Forms.ToolStripMenuItem();
            toolStripDropDownButton4 = new System.Windows.Forms.ToolStripDropDownButton();
            FilterButtonMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            mnuFilterAll = new System.Windows.Forms.ToolStripMenuItem();
            mnuFilterCustom = new System.Windows.Forms.ToolStripTextBox();
            FilterButton = new System.Windows.Forms.ToolStripDropDownButton();
            UserButtonMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            mnuFilterUserAll = new System.Windows.Forms.ToolStripMenuItem();
            FilterUserButton = new System.Windows.Forms.ToolStripDropDownButton();
            SmallImages = new System.Windows.Forms.ImageList(components);
            MediumImages = new System.Windows.Forms.ImageList(components);
            LargeImages = new System.Windows.Forms.ImageList(components);
            fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            MiddlePanel = new System.Windows.Forms.Panel();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            treeView1 = new System.Windows.Forms.TreeView();
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            listView1 = new System.Windows.Forms.ListViewNF();
            FileName = new System.Windows.Forms.ColumnHeader();
            ObjectSize = new System.Windows.Forms.ColumnHeader();
            Type = new System.Windows.Forms.ColumnHeader();
            Files = new System.Windows.Forms.ColumnHeader();
            Folders = new System.Windows.Forms.ColumnHeader();
            DateModified = new System.Windows.Forms.ColumnHeader();
            LastAccessed = new System.Windows.Forms.ColumnHeader();
            DateCreated = new System.Windows.Forms.ColumnHeader();
            ObjectOwner = new System.Windows.Forms.ColumnHeader();
            ChartCloseButton = new System.Windows.Forms.Button();
            TopPanel = new System.Windows.Forms.Panel();
            TopToolPanel = new System.Windows.Forms.Panel();
            TopLeftPanel = new System.Windows.Forms.Panel();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            FavouritesButton = new System.Windows.Forms.ToolStripDropDownButton();
            FavouriteButtonMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            WatcherButton = new System.Windows.Forms.ToolStripButton();
            toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            csvReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            textReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            xMLReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hTMLReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TopRightPanel = new System.Windows.Forms.Panel();
            toolStrip2 = new System.Windows.Forms.ToolStrip();
            toolStripDropDownButton8 = new System.Windows.Forms.ToolStripDropDownButton();
            ReadMeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TopPathPanel = new System.Windows.Forms.Panel();
            RefreshButton = new System.Windows.Forms.Button();
            textBox1 = new System.Windows.Forms.TextBox();
            BackButton = new System.Windows.Forms.Button();
            StatusPanel = new System.Windows.Forms.Panel();
            label9 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            ListViewButtonMenuStrip.SuspendLayout();
            FilterButtonMenuStrip.SuspendLayout();
            UserButtonMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(fileSystemWatcher1)).BeginInit();
            MiddlePanel.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            TopPanel.SuspendLayout();
            TopToolPanel.SuspendLayout();
            TopLeftPanel.SuspendLayout();
            toolStrip1.SuspendLayout();
            FavouriteButtonMenuStrip.SuspendLayout();
            TopRightPanel.SuspendLayout();
            toolStrip2.SuspendLayout();
            TopPathPanel.SuspendLayout();
            StatusPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // ListViewButtonMenuStrip
            // 
            ListViewButtonMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuLargeIcons, mnuMediumIcons, mnuSmallIcons, mnuTile, mnuList, mnuDetails, toolStripMenuItem3, mnuCharts });
            ListViewButtonMenuStrip.Name = "ListViewButtonMenuStrip";
            ListViewButtonMenuStrip.OwnerItem = toolStripDropDownButton4;
            ListViewButtonMenuStrip.Size = new System.Drawing.Size(151, 164);
            // 
            // mnuLargeIcons
            // 
            mnuLargeIcons.Name = "mnuLargeIcons";
            mnuLargeIcons.Size = new System.Drawing.Size(150, 22);
            mnuLargeIcons.Text = "Large Icons";
            mnuLargeIcons.Click += LargeIconToolStripMenuItem1Click;
            // 
            // mnuMediumIcons
            // 
            mnuMediumIcons.Name = "mnuMediumIcons";
            mnuMediumIcons.Size = new System.Drawing.Size(150, 22);
            mnuMediumIcons.Text = "Medium Icons";
            mnuMediumIcons.Click += MediumIconToolStripMenuItemClick;
            // 
            // mnuSmallIcons
            // 
            mnuSmallIcons.Name = "mnuSmallIcons";
            mnuSmallIcons.Size = new System.Drawing.Size(150, 22);
            mnuSmallIcons.Text = "Small Icons";
            mnuSmallIcons.Click += SmallIconToolStripMenuItem1Click;
            // 
            // mnuTile
            // 
            mnuTile.Name = "mnuTile";
            mnuTile.Size = new System.Drawing.Size(150, 22);
            mnuTile.Text = "Tile";
            mnuTile.Click += TileToolStripMenuItemClick;
            // 
            // mnuList
            // 
            mnuList.Name = "mnuList";
            mnuList.Size = new System.Drawing.Size(150, 22);
            mnuList.Text = "List";
            mnuList.Click += ListToolStripMenuItem2Click;
            // 
            // mnuDetails
            // 
            mnuDetails.Name = "mnuDetails";
            mnuDetails.Size = new System.Drawing.Size(150, 22);
            mnuDetails.Text = "Details";
            mnuDetails.Click += DetailsToolStripMenuItem2Click;
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(147, 6);
            // 
            // mnuCharts
            // 
            mnuCharts.Checked = true;
            mnuCharts.CheckOnClick = true;
            mnuCharts.CheckState = System.Windows.Forms.CheckState.Checked;
            mnuCharts.Name = "mnuCharts";
            mnuCharts.Size = new System.Drawing.Size(150, 22);
            mnuCharts.Text = "Charts";
            mnuCharts.Click += ChartsToolStripMenuItemClick;
            // 
            // toolStripDropDownButton4
            // 
            toolStripDropDownButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripDropDownButton4.DropDown = ListViewButtonMenuStrip;
            toolStripDropDownButton4.Image = (System.Drawing.Image)resources.GetObject("toolStripDropDownButton4.Image");
            toolStripDropDownButton4.ImageTransparentColor = System.Drawing.Color.White;
            toolStripDropDownButton4.Margin = new System.Windows.Forms.Padding(10, 1, 10, 2);
            toolStripDropDownButton4.Name = "toolStripDropDownButton4";
            toolStripDropDownButton4.Size = new System.Drawing.Size(39, 30);
            toolStripDropDownButton4.Text = "List view";
            toolStripDropDownButton4.ToolTipText = "List view style";
            // 
            // FilterButtonMenuStrip
            // 
            FilterButtonMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator1, mnuFilterAll, mnuFilterCustom });
            FilterButtonMenuStrip.Name = "FilterButtonMenuStrip";
            FilterButtonMenuStrip.OwnerItem = FilterButton;
            FilterButtonMenuStrip.Size = new System.Drawing.Size(161, 57);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // mnuFilterAll
            // 
            mnuFilterAll.Name = "mnuFilterAll";
            mnuFilterAll.Size = new System.Drawing.Size(160, 22);
            mnuFilterAll.Text = "All";
            mnuFilterAll.ToolTipText = "*.*";
            mnuFilterAll.Click += mnuFilterClick;
            // 
            // mnuFilterCustom
            // 
            mnuFilterCustom.Name = "mnuFilterCustom";
            mnuFilterCustom.Size = new System.Drawing.Size(100, 23);
            mnuFilterCustom.Text = "*.*";
            mnuFilterCustom.KeyUp += ToolStripTextBox1KeyUp;
            // 
            // FilterButton
            // 
            FilterButton.DropDown = FilterButtonMenuStrip;
            FilterButton.Image = (System.Drawing.Image)resources.GetObject("FilterButton.Image");
            FilterButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            FilterButton.ImageTransparentColor = System.Drawing.Color.White;
            FilterButton.Margin = new System.Windows.Forms.Padding(10, 1, 10, 2);
            FilterButton.Name = "FilterButton";
            FilterButton.Size = new System.Drawing.Size(44, 30);
            FilterButton.ToolTipText = "File filters";
            // 
            // UserButtonMenuStrip
            // 
            UserButtonMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator2, mnuFilterUserAll });
            UserButtonMenuStrip.Name = "UserButtonMenuStrip";
            UserButtonMenuStrip.OwnerItem = FilterUserButton;
            UserButtonMenuStrip.Size = new System.Drawing.Size(89, 32);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(85, 6);
            // 
            // mnuFilterUserAll
            // 
            mnuFilterUserAll.Name = "mnuFilterUserAll";
            mnuFilterUserAll.Size = new System.Drawing.Size(88, 22);
            mnuFilterUserAll.Text = "All";
            mnuFilterUserAll.Click += mnuUserClick;
            // 
            // FilterUserButton
            // 
            FilterUserButton.BackColor = System.Drawing.SystemColors.Control;
            FilterUserButton.DropDown = UserButtonMenuStrip;
            FilterUserButton.Image = (System.Drawing.Image)resources.GetObject("FilterUserButton.Image");
            FilterUserButton.ImageTransparentColor = System.Drawing.Color.White;
            FilterUserButton.Margin = new System.Windows.Forms.Padding(10, 1, 10, 2);
            FilterUserButton.Name = "FilterUserButton";
            FilterUserButton.Size = new System.Drawing.Size(39, 30);
            // 
            // SmallImages
            // 
            SmallImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            SmallImages.ImageSize = new System.Drawing.Size(20, 20);
            SmallImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // MediumImages
            // 
            MediumImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            MediumImages.ImageSize = new System.Drawing.Size(40, 40);
            MediumImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // LargeImages
            // 
            LargeImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            LargeImages.ImageSize = new System.Drawing.Size(75, 75);
            LargeImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // fileSystemWatcher1
            // 
            fileSystemWatcher1.EnableRaisingEvents = true;
            fileSystemWatcher1.IncludeSubdirectories = true;
            fileSystemWatcher1.SynchronizingObject = this;
            fileSystemWatcher1.Renamed += FileSystemWatcher1Renamed;
            fileSystemWatcher1.Deleted += FileSystemWatcher1Changed;
            fileSystemWatcher1.Created += FileSystemWatcher1Changed;
            fileSystemWatcher1.Changed += FileSystemWatcher1Changed;
            // 
            // MiddlePanel
            // 
            MiddlePanel.Controls.Add(splitContainer1);
            MiddlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            MiddlePanel.Location = new System.Drawing.Point(0, 64);
            MiddlePanel.Name = "MiddlePanel";
            MiddlePanel.Size = new System.Drawing.Size(800, 313);
            MiddlePanel.TabIndex = 7;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(treeView1);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(splitContainer2);
            splitContainer1.Size = new System.Drawing.Size(800, 313);
            splitContainer1.SplitterDistance = 250;
            splitContainer1.TabIndex = 6;
            // 
            // treeView1
            // 
            treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            treeView1.HideSelection = false;
            treeView1.ImageIndex = 0;
            treeView1.ImageList = SmallImages;
            treeView1.Location = new System.Drawing.Point(0, 0);
            treeView1.Name = "treeView1";
            treeView1.SelectedImageIndex = 0;
            treeView1.ShowLines = false;
            treeView1.Size = new System.Drawing.Size(250, 313);
            treeView1.TabIndex = 2;
            treeView1.Enter += TreeView1Enter;
            treeView1.AfterSelect += TreeView1AfterSelect;
            treeView1.MouseDown += TreeView1MouseDown;
            // 
            // splitContainer2
            // 
            splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer2.Location = new System.Drawing.Point(0, 0);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(listView1);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.ControlLight;
            splitContainer2.Panel2.Controls.Add(ChartCloseButton);
            splitContainer2.Panel2.Paint += Panel2Paint;
            splitContainer2.Panel2MinSize = 0;
            splitContainer2.Size = new System.Drawing.Size(546, 313);
            splitContainer2.SplitterDistance = 236;
            splitContainer2.TabIndex = 1;
            // 
            // listView1
            // 
            listView1.AllowColumnReorder = true;
            listView1.AutoArrange = false;
            listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { FileName, ObjectSize, Type, Files, Folders, DateModified, LastAccessed, DateCreated, ObjectOwner });
            listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            listView1.FullRowSelect = true;
            listViewGroup1.Header = "Folders";
            listViewGroup1.Name = "Folders";
            listViewGroup2.Header = "Files";
            listViewGroup2.Name = "Files";
            listViewGroup3.Header = "Drives";
            listViewGroup3.Name = "Drives";
            listView1.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] { listViewGroup1, listViewGroup2, listViewGroup3 });
            listView1.HideSelection = false;
            listView1.LargeImageList = LargeImages;
            listView1.Location = new System.Drawing.Point(0, 0);
            listView1.Name = "listView1";
            listView1.ShowItemToolTips = true;
            listView1.Size = new System.Drawing.Size(546, 236);
            listView1.SmallImageList = SmallImages;
            listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
            listView1.TabIndex = 1;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = System.Windows.Forms.View.Details;
            listView1.MouseDoubleClick += ListView1MouseDoubleClick;
            listView1.SelectedIndexChanged += ListView1SelectedIndexChanged;
            listView1.Enter += ListView1MouseEnter;
            listView1.MouseEnter += ListView1MouseEnter;
            listView1.ColumnClick += ListView1ColumnClick;
            listView1.MouseDown += TreeView1MouseDown;
            listView1.DrawSubItem += ListView1DrawSubItem;
            // 
            // FileName
            // 
            FileName.Text = "Name";
            FileName.Width = 200;
            // 
            // ObjectSize
            // 
            ObjectSize.Text = "Size";
            ObjectSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            ObjectSize.Width = 100;
            // 
            // Type
            // 
            Type.Text = "Type";
            Type.Width = 100;
            // 
            // Files
            // 
            Files.Text = "Files";
            Files.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Folders
            // 
            Folders.Text = "Folders";
            Folders.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DateModified
            // 
            DateModified.Text = "Date Modified";
            DateModified.Width = 150;
            // 
            // LastAccessed
            // 
            LastAccessed.Text = "Last Accessed";
            LastAccessed.Width = 150;
            // 
            // DateCreated
            // 
            DateCreated.Text = "Date Created";
            DateCreated.Width = 150;
            // 
            // ObjectOwner
            // 
            ObjectOwner.Text = "Owner";
            ObjectOwner.Width = 150;
            // 
            // ChartCloseButton
            // 
            ChartCloseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ChartCloseButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("ChartCloseButton.BackgroundImage");
            ChartCloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            ChartCloseButton.Location = new System.Drawing.Point(527, 2);
            ChartCloseButton.Name = "ChartCloseButton";
            ChartCloseButton.Size = new System.Drawing.Size(16, 16);
            ChartCloseButton.TabIndex = 0;
            toolTip1.SetToolTip(ChartCloseButton, "Close charts");
            ChartCloseButton.UseVisualStyleBackColor = true;
            ChartCloseButton.Click += ChartCloseButtonClick;
            // 
            // TopPanel
            // 
            TopPanel.BackColor = System.Drawing.SystemColors.Control;
            TopPanel.Controls.Add(TopToolPanel);
            TopPanel.Controls.Add(TopPathPanel);
            TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            TopPanel.Location = new System.Drawing.Point(0, 0);
            TopPanel.Name = "TopPanel";
            TopPanel.Size = new System.Drawing.Size(800, 64);
            TopPanel.TabIndex = 6;
            // 
            // TopToolPanel
            // 
            TopToolPanel.Controls.Add(TopLeftPanel);
            TopToolPanel.Controls.Add(TopRightPanel);
            TopToolPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            TopToolPanel.Location = new System.Drawing.Point(0, 31);
            TopToolPanel.Name = "TopToolPanel";
            TopToolPanel.Size = new System.Drawing.Size(800, 33);
            TopToolPanel.TabIndex = 4;
            // 
            // TopLeftPanel
            // 
            TopLeftPanel.Controls.Add(toolStrip1);
            TopLeftPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            TopLeftPanel.Location = new System.Drawing.Point(0, 0);
            TopLeftPanel.Name = "TopLeftPanel";
            TopLeftPanel.Size = new System.Drawing.Size(682, 33);
            TopLeftPanel.TabIndex = 1;
            // 
            // toolStrip1
            // 
            toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip1.ImageScalingSize = new System.Drawing.Size(26, 26);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { FavouritesButton, WatcherButton, toolStripDropDownButton1, FilterButton, FilterUserButton });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            toolStrip1.Size = new System.Drawing.Size(682, 33);
            toolStrip1.TabIndex = 3;
            toolStrip1.Text = "toolStrip1";
            // 
            // FavouritesButton
            // 
            FavouritesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            FavouritesButton.DropDown = FavouriteButtonMenuStrip;
            FavouritesButton.DropDownOpening += FavouritesButtonDropDownOpening;
            FavouritesButton.Image = (System.Drawing.Image)resources.GetObject("FavouritesButton.Image");
            FavouritesButton.ImageTransparentColor = System.Drawing.Color.White;
            FavouritesButton.Margin = new System.Windows.Forms.Padding(10, 1, 10, 2);
            FavouritesButton.Name = "FavouritesButton";
            FavouritesButton.Size = new System.Drawing.Size(39, 30);
            FavouritesButton.Text = "toolStripDropDownButton3";
            FavouritesButton.ToolTipText = "Favourites";
            // 
            // FavouriteButtonMenuStrip
            // 
            FavouriteButtonMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem2, addToolStripMenuItem });
            FavouriteButtonMenuStrip.Name = "FavouriteButtonMenuStrip";
            FavouriteButtonMenuStrip.OwnerItem = FavouritesButton;
            FavouriteButtonMenuStrip.Size = new System.Drawing.Size(97, 32);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(93, 6);
            // 
            // addToolStripMenuItem
            // 
            addToolStripMenuItem.Name = "addToolStripMenuItem";
            addToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            addToolStripMenuItem.Text = "Add";
            addToolStripMenuItem.Click += AddToolStripMenuItemClick;
            // 
            // WatcherButton
            // 
            WatcherButton.CheckOnClick = true;
            WatcherButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            WatcherButton.Image = (System.Drawing.Image)resources.GetObject("WatcherButton.Image");
            WatcherButton.ImageTransparentColor = System.Drawing.Color.White;
            WatcherButton.Margin = new System.Windows.Forms.Padding(10, 1, 10, 2);
            WatcherButton.Name = "WatcherButton";
            WatcherButton.Size = new System.Drawing.Size(30, 30);
            WatcherButton.Text = "toolStripButton1";
            WatcherButton.ToolTipText = "File system watcher";
            WatcherButton.Click += WatcherButtonClick;
            // 
            // toolStripDropDownButton1
            // 
            toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { csvReportToolStripMenuItem, textReportToolStripMenuItem, xMLReportToolStripMenuItem, hTMLReportToolStripMenuItem });
            toolStripDropDownButton1.Image = (System.Drawing.Image)resources.GetObject("toolStripDropDownButton1.Image");
            toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.White;
            toolStripDropDownButton1.Margin = new System.Windows.Forms.Padding(10, 1, 10, 2);
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.Size = new System.Drawing.Size(39, 30);
            toolStripDropDownButton1.Text = "Reports";
            // 
            // csvReportToolStripMenuItem
            // 
            csvReportToolStripMenuItem.Name = "csvReportToolStripMenuItem";
            csvReportToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            csvReportToolStripMenuItem.Text = "CSV Report";
            csvReportToolStripMenuItem.Click += CsvReportToolStripMenuItemClick;
            // 
            // textReportToolStripMenuItem
            // 
            textReportToolStripMenuItem.Name = "textReportToolStripMenuItem";
            textReportToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            textReportToolStripMenuItem.Text = "Text Report";
            textReportToolStripMenuItem.Click += TextReportToolStripMenuItemClick;
            // 
            // xMLReportToolStripMenuItem
            // 
            xMLReportToolStripMenuItem.Name = "xMLReportToolStripMenuItem";
            xMLReportToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            xMLReportToolStripMenuItem.Text = "XML Report";
            xMLReportToolStripMenuItem.Click += XMLReportToolStripMenuItemClick;
            // 
            // hTMLReportToolStripMenuItem
            // 
            hTMLReportToolStripMenuItem.Name = "hTMLReportToolStripMenuItem";
            hTMLReportToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            hTMLReportToolStripMenuItem.Text = "HTML Report";
            hTMLReportToolStripMenuItem.Click += HTMLReportToolStripMenuItemClick;
            // 
            // TopRightPanel
            // 
            TopRightPanel.Controls.Add(toolStrip2);
            TopRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            TopRightPanel.Location = new System.Drawing.Point(682, 0);
            TopRightPanel.Name = "TopRightPanel";
            TopRightPanel.Size = new System.Drawing.Size(118, 33);
            TopRightPanel.TabIndex = 0;
            // 
            // toolStrip2
            // 
            toolStrip2.Dock = System.Windows.Forms.DockStyle.Fill;
            toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip2.ImageScalingSize = new System.Drawing.Size(26, 26);
            toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripDropDownButton4, toolStripDropDownButton8 });
            toolStrip2.Location = new System.Drawing.Point(0, 0);
            toolStrip2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            toolStrip2.Name = "toolStrip2";
            toolStrip2.Padding = new System.Windows.Forms.Padding(0);
            toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            toolStrip2.Size = new System.Drawing.Size(118, 33);
            toolStrip2.TabIndex = 4;
            toolStrip2.Text = "toolStrip2";
            // 
            // toolStripDropDownButton8
            // 
            toolStripDropDownButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripDropDownButton8.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ReadMeToolStripMenuItem, AboutToolStripMenuItem });
            toolStripDropDownButton8.Image = (System.Drawing.Image)resources.GetObject("toolStripDropDownButton8.Image");
            toolStripDropDownButton8.ImageTransparentColor = System.Drawing.Color.White;
            toolStripDropDownButton8.Margin = new System.Windows.Forms.Padding(10, 1, 10, 2);
            toolStripDropDownButton8.Name = "toolStripDropDownButton8";
            toolStripDropDownButton8.Size = new System.Drawing.Size(39, 30);
            toolStripDropDownButton8.Text = "Application information";
            // 
            // ReadMeToolStripMenuItem
            // 
            ReadMeToolStripMenuItem.Name = "ReadMeToolStripMenuItem";
            ReadMeToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            ReadMeToolStripMenuItem.Text = "Read Me";
            ReadMeToolStripMenuItem.Click += ReadMeToolStripMenuItemClick;
            // 
            // AboutToolStripMenuItem
            // 
            AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            AboutToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            AboutToolStripMenuItem.Text = "About";
            AboutToolStripMenuItem.Click += AboutToolStripMenuItemClick;
            // 
            // TopPathPanel
            // 
            TopPathPanel.Controls.Add(RefreshButton);
            TopPathPanel.Controls.Add(textBox1);
            TopPathPanel.Controls.Add(BackButton);
            TopPathPanel.Dock = System.Windows.Forms.DockStyle.Top;
            TopPathPanel.Location = new System.Drawing.Point(0, 0);
            TopPathPanel.Name = "TopPathPanel";
            TopPathPanel.Size = new System.Drawing.Size(800, 31);
            TopPathPanel.TabIndex = 3;
            // 
            // RefreshButton
            // 
            RefreshButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            RefreshButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("RefreshButton.BackgroundImage");
            RefreshButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            RefreshButton.Location = new System.Drawing.Point(767, 4);
            RefreshButton.Name = "RefreshButton";
            RefreshButton.Size = new System.Drawing.Size(23, 23);
            RefreshButton.TabIndex = 2;
            toolTip1.SetToolTip(RefreshButton, "Refresh current folder");
            RefreshButton.UseVisualStyleBackColor = true;
            RefreshButton.Click += RefreshButtonClick;
            // 
            // textBox1
            // 
            textBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox1.Location = new System.Drawing.Point(30, 5);
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(737, 21);
            textBox1.TabIndex = 1;
            textBox1.KeyPress += TextBox1KeyPress;
            // 
            // BackButton
            // 
            BackButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("BackButton.BackgroundImage");
            BackButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            BackButton.FlatAppearance.BorderSize = 0;
            BackButton.Location = new System.Drawing.Point(7, 4);
            BackButton.Name = "BackButton";
            BackButton.Size = new System.Drawing.Size(23, 23);
            BackButton.TabIndex = 0;
            toolTip1.SetToolTip(BackButton, "Back to parent folder");
            BackButton.UseVisualStyleBackColor = true;
            BackButton.Click += BackButtonClick;
            // 
            // StatusPanel
            // 
            StatusPanel.Controls.Add(label9);
            StatusPanel.Controls.Add(label8);
            StatusPanel.Controls.Add(label7);
            StatusPanel.Controls.Add(label6);
            StatusPanel.Controls.Add(label5);
            StatusPanel.Controls.Add(label4);
            StatusPanel.Controls.Add(label3);
            StatusPanel.Controls.Add(progressBar1);
            StatusPanel.Controls.Add(label2);
            StatusPanel.Controls.Add(label1);
            StatusPanel.Controls.Add(pictureBox1);
            StatusPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            StatusPanel.Location = new System.Drawing.Point(0, 377);
            StatusPanel.Name = "StatusPanel";
            StatusPanel.Size = new System.Drawing.Size(800, 70);
            StatusPanel.TabIndex = 4;
            // 
            // label9
            // 
            label9.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label9.AutoEllipsis = true;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label9.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label9.Location = new System.Drawing.Point(607, 32);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(190, 15);
            label9.TabIndex = 13;
            label9.Text = "label9";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            label8.AutoEllipsis = true;
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label8.Location = new System.Drawing.Point(390, 47);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(35, 13);
            label8.TabIndex = 12;
            label8.Text = "label8";
            // 
            // label7
            // 
            label7.AutoEllipsis = true;
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label7.Location = new System.Drawing.Point(390, 27);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(35, 13);
            label7.TabIndex = 11;
            label7.Text = "label7";
            // 
            // label6
            // 
            label6.AutoEllipsis = true;
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label6.Location = new System.Drawing.Point(390, 7);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(35, 13);
            label6.TabIndex = 10;
            label6.Text = "label6";
            // 
            // label5
            // 
            label5.AutoEllipsis = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label5.Location = new System.Drawing.Point(289, 47);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(100, 15);
            label5.TabIndex = 9;
            label5.Text = "label5";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.AutoEllipsis = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label4.Location = new System.Drawing.Point(289, 27);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(100, 15);
            label4.TabIndex = 8;
            label4.Text = "label4";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.AutoEllipsis = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label3.Location = new System.Drawing.Point(289, 7);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(100, 15);
            label3.TabIndex = 7;
            label3.Text = "label3";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // progressBar1
            // 
            progressBar1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            progressBar1.Location = new System.Drawing.Point(607, 50);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(190, 17);
            progressBar1.TabIndex = 6;
            // 
            // label2
            // 
            label2.AutoEllipsis = true;
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label2.Location = new System.Drawing.Point(77, 26);
            label2.MaximumSize = new System.Drawing.Size(250, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(41, 15);
            label2.TabIndex = 5;
            label2.Text = "label2";
            // 
            // label1
            // 
            label1.AutoEllipsis = true;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(77, 7);
            label1.MaximumSize = new System.Drawing.Size(220, 15);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(41, 15);
            label1.TabIndex = 4;
            label1.Text = "label1";
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new System.Drawing.Point(10, 5);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(60, 60);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 3;
            pictureBox1.TabStop = false;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            toolStripMenuItem1.Text = "All";
            toolStripMenuItem1.Click += mnuFilterClick;
            // 
            // toolStripTextBox1
            // 
            toolStripTextBox1.Name = "toolStripTextBox1";
            toolStripTextBox1.Size = new System.Drawing.Size(100, 23);
            toolStripTextBox1.Text = "*.*";
            toolStripTextBox1.KeyUp += ToolStripTextBox1KeyUp;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 447);
            Controls.Add(MiddlePanel);
            Controls.Add(TopPanel);
            Controls.Add(StatusPanel);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "MainForm";
            Text = "Disk Usage Analyser";
            Load += MainFormLoad;
            Shown += MainFormShown;
            ListViewButtonMenuStrip.ResumeLayout(false);
            FilterButtonMenuStrip.ResumeLayout(false);
            FilterButtonMenuStrip.PerformLayout();
            UserButtonMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(fileSystemWatcher1)).EndInit();
            MiddlePanel.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.ResumeLayout(false);
            TopPanel.ResumeLayout(false);
            TopToolPanel.ResumeLayout(false);
            TopLeftPanel.ResumeLayout(false);
            TopLeftPanel.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            FavouriteButtonMenuStrip.ResumeLayout(false);
            TopRightPanel.ResumeLayout(false);
            TopRightPanel.PerformLayout();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            TopPathPanel.ResumeLayout(false);
            TopPathPanel.PerformLayout();
            StatusPanel.ResumeLayout(false);
            StatusPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip ListViewButtonMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuLargeIcons;
        private System.Windows.Forms.ToolStripMenuItem mnuMediumIcons;
        private System.Windows.Forms.ToolStripMenuItem mnuSmallIcons;
        private System.Windows.Forms.ToolStripMenuItem mnuTile;
        private System.Windows.Forms.ToolStripMenuItem mnuList;
        private System.Windows.Forms.ToolStripMenuItem mnuDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuCharts;

        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton4;
        private System.Windows.Forms.ContextMenuStrip FilterButtonMenuStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuFilterAll;
        private System.Windows.Forms.ToolStripTextBox mnuFilterCustom;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuFilterUserAll;
        private System.Windows.Forms.ToolStripDropDownButton FilterButton;
        private System.Windows.Forms.ContextMenuStrip UserButtonMenuStrip;
        private System.Windows.Forms.ToolStripDropDownButton FilterUserButton;
        private System.Windows.Forms.ContextMenuStrip FavouriteButtonMenuStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;

        private System.Windows.Forms.ImageList SmallImages;
        private System.Windows.Forms.ImageList MediumImages;
        private System.Windows.Forms.ImageList LargeImages;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private System.Windows.Forms.Panel MiddlePanel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListViewNF listView1;
        private System.Windows.Forms.ColumnHeader FileName;
        private System.Windows.Forms.ColumnHeader ObjectSize;
        private System.Windows.Forms.ColumnHeader Type;
        private System.Windows.Forms.ColumnHeader Files;
        private System.Windows.Forms.ColumnHeader Folders;
        private System.Windows.Forms.ColumnHeader DateModified;
        private System.Windows.Forms.ColumnHeader LastAccessed;
        private System.Windows.Forms.ColumnHeader DateCreated;
        private System.Windows.Forms.ColumnHeader ObjectOwner;
        private System.Windows.Forms.Button ChartCloseButton;
        private System.Windows.Forms.Panel StatusPanel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.Panel TopToolPanel;
        private System.Windows.Forms.Panel TopLeftPanel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton FavouritesButton;
        private System.Windows.Forms.ToolStripButton WatcherButton;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem csvReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xMLReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hTMLReportToolStripMenuItem;
        private System.Windows.Forms.Panel TopRightPanel;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton8;
        private System.Windows.Forms.ToolStripMenuItem ReadMeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
        private System.Windows.Forms.Panel TopPathPanel;
        private System.Windows.Forms.Button RefreshButton;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button BackButton;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
