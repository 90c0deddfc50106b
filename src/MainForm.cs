/*
 * Runs a disk usage browser: a tree of the computer, its drives and folders, a list of the
 * selected node's contents, a status area and a bar chart of the largest entries. Selecting a tree
 * node calls DoPopulateFolder. For a folder or ready drive it rebuilds the node's child folders
 * and the list, then starts one background worker that totals subfolder sizes and another that
 * loads file icons. Their progress handlers write totals into NodeInfo objects that a folder's
 * tree node and list item share, then refresh the list, status bar and chart. Filters, favourites,
 * the watcher and the Back and Refresh buttons all end by reselecting a node or calling
 * DoPopulateFolder again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;
using Peter;


namespace DiskUsageAnalyser {
	public partial class MainForm : Form {
		#region Variables	
		/// <summary>
		/// Maps a subfolder's full path to its list item. DoPopulateFolder fills it for the folder
		/// being shown, and UpdateListFolder uses it to find the row to update when the size worker
		/// reports a total.
		/// </summary>
		Hashtable hash = new Hashtable();

		/// <summary>
		/// The sorter must be attached before any items are added, because ListView1ColumnClick
		/// only changes its settings and calls Sort. The three InitMenu calls pass each drop-down
		/// strip the click handler its generated items will use.
		/// </summary>
		public MainForm() {
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			this.ActiveControl = treeView1;
			this.lvwColumnSorter = new ListViewColumnSorter();
			this.listView1.ListViewItemSorter = this.lvwColumnSorter;
			FileFilters.InitMenu(FilterButtonMenuStrip, mnuFilterClick);
			UserFilters.InitMenu(UserButtonMenuStrip, mnuUserClick);
			favourites.InitMenu(FavouriteButtonMenuStrip, mnuFavouriteClick);
		}

		/// <summary>
		/// Hold the workers started by the latest DoPopulateFolder call, so the next call can
		/// detach and cancel them while they are busy.
		/// </summary>
		DirectorySizeBackground MyWorkerThread = null;
		IconBackground MyIconThread = null;
		ListViewColumnSorter lvwColumnSorter;
		/// <summary>
		/// Semicolon-separated file masks passed to DirectoryInfo.GetFiles. The owner filter is off
		/// when CustomFilterUser is empty or null.
		/// </summary>
		string CustomFilterMask = "*.*";
		string CustomFilterUser = string.Empty;

		Favourites favourites = new Favourites();
		
		#endregion
		#region Form Code

		#region Load
		/// <summary>
		/// Puts the view, filter and user menus in their starting checked state. It also hides the
		/// progress bar and its folder label, which only appear while a size scan runs.
		/// </summary>
		void MainFormLoad(object sender, EventArgs e) {
			this.listView1.View = View.Details;
			this.mnuDetails.Checked = true;
			this.mnuFilterAll.Checked = true;
			this.mnuFilterUserAll.Checked = true;
			
			this.progressBar1.Visible = false;
			this.label9.Visible = false;
		}
		
		#endregion
		#region Shown
		/// <summary>
		/// The designer turns the watcher on, so it is switched off here until WatcherButton is
		/// checked. Shell icons are loaded before ResetTreeView, because the tree and list use
		/// fixed image indexes 0 to 4 from these lists.
		/// </summary>
		void MainFormShown(object sender, EventArgs e) {
			this.fileSystemWatcher1.EnableRaisingEvents = false;
			Tools.GetShellIcons(this.SmallImages, this.MediumImages, this.LargeImages);
			this.ResetTreeView();
		}
		
		#endregion
		#region InitialiseListView
		/// <summary>
		/// Rebuilds the columns for the node type, so sub-item indexes mean different things in
		/// each layout. Computer view has 6 columns: Name, Type, Size, Free Space, Pct Full, File
		/// System. Folder view has 10: Name, Size, Type, Files, Folders, three dates, Owner and
		/// Attributes. DoPopulateFolder fills SubItems by exactly these positions.
		/// </summary>
		private void InitialiseListView(NodeTypes NodeType) {
			this.listView1.Items.Clear();
			this.listView1.Columns.Clear();
			if (NodeType == NodeTypes.Computer) {
				ColumnHeader header;
				header = new ColumnHeader();
				header.Text = "Name";
				header.Width = 200;
				this.listView1.Columns.Add(header);
				header = new ColumnHeader();
				header.Text = "Type";
				header.Width = 100;
				this.listView1.Columns.Add(header);	
				header = new ColumnHeader();
				header.Text = "Size";
				header.TextAlign = HorizontalAlignment.Right;
				header.Width = 100;
				this.listView1.Columns.Add(header);	
				header = new ColumnHeader();
				header.Text = "Free Space";
				header.TextAlign = HorizontalAlignment.Right;
				header.Width = 100;
				this.listView1.Columns.Add(header);	
				header = new ColumnHeader();
				header.Text = "Pct Full";
				header.TextAlign = HorizontalAlignment.Right;
				header.Width = 100;
				this.listView1.Columns.Add(header);	
				header = new ColumnHeader();
				header.Text = "File System";
				header.Width = 100;
				this.listView1.Columns.Add(header);	
			} else {
				ColumnHeader header;
				header = new ColumnHeader();
				header.Text = "Name";
				header.Width = 200;
				this.listView1.Columns.Add(header);	
				header = new ColumnHeader();
				header.Text = "Size";
				header.TextAlign = HorizontalAlignment.Right;
				header.Width = 100;
				this.listView1.Columns.Add(header);	
				header = new ColumnHeader();
				header.Text = "Type";
				header.Width = 100;
				this.listView1.Columns.Add(header);	
				header = new ColumnHeader();
				header.Text = "Files";
				header.TextAlign = HorizontalAlignment.Right;
				header.Width = 60;
				this.listView1.Columns.Add(header);	
				header = new ColumnHeader();
				header.Text = "Folders";
				header.TextAlign = HorizontalAlignment.Right;
				header.Width = 60;
				this.listView1.Columns.Add(header);	
				header = new ColumnHeader();
				header.Text = "Date Modified";
				header.Width = 150;
				this.listView1.Columns.Add(header);	
				header = new ColumnHeader();
				header.Text = "Last Accessed";
				header.Width = 150;
				this.listView1.Columns.Add(header);	
				header = new ColumnHeader();
				header.Text = "Date Created";
				header.Width = 150;
				this.listView1.Columns.Add(header);	
				header = new ColumnHeader();
				header.Text = "Owner";
				header.Width = 150;
				this.listView1.Columns.Add(header);	
				header = new ColumnHeader();
				header.Text = "Attributes";
				header.Width = 60;
				this.listView1.Columns.Add(header);	
			}
		}
		#endregion
		#region GetSelectedFolder
		/// <summary>
		/// Returns the directory behind the selected node: the folder itself, or a drive's root
		/// when the drive is ready. It returns null for the Computer node and for a drive that is
		/// not ready, and callers use that null to skip folder-only work.
		/// </summary>
		private DirectoryInfo GetSelectedFolder() {
			DirectoryInfo ret = null;
			if (treeView1.SelectedNode.Tag is NodeInfo) {
				NodeInfo node = (NodeInfo)(treeView1.SelectedNode.Tag);
				if (node.NodeType == NodeTypes.Folder) ret = node.Data as DirectoryInfo;
				else if ((NodeTypes.Drive == node.NodeType) && ((DriveInfo)node.Data).IsReady) 
					ret = ((DriveInfo)node.Data).RootDirectory;
			}
			return ret;
		}
		#endregion
		#region FindNode
		private TreeNode FindNode(string path, TreeView tv) {
	        // Folder nodes are named by DirectoryInfo.FullName, which has no trailing separator,
	        // while drive nodes are named like "C:\". GotoFolder passes prefixes that end in a
	        // separator, so "C:\" matches a drive node directly, and "C:\a\" fails and is retried
	        // as "C:\a".
	        string pathNoSeperator = path.Substring(0,path.Length-1);
	        // The search is recursive over the whole tree, so it finds a node at any depth as long
	        // as that node has already been loaded.
	        TreeNode[] tn = tv.Nodes.Find(path, true);
	        if (tn.Length == 0)
	            tn = tv.Nodes.Find(pathNoSeperator, true);

	        if (tn.Length>0) return tn[0];
	        else return null;
	    }
		#endregion
		#region GotoFolder
		private void GotoFolder(string path) {
			if (!Directory.Exists(path)) {
				MessageBox.Show("Path does not exist", "Path Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
				
			// A trailing separator makes the loop below reach the last level too. Without it,
			// "C:\a\b" would stop after the "C:\a\" prefix.
			if (!path.EndsWith(Path.DirectorySeparatorChar.ToString())) path += Path.DirectorySeparatorChar;
			int intDir = path.IndexOf(Path.DirectorySeparatorChar);
			// Walks the path one level at a time, selecting each node in turn. Selecting a node
			// loads its children into the tree, so the next level's node exists before it is
			// searched for. For "C:\a\b\" the prefixes tried are "C:\", "C:\a\" and "C:\a\b\"; for
			// "/a/" they are "/" and "/a/", since there the first separator is at index 0.
			while (intDir >= 0) {
				string dir = path.Substring(0, intDir + 1);
				TreeNode tn = FindNode(dir, treeView1);
				// A prefix with no node leaves the selection where it was, and the walk carries on
				// with the next, longer prefix.
				if (tn != null) treeView1.SelectedNode = tn;
				intDir = path.IndexOf(Path.DirectorySeparatorChar, intDir + 1);
			}
		}
		#endregion
		#region UpdateTreeFolder
		/// <summary>
		/// Only applies a size report for a direct child of the selected folder, found by full path
		/// among that node's children. Reports for deeper folders or an older selection are
		/// skipped. Writing to the node's NodeInfo also updates the matching list item, since both
		/// hold the same object.
		/// </summary>
		private void UpdateTreeFolder(DirectorySizeArguments args) {
			DirectoryInfo dir = GetSelectedFolder();
			if (dir != null) {
				if (dir.FullName == args.Directory.Parent.FullName) {
					TreeNode[] fileNodes = treeView1.SelectedNode.Nodes.Find(args.Directory.FullName, false);
					TreeNode fileNode = fileNodes[0];
					((NodeInfo)fileNode.Tag).NumFiles = args.NumFiles;
					((NodeInfo)fileNode.Tag).NumFolders = args.NumFolders;
					((NodeInfo)fileNode.Tag).Size = args.Size;
					treeView1.Refresh();
				}
			}
		}
		#endregion
		#region UpdateListFolder
		/// <summary>
		/// Updates the same direct child in the list. The Size column shows whole kilobytes, e.g.
		/// 5,000,000 bytes / 1024 = 4882, shown as "4,882 KB". The Files and Folders columns are
		/// sub-items 3 and 4. The chart panel is invalidated so its bars are redrawn against the
		/// new sizes.
		/// </summary>
		private void UpdateListFolder(DirectorySizeArguments args) {
			DirectoryInfo dir = GetSelectedFolder();
			if (dir != null) {
				if (dir.FullName == args.Directory.Parent.FullName) {
					if (hash.ContainsKey(args.Directory.FullName)) {
						ListViewItem lvi = hash[args.Directory.FullName] as ListViewItem;
						((NodeInfo)lvi.Tag).NumFiles = args.NumFiles;
						((NodeInfo)lvi.Tag).NumFolders = args.NumFolders;
						((NodeInfo)lvi.Tag).Size = args.Size;
						lvi.SubItems[1].Text = (args.Size / 1024L).ToString("#,##0 KB");
						lvi.SubItems[3].Text = args.NumFiles.ToString();
						lvi.SubItems[4].Text = args.NumFolders.ToString();
						listView1.Refresh();
						this.splitContainer2.Panel2.Invalidate();
					}
				}
			}
		}
		#endregion
		#region DirectorySizeBackgroundProgressChanged
		private void DirectorySizeBackgroundProgressChanged(object sender, ProgressChangedEventArgs e) {
			//Do something as the background worker progresses
			DirectorySizeArguments arg = (DirectorySizeArguments)e.UserState;
			// Only a report whose Size is zero or more updates folder entries. Any report still
			// moves the progress bar and shows the folder name it carries.
			if (arg.Size > -1) {
				UpdateTreeFolder(arg);
				UpdateListFolder(arg);
			}
			progressBar1.Value = e.ProgressPercentage;
			// The bar and label hide themselves once progress reaches 100, so a finished scan
			// leaves no progress display behind.
			progressBar1.Visible = (e.ProgressPercentage < 100);
			label9.Text = arg.Directory.Name;
			label9.Visible = (e.ProgressPercentage < 100);
		}
		#endregion
		#region DirectorySizeBackgroundCompleted
		/// <summary>
		/// Stores the worker's totals on the selected tree node, then redraws the status bar and
		/// chart. DoPopulateFolder detaches this handler from a superseded worker, so this result
		/// belongs to the current selection.
		/// </summary>
		private void DirectorySizeBackgroundCompleted(object sender, RunWorkerCompletedEventArgs e) {
			progressBar1.Value = 0;
			progressBar1.Visible = false;
			label9.Visible = false;
			NodeInfo node = (NodeInfo)(treeView1.SelectedNode.Tag);
			node.Size = ((DirectorySizeArguments)e.Result).Size;
			node.NumFiles = ((DirectorySizeArguments)e.Result).NumFiles;
			node.NumFolders = ((DirectorySizeArguments)e.Result).NumFolders;
			UpdateStatusBar();
			this.splitContainer2.Panel2.Invalidate();
		}
		#endregion
		#region UpdateFileIcon
		/// <summary>
		/// Finds the file's row by full path, which is the item Name set in DoPopulateFolder. An
		/// .exe or .dll gets its own icon keyed by full path. Other files share one icon per
		/// extension, and a cached one is reused. The three lists are appended together, so index
		/// Count-1 refers to the same icon in each list and one ImageIndex works in every view.
		/// </summary>
		private void UpdateFileIcon(FileInfo file, Icon icon) {
			ListViewItem[] items = listView1.Items.Find(file.FullName, false);
			if (items.Length > 0) {
				if (string.Equals(file.Extension, ".exe", StringComparison.OrdinalIgnoreCase) || string.Equals(file.Extension, ".dll", StringComparison.OrdinalIgnoreCase)) {
					//Add an exclusive entry to the widespread icon array 
					LargeImages.Images.Add(file.FullName, icon);
					MediumImages.Images.Add(file.FullName, icon);
					SmallImages.Images.Add(file.FullName, icon);
					items[0].ImageIndex = LargeImages.Images.Count - 1;
				} else {
					if (LargeImages.Images.ContainsKey(file.Extension)) items[0].ImageIndex = LargeImages.Images.IndexOfKey(file.Extension);
					else  {
						//Add an non-exclusive entry to the widespread icon array 
						LargeImages.Images.Add(file.Extension, icon);
						MediumImages.Images.Add(file.Extension, icon);
						SmallImages.Images.Add(file.Extension, icon);
						items[0].ImageIndex = LargeImages.Images.Count - 1;
					}
				}
			}
		}
		#endregion
		#region IconBackgroundProgressChanged
		private void IconBackgroundProgressChanged(object sender, ProgressChangedEventArgs e) {
			//Do something as the background worker progresses
			IconProgress ir = (IconProgress)e.UserState;
			// Each icon report names one file and its icon, and rows that are no longer in the
			// list are skipped inside UpdateFileIcon.
			UpdateFileIcon(ir.fileinfo, ir.icon);
		}
		#endregion
		#region DoPopulateFolder
		private void DoPopulateFolder() {
			// Handlers are detached before cancelling, because CancelAsync only requests a stop. A
			// worker that is still running could otherwise keep reporting results into the new
			// view.
			if (MyWorkerThread != null && MyWorkerThread.IsBusy) {
				MyWorkerThread.ProgressChanged -= DirectorySizeBackgroundProgressChanged;
				MyWorkerThread.RunWorkerCompleted -= DirectorySizeBackgroundCompleted;
				MyWorkerThread.CancelAsync();
			}
			if (MyIconThread != null && MyIconThread.IsBusy) {
				MyIconThread.ProgressChanged -= IconBackgroundProgressChanged;
				MyIconThread.CancelAsync();
			}
			progressBar1.Value = 0;
			progressBar1.Visible = false;
			label9.Visible = false;
			// Columns are reset from the selected node's type first, so the sub-item indexes used
			// below match the new layout.
			InitialiseListView(((NodeInfo)(treeView1.SelectedNode.Tag)).NodeType);
			if ((treeView1.SelectedNode != null) && (((NodeInfo)treeView1.SelectedNode.Tag).NodeType == NodeTypes.Computer)) {
				foreach (TreeNode tn in treeView1.SelectedNode.Nodes) { 
					// Drive rows use image 2 and take both their Name and Tag from the tree node,
					// so a double-click can find the drive node again by NodeInfo name.
					ListViewItem lvi = listView1.Items.Add(tn.Name, 2);
					lvi.Name = tn.Name;
					lvi.Tag = tn.Tag;
					lvi.Group = listView1.Groups["Drives"];
					ResetListViewSubItems(lvi, 6);
					lvi.SubItems[1].Text = ((NodeInfo)tn.Tag).ObjectType;
					DriveInfo di = (DriveInfo)((NodeInfo)tn.Tag).Data;
					if (di.IsReady) {
						lvi.Text = tn.Name + " (" + di.VolumeLabel + ")";
						// Shown in whole gigabytes by integer division, e.g. 500,107,862,016 bytes
						// / 1024^3 = 465, shown as "465 GB". A drive that is not ready keeps empty
						// Size, Free and Pct Full cells.
						lvi.SubItems[2].Text = (di.TotalSize / 1024 / 1024 / 1024).ToString("#,##0 GB");
						lvi.SubItems[3].Text = (di.TotalFreeSpace / 1024 / 1024 / 1024).ToString("#,##0 GB");
						// Used space as a whole percentage, truncated. With 400 GB total and 100
						// GB free, (300 * 100) / 400 = 75, shown as "75%".
						lvi.SubItems[4].Text = ((di.TotalSize - di.TotalFreeSpace) * 100 / di.TotalSize).ToString("#0") + "%";
						lvi.SubItems[5].Text = di.DriveFormat;
					}
				}
			} else {
				// Child nodes are cleared and reloaded each time, so reselecting a folder rebuilds
				// its subtree and drops grandchildren loaded earlier.
				treeView1.SelectedNode.Nodes.Clear();
				DirectoryInfo dir = GetSelectedFolder();
				// A drive that is not ready stops here, after its children were cleared, and
				// leaves an empty list.
				if (dir == null) return;
				try {
					listView1.Items.Clear();
					hash.Clear();
					int i = 0;
					Cursor.Current = Cursors.WaitCursor;
					try {
						treeView1.BeginUpdate();
						i = 0;
						DirectoryInfo[] dirs = dir.GetDirectories();
						ListViewItem[] lstitem = new ListViewItem[dirs.Length];
						foreach (DirectoryInfo d in dirs) {
							TreeNode tmpNode;
							tmpNode = treeView1.SelectedNode.Nodes.Add(d.Name);
							tmpNode.Name = d.FullName;
							tmpNode.ImageIndex = 3;
							tmpNode.SelectedImageIndex = 4;
							// The new NodeInfo starts with zero size and counts. The tree node and
							// the list item share it, and the size worker later fills it in
							// through UpdateTreeFolder and UpdateListFolder.
							tmpNode.Tag = new NodeInfo() { Name = d.Name, Data = d, NodeType = NodeTypes.Folder, NumFiles = 0, NumFolders = 0, Size = 0, ObjectType = "Folder" };
							lstitem[i] = new ListViewItem() { Name = d.FullName, ImageIndex = 3, Text = d.Name, Group = listView1.Groups["Folders"], Tag = tmpNode.Tag };
							ResetListViewSubItems(lstitem[i], 10);
							lstitem[i].SubItems[2].Text = "Folder";
							lstitem[i].SubItems[5].Text = d.LastWriteTime.ToString();
							lstitem[i].SubItems[6].Text = d.LastAccessTime.ToString();
							lstitem[i].SubItems[7].Text = d.CreationTime.ToString();
							lstitem[i].SubItems[8].Text = Tools.GetFileOwner(d.FullName);
							lstitem[i].SubItems[9].Text = d.Attributes.ToString();
							// Keyed by full path, which is unique within one folder's children, so
							// Add does not meet a duplicate key here.
							hash.Add(d.FullName, lstitem[i]);
							i++;
						}
						listView1.Items.AddRange(lstitem);
					} finally {
						treeView1.EndUpdate();
						Cursor.Current = Cursors.Default;
					}
					Cursor.Current = Cursors.WaitCursor;
					try {
						// Each mask gets its own GetFiles call and its own AddRange. For example,
						// "*.txt;*.log" adds the .txt files and then the .log files.
						string[] masks = this.CustomFilterMask.Split(';');
						foreach (String mask in masks) {
							FileInfo[] files = dir.GetFiles(mask, SearchOption.TopDirectoryOnly);
							int filescount = files.Length;
							// With an owner filter set, this first pass counts the matching files,
							// so the array below is sized exactly and holds no null entries.
							if (this.CustomFilterUser != string.Empty && this.CustomFilterUser != null) {
								filescount = 0;
								foreach (FileInfo file in files) {
									if (Tools.GetFileOwner(file.FullName) == this.CustomFilterUser) filescount++;
								}
							}
							ListViewItem[] lstitem = new ListViewItem[filescount];
							i = 0;
							foreach (FileInfo file in files) {
								string owner = Tools.GetFileOwner(file.FullName);
								if ((this.CustomFilterUser == string.Empty) || (this.CustomFilterUser == null) || (owner == this.CustomFilterUser)) {
									lstitem[i] = new ListViewItem() { Name = file.FullName, Text = file.Name, Group = listView1.Groups["Files"], Tag = new NodeInfo() { Data = file, Name = file.Name, NodeType = NodeTypes.File, Size = file.Length, NumFiles = 1, ObjectType = ContentType.GetContentType(file.Extension) } };
									// Image 0 is a placeholder until the icon worker reports this
									// file's icon.
									lstitem[i].ImageIndex = 0;
									ResetListViewSubItems(lstitem[i], 10);
									lstitem[i].SubItems[1].Text = (file.Length / 1024L).ToString("#,##0 KB");
									lstitem[i].SubItems[2].Text = ContentType.GetContentType(file.Extension);
									lstitem[i].SubItems[5].Text = file.LastWriteTime.ToString();
									lstitem[i].SubItems[6].Text = file.LastAccessTime.ToString();
									lstitem[i].SubItems[7].Text = file.CreationTime.ToString();
									lstitem[i].SubItems[8].Text = owner;
									lstitem[i].SubItems[9].Text = file.Attributes.ToString();
									i++;
								}
							}
							listView1.Items.AddRange(lstitem);
						}
					} finally {
						Cursor.Current = Cursors.Default;
					}
					progressBar1.Value = 0;
					progressBar1.Visible = true;
					label9.Text = "";
					label9.Visible = true;
					// One worker totals subfolder sizes using the same mask and owner filter as
					// the list. The other loads icons for the folder's files. Both report through
					// the handlers attached here.
					MyWorkerThread = new DirectorySizeBackground();
					DirectorySizeArguments dirsizearg = new DirectorySizeArguments() { Directory = dir, FilterMask = this.CustomFilterMask, UserFilter = this.CustomFilterUser };
					MyWorkerThread.WorkerReportsProgress = true;
					MyWorkerThread.WorkerSupportsCancellation = true;
					MyWorkerThread.ProgressChanged += new ProgressChangedEventHandler(DirectorySizeBackgroundProgressChanged);
					MyWorkerThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DirectorySizeBackgroundCompleted);
					MyWorkerThread.RunWorkerAsync(dirsizearg);
					MyIconThread = new IconBackground();
					MyIconThread.WorkerReportsProgress = true;
					MyIconThread.WorkerSupportsCancellation = true;
					MyIconThread.ProgressChanged += new ProgressChangedEventHandler(IconBackgroundProgressChanged);
					MyIconThread.RunWorkerAsync(dir);
				} catch (Exception ex) {
					// Failures from reading the folder, for example from GetDirectories or
					// GetFiles, are shown in a message box and leave the list as filled so far.
					MessageBox.Show(ex.Message);
				}
			}
		}
		#endregion
		#region UpdateStatusBar
		/// <summary>
		/// Picks what to describe in this order: a single focused list selection, then several
		/// focused selections summed into a Mixture node, then the selected tree node. The picture
		/// is taken from MediumImages at the item's ImageIndex, so it relies on that list being in
		/// step with the others.
		/// </summary>
		private void UpdateStatusBar() {
			NodeInfo node = null;
			Image img = null;
			int selections = 0;
			if (listView1.Focused && listView1.SelectedItems.Count == 1) {
				node = ((NodeInfo)(listView1.SelectedItems[0].Tag));
				img = MediumImages.Images[listView1.SelectedItems[0].ImageIndex];
			} else if (listView1.Focused && listView1.SelectedItems.Count > 1) {
				node = new NodeInfo() { NodeType = NodeTypes.Mixture };
				foreach (ListViewItem item in listView1.SelectedItems) {
					// This is set on each pass, so it ends up holding the count shown in label1
					// for a Mixture node.
					selections = listView1.SelectedItems.Count;
					node.Size += ((NodeInfo)(item.Tag)).Size;
					node.NumFiles += ((NodeInfo)(item.Tag)).NumFiles;
					node.NumFolders += ((NodeInfo)(item.Tag)).NumFolders;
					img = MediumImages.Images[listView1.SelectedItems[0].ImageIndex];
				}
			} else if (treeView1.SelectedNode != null) {
				img = MediumImages.Images[treeView1.SelectedNode.ImageIndex];
				node = (NodeInfo)(treeView1.SelectedNode.Tag);
			}
			pictureBox1.Image = img;

			this.label1.Text = "";
			this.label2.Text = "";
			this.label3.Text = "";
			this.label4.Text = "";
			this.label5.Text = "";
			this.label6.Text = "";
			this.label7.Text = "";
			this.label8.Text = "";

			if (node != null) {
				if (node.NodeType == NodeTypes.Computer) {
					ComputerInfo CompInfo = new ComputerInfo();
					this.label1.Text = SystemInformation.ComputerName;
					string workgroup;
					// GetWorkgroup returns the caption and puts the value in its out parameter,
					// which label6 then shows.
					this.label3.Text = Tools.GetWorkgroup(out workgroup) + ":";
					this.label6.Text = workgroup;
					this.label4.Text = "Processor:";
					this.label7.Text = Tools.GetProcessorName();
					this.label5.Text = "Memory:";
					ulong MemInfo = CompInfo.TotalPhysicalMemory;
					// Whole megabytes shown with one decimal and no group separator, e.g.
					// 8,589,934,592 bytes / 1048576 = 8192, shown as "8192.0 MB".
					this.label8.Text = (MemInfo / 1048576UL).ToString("#.0 MB");
				} else if (node.NodeType == NodeTypes.Drive) {
					this.label1.Text = node.Name;
					this.label2.Text = node.ObjectType;
					if (((DriveInfo)node.Data).IsReady) {
						this.label3.Text = "Space Used:";
						this.label4.Text = "Space Free:";
						this.label5.Text = "Total Size:";
						long SpaceUsed = ((DriveInfo)node.Data).TotalSize - ((DriveInfo)node.Data).TotalFreeSpace;
						long SpaceFree = ((DriveInfo)node.Data).TotalFreeSpace;
						long TotalSize = ((DriveInfo)node.Data).TotalSize;
						// Gigabytes and percentages both use integer division. With 300 GB used of
						// 400 GB, label6 shows "300 GB (75%)" and label7 shows "100 GB (25%)".
						this.label6.Text = (SpaceUsed / 1073741824L).ToString("#,##0 GB") + " (" + (SpaceUsed * 100 / TotalSize) + "%)";
						this.label7.Text = (SpaceFree / 1073741824L).ToString("#,##0 GB") + " (" + (SpaceFree * 100 / TotalSize) + "%)";
						this.label8.Text = (TotalSize / 1073741824L).ToString("#,##0 GB");
					}
				} else if (node.NodeType == NodeTypes.Folder || node.NodeType == NodeTypes.Mixture) {
					this.label1.Text = node.Name;
					if (node.NodeType == NodeTypes.Mixture) this.label1.Text = selections + " items selected";
					this.label2.Text = node.ObjectType;
					this.label3.Text = "Size:";
					this.label4.Text = "Files:";
					this.label5.Text = "Folders:";
					// Float division keeps one decimal, e.g. 1,572,864 bytes / 1048576 = 1.5,
					// shown as "1.5 MB".
					this.label6.Text = ((float)node.Size / 1048576f).ToString("#,##0.0 MB");
					this.label7.Text = node.NumFiles.ToString("#,##0");
					this.label8.Text = node.NumFolders.ToString("#,##0");
				} else if (node.NodeType == NodeTypes.File) {
					this.label1.Text = node.Name;
					this.label2.Text = node.ObjectType;
					this.label3.Text = "Size:";
					this.label4.Text = "Date Created:";
					this.label5.Text = "Date Modified:";
					this.label6.Text = ((float)node.Size / 1048576f).ToString("#,##0.0 MB");
					this.label7.Text = ((FileInfo)node.Data).CreationTime.ToString();
					this.label8.Text = ((FileInfo)node.Data).LastWriteTime.ToString();
				}
				// The caption column starts 10 px right of whichever of label1 or label2 is wider.
				// Both sit at the same Left, so the wider one decides. Each value label then
				// starts where its caption ends.
				int intCol2 = label1.Left + label1.Width + 10;
				if (label2.Width > label1.Width) {
					intCol2 = label2.Left + label2.Width + 10;
				}
				label3.Left = intCol2;
				label6.Left = label3.Left + label3.Width;
				label4.Left = intCol2;
				label7.Left = label4.Left + label4.Width;
				label5.Left = intCol2;
				label8.Left = label5.Left + label5.Width;
			}
		}
		#endregion
		#region ResetTreeView
		/// <summary>
		/// Rebuilds the tree from scratch with one Computer root and a node for each drive. Drive
		/// nodes are named like "C:\", which FindNode relies on. The root's Size is the sum of used
		/// space on ready drives, so chart bars for drives are measured against it.
		/// </summary>
		private void ResetTreeView() {
			Cursor.Current = Cursors.WaitCursor;
			try {
				treeView1.Nodes.Clear();
				TreeNode tnRoot = treeView1.Nodes.Add("Computer");
				tnRoot.Name = "computer";
				tnRoot.Tag = new NodeInfo() { Name = "Computer", NodeType = NodeTypes.Computer, Size = 0 };
				tnRoot.ImageIndex = 1;
				tnRoot.SelectedImageIndex = 1;
				DriveInfo[] drives = DriveInfo.GetDrives();
				foreach (DriveInfo drv in drives) {
					TreeNode tmpNode;
					tmpNode = tnRoot.Nodes.Add(drv.Name);
					tmpNode.Name = drv.Name;
					tmpNode.Text = tmpNode.Name;
					tmpNode.Tag = new NodeInfo() { Name = drv.Name, Data = drv, NodeType = NodeTypes.Drive, ObjectType = drv.DriveType.ToString() };
					if (drv.IsReady) {
						((NodeInfo)tmpNode.Tag).Name = drv.Name + " (" + drv.VolumeLabel + ")";
						((NodeInfo)tmpNode.Tag).Size = drv.TotalSize - drv.TotalFreeSpace;
						((NodeInfo)tnRoot.Tag).Size = ((NodeInfo)tnRoot.Tag).Size + drv.TotalSize - drv.TotalFreeSpace;
					}
					tmpNode.Text = ((NodeInfo)tmpNode.Tag).Name;
					tmpNode.ImageIndex = 2;
					tmpNode.SelectedImageIndex = 2;
				}
				tnRoot.Expand();
				tnRoot.EnsureVisible();
				// Selecting the root raises AfterSelect, which fills the list with the drives.
				this.treeView1.SelectedNode = tnRoot;
			} finally {
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion
		#region TreeView1AfterSelect
		private void TreeView1AfterSelect(object sender, TreeViewEventArgs e) {
			DirectoryInfo dir = GetSelectedFolder();
			// The path box and watcher path only change for a folder or ready drive. Selecting
			// Computer leaves both as they were.
			if (dir != null) this.textBox1.Text = dir.FullName;
			DoPopulateFolder();
			UpdateStatusBar();
			this.splitContainer2.Panel2.Invalidate();
			try {
				// Setting Path can throw for a path the watcher cannot accept. The exception is
				// swallowed, so the watcher keeps its previous path.
				if (dir != null) this.fileSystemWatcher1.Path = dir.FullName;
			} catch { }
		}
		#endregion
		#region TreeView1Enter
		private void TreeView1Enter(object sender, EventArgs e) {
			UpdateStatusBar();
		}
		#endregion
		#region TreeView1MouseDown
		private void TreeView1MouseDown(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Right) DoContextMenu(sender, e);
		}
		#endregion
		#region DoContextMenu
		private void DoContextMenu(object sender, MouseEventArgs e) {
			ShellContextMenu ctxMnu = new ShellContextMenu();
			object[] objects = null;
			// For a right-click on the list, every selected item's Data object is passed.
			// Otherwise the selected tree node's Data is used. The menu opens at the click point
			// converted to screen coordinates of the sender control.
			if (sender is ListView && listView1.SelectedItems.Count > 0) {
				objects = new object[listView1.SelectedItems.Count];
				for (int i = 0; i < listView1.SelectedItems.Count; i++)
					objects[i] = ((NodeInfo)listView1.SelectedItems[i].Tag).Data;
			} else {
				objects = new object[1];
				objects[0] = ((NodeInfo)treeView1.SelectedNode.Tag).Data;
			}
			if (objects != null) ctxMnu.ShowContextMenu(objects, ((Control)sender).PointToScreen(new Point(e.X, e.Y)));
		}
		#endregion
		#region BackButtonClick
		private void BackButtonClick(object sender, EventArgs e) {
			// Selecting the parent raises AfterSelect, which repopulates the parent and rebuilds
			// its child nodes.
			if (treeView1.SelectedNode != null && treeView1.SelectedNode.Parent != null) 
				treeView1.SelectedNode = treeView1.SelectedNode.Parent;
		}
		#endregion
		#region RefreshButtonClick
		private void RefreshButtonClick(object sender, EventArgs e) {
			DirectoryInfo dir = GetSelectedFolder();
			// With no folder selected (Computer or a drive that is not ready), the whole tree is
			// rebuilt, which also rereads the drive list.
			if (dir == null) {
				ResetTreeView();
				return;
			}
			DoPopulateFolder();
		}
		#endregion
		#region WatcherButtonClick
		private void WatcherButtonClick(object sender, EventArgs e) {
			// The watcher only raises events while the button is checked. Its events run on the
			// form's thread because the designer sets SynchronizingObject to this form.
			this.fileSystemWatcher1.EnableRaisingEvents = this.WatcherButton.Checked;
		}
		#endregion
		#region ResetMenuItems
		/// <summary>
		/// This method resets all ToolStripMenuItems to unchecked to make sure none of them are checked when the
		/// selected one is checked.
		/// </summary>
		/// <param name="sender">ToolStripMenuItem Caller</param>
		private void ResetMenuItems(object sender) {
			if (sender is ToolStripMenuItem) {
				// Unchecks every sibling so only one view or filter item stays checked. The
				// recursion then does the same for the parent menu item. An item that checks
				// itself on click, such as Charts, keeps its own state.
				foreach (object it in ((ToolStripMenuItem)sender).Owner.Items) {
					if (it is ToolStripMenuItem && !((ToolStripMenuItem)it).CheckOnClick) ((ToolStripMenuItem)it).Checked = false;
				}
				((ToolStripMenuItem)sender).Checked = true;
				if (((ToolStripMenuItem)sender).OwnerItem is ToolStripMenuItem) 
					ResetMenuItems(((ToolStripMenuItem)sender).OwnerItem);	//recurse up the tree
			} else if (sender is ToolStripTextBox) {
				// Typing a custom mask unchecks every menu item in the filter strip, so none shows
				// as active while the typed mask is in use.
				foreach (object item in ((ToolStripTextBox)sender).Owner.Items) {
					if (item is ToolStripMenuItem) ((ToolStripMenuItem)item).Checked = false;
				}
			}
		}
		#endregion
		#region mnuFavouriteClick
		private void mnuFavouriteClick(object sender, EventArgs e) {
			// A favourite item carries its folder path in ToolTipText. GotoFolder checks that the
			// path exists and walks the tree down to it.
			GotoFolder(((ToolStripItem)sender).ToolTipText);
		}
		#endregion
		#region AddToolStripMenuItemClick
		private void AddToolStripMenuItemClick(object sender, EventArgs e) {
			DirectoryInfo dir = this.GetSelectedFolder();
			if (dir != null) favourites.Add(dir.FullName);
		}
		#endregion
		#region FavouritesButtonDropDownOpening
		private void FavouritesButtonDropDownOpening(object sender, EventArgs e) {
			// The strip is rebuilt every time it opens, so a favourite added since the last
			// opening appears.
			favourites.InitMenu(FavouriteButtonMenuStrip, mnuFavouriteClick);
		}
		#endregion
		#region LargeIconToolStripMenuItem1Click
		void LargeIconToolStripMenuItem1Click(object sender, EventArgs e) {
			ResetMenuItems(sender as ToolStripMenuItem);
			this.listView1.LargeImageList = this.LargeImages;
			this.listView1.View = View.LargeIcon;
		}
		#endregion
		#region MediumIconToolStripMenuItemClick
		void MediumIconToolStripMenuItemClick(object sender, EventArgs e) {
			ResetMenuItems(sender as ToolStripMenuItem);
			// Medium icons use LargeIcon view with the 40 px list put in as LargeImageList. Large
			// Icons puts the 75 px list back, so switching between the two works.
			this.listView1.LargeImageList = this.MediumImages;
			this.listView1.View = View.LargeIcon;
		}
		#endregion
		#region SmallIconToolStripMenuItem1Click
		void SmallIconToolStripMenuItem1Click(object sender, EventArgs e) {
			ResetMenuItems(sender as ToolStripMenuItem);
			this.listView1.View = View.SmallIcon;
		}
		#endregion
		#region TileToolStripMenuItemClick
		void TileToolStripMenuItemClick(object sender, EventArgs e) {
			ResetMenuItems(sender as ToolStripMenuItem);
			this.listView1.View = View.Tile;
		}
		#endregion
		#region ListToolStripMenuItem2Click
		void ListToolStripMenuItem2Click(object sender, EventArgs e) {
			ResetMenuItems(sender as ToolStripMenuItem);
			this.listView1.View = View.List;
		}
		#endregion
		#region DetailsToolStripMenuItem2Click
		void DetailsToolStripMenuItem2Click(object sender, EventArgs e) {
			ResetMenuItems(sender as ToolStripMenuItem);
			this.listView1.View = View.Details;
		}
		#endregion
		#region ChartsToolStripMenuItemClick
		void ChartsToolStripMenuItemClick(object sender, EventArgs e) {
			// CheckOnClick has already toggled the item before this runs. Checked leaves 140 px
			// for the chart. Unchecked pushes the splitter to the bottom, which Panel2MinSize of 0
			// allows.
			if (this.mnuCharts.Checked) {
				this.splitContainer2.SplitterDistance = this.splitContainer2.Height - 140;
			} else {
				this.splitContainer2.SplitterDistance = this.splitContainer2.Height;
			}
		}
		#endregion
		#region FileSystemWatcher1Changed
		void FileSystemWatcher1Changed(object sender, FileSystemEventArgs e) {
			// Any change anywhere under the selected folder triggers a full repopulate, because
			// subdirectories are watched too. Each event restarts both background workers.
			if (e.ChangeType == WatcherChangeTypes.Created || e.ChangeType == WatcherChangeTypes.Deleted || e.ChangeType == WatcherChangeTypes.Changed) {
				DirectoryInfo dir = GetSelectedFolder();
				if (dir != null) {
					if (e.FullPath.StartsWith(dir.FullName)) {
						DoPopulateFolder();
					}
				}
			}
		}
		#endregion
		#region FileSystemWatcher1Renamed
		void FileSystemWatcher1Renamed(object sender, RenamedEventArgs e) {
			DirectoryInfo dir = GetSelectedFolder();
			if (dir != null) {
				if (e.FullPath.StartsWith(dir.FullName)) {
					DoPopulateFolder();
				}
			}
		}
		#endregion
		#region ListView1MouseEnter
		void ListView1MouseEnter(object sender, EventArgs e) {
			UpdateStatusBar();
		}
		#endregion
		#region ResetListViewSubItems
		/// <summary>
		/// Pads the item with empty sub-items until it has SubItemCount of them, counting the
		/// item's own text as the first one. Existing sub-items are kept. Turning off
		/// UseItemStyleForSubItems lets each padded cell keep label2's grey ForeColor.
		/// </summary>
		void ResetListViewSubItems(ListViewItem item, int SubItemCount) {
			item.UseItemStyleForSubItems = false;
			while (item.SubItems.Count < SubItemCount) {
				ListViewItem.ListViewSubItem itm = item.SubItems.Add("");
				itm.ForeColor = this.label2.ForeColor;
			}
		}
		#endregion
		#region ListView1MouseDoubleClick
		void ListView1MouseDoubleClick(object sender, MouseEventArgs e) {
			if ((listView1.SelectedItems.Count == 1) && (treeView1.SelectedNode != null)) {
				// Matches the list item to a child tree node by NodeInfo name. Files have no tree
				// node, so double-clicking a file changes nothing. A folder or drive match is
				// selected, which raises AfterSelect.
				foreach (TreeNode node in treeView1.SelectedNode.Nodes) {
					if ((node.Tag as NodeInfo).Name == (listView1.SelectedItems[0].Tag as NodeInfo).Name) {
						treeView1.SelectedNode = node;
						node.EnsureVisible();
						break;
					}
				}
			}
		}
		#endregion
		#region ListView1SelectedIndexChanged
		void ListView1SelectedIndexChanged(object sender, EventArgs e) {
			UpdateStatusBar();
		}
		#endregion
		#region ListView1MouseDown
		void ListView1MouseDown(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Right) DoContextMenu(sender, e);
		}
		#endregion
		#region ListView1ColumnClick
		/// <summary>
		/// This method handles clicking on the column headers to sort columns.
		/// </summary>
		private void ListView1ColumnClick(object sender, ColumnClickEventArgs e) {
			// Determine if the clicked column is already the column that is being sorted.
			if (e.Column == this.lvwColumnSorter.SortColumn) {
				// Reverse the current sort direction for this column.
				this.lvwColumnSorter.Order = (this.lvwColumnSorter.Order == SortOrder.Ascending?SortOrder.Descending:SortOrder.Ascending);
			} else { // Set the column number that is to be sorted; default to ascending.
				// A new column always starts ascending. Clicking the same column again only flips
				// the direction.
				this.lvwColumnSorter.SortColumn = e.Column;
				this.lvwColumnSorter.Order = SortOrder.Ascending;
			}
			// Set the appropriate sort type: text (name, type, owner), float (size), integer (files, folders) or date (modified, accessed, created).
			switch (e.Column) {
				// The cases follow the ten-column folder layout from InitialiseListView. Column 9
				// (Attributes) has no case, so it keeps the sort type from the previous click.
				case 0:
					this.lvwColumnSorter.SortType = ListViewColumnSorter.SortTypes.Text;
					break;
				case 1:
					this.lvwColumnSorter.SortType = ListViewColumnSorter.SortTypes.Float;
					break;
				case 2:
					this.lvwColumnSorter.SortType = ListViewColumnSorter.SortTypes.Text;
					break;
				case 3: case 4:
					this.lvwColumnSorter.SortType = ListViewColumnSorter.SortTypes.Integer;
					break;
				case 5: case 6: case 7:
					this.lvwColumnSorter.SortType = ListViewColumnSorter.SortTypes.Date;
					break;
				case 8:
					this.lvwColumnSorter.SortType = ListViewColumnSorter.SortTypes.Text;
					break;
			}
			// Perform the sort with these new sort options.
			this.listView1.Sort();
		}
		#endregion
		#region CsvReportToolStripMenuItemClick
		void CsvReportToolStripMenuItemClick(object sender, EventArgs e) {
			Reports.CsvReport(this.listView1);
		}
		#endregion
		#region TextReportToolStripMenuItemClick
		void TextReportToolStripMenuItemClick(object sender, EventArgs e) {
			Reports.TextReport(treeView1.SelectedNode, this.listView1);
		}
		#endregion
		#region XMLReportToolStripMenuItemClick
		void XMLReportToolStripMenuItemClick(object sender, EventArgs e) {
			Reports.XmlReport(treeView1.SelectedNode, this.listView1);
		}
		#endregion
		#region HTMLReportToolStripMenuItemClick
		void HTMLReportToolStripMenuItemClick(object sender, EventArgs e) {
			Reports.HtmlReport(treeView1.SelectedNode, this.listView1);
		}
		#endregion
		#region mnuUserClick
		void mnuUserClick(object sender, EventArgs e) {
			this.ResetMenuItems(sender);
			// A user item carries the owner name in ToolTipText. The repopulate that follows
			// applies it to the file list and to the size worker.
			this.CustomFilterUser = ((ToolStripMenuItem)sender).ToolTipText;
			this.FilterUserButton.Text = ((ToolStripMenuItem)sender).Text;
			this.DoPopulateFolder();
		}
		#endregion
		#region mnuFilterClick
		void mnuFilterClick(object sender, EventArgs e) {
			this.ResetMenuItems(sender);
			// The mask comes from the item's ToolTipText, e.g. "*.*" for the All item. The button
			// text shows the chosen item's name.
			this.CustomFilterMask = ((ToolStripMenuItem)sender).ToolTipText;
			this.FilterButton.Text = ((ToolStripMenuItem)sender).Text;
			this.DoPopulateFolder();
		}
		#endregion
		#region ToolStripTextBox1KeyUp
		void ToolStripTextBox1KeyUp(object sender, KeyEventArgs e) {
			// KeyUp, not KeyPress: under Mono, Enter closes the drop-down and raises no KeyPress.
			if (e.KeyCode == Keys.Enter) {
				this.ResetMenuItems(sender);
				this.CustomFilterMask = mnuFilterCustom.Text;
				// An empty mask falls back to "*.*", and the box is updated so it shows the mask
				// actually used.
				if (this.CustomFilterMask == "") {
					this.CustomFilterMask = "*.*";
					this.mnuFilterCustom.Text = this.CustomFilterMask;
				}
				this.DoPopulateFolder();
				this.FilterButtonMenuStrip.Close();
			}
		}
		#endregion
		#region AboutToolStripMenuItemClick
		void AboutToolStripMenuItemClick(object sender, EventArgs e) {
			AboutForm frmAbout = new AboutForm();
			frmAbout.ShowDialog();
		}
		#endregion
		#region ReadMeToolStripMenuItemClick
		void ReadMeToolStripMenuItemClick(object sender, EventArgs e) {
			// Opens readme.txt from the folder that holds the executable.
			Reports.ShellExecute(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "readme.txt"));
		}
		#endregion
		#region TextBox1KeyPress
		void TextBox1KeyPress(object sender, KeyPressEventArgs e) {
			// Enter in the path box arrives as '\r'. GotoFolder rejects paths that do not exist.
			if (e.KeyChar == '\r') GotoFolder(this.textBox1.Text);
		}
		#endregion
		#region Panel2Paint
		void Panel2Paint(object sender, PaintEventArgs e) {
			try {
				// Keyed by display name, so entries with the same name keep only the last one. The
				// query then orders entries by Size, largest first.
				Dictionary<String, NodeInfo> dict = new Dictionary<String, NodeInfo>();
				//	sort the nodes by Size
				int i;
				for (i = 0; i < this.listView1.Items.Count; i++) {
					dict[(this.listView1.Items[i].Tag as NodeInfo).Name] = this.listView1.Items[i].Tag as NodeInfo;
				}
				var entries = from entry in dict orderby entry.Value.Size descending select entry;

				Panel panel = this.splitContainer2.Panel2;
				Graphics graph = e.Graphics;
				using (Font title = new Font("Tahoma", 8)) {
					graph.DrawString("Top objects in " + (treeView1.SelectedNode.Tag as NodeInfo).Name, 
							 title, Brushes.Black, 2, 4);
				}
				int rowHeight = 20;
				int offset = 30;
				// Bars are scaled against the selected node's size, and this rises if an entry is
				// larger, so no bar runs past the usable width.
				long max = (treeView1.SelectedNode.Tag as NodeInfo).Size;
				i = 0;	//item number
				int j = 0;	//max colour number
				foreach (var kv in entries) {
					if (kv.Value.Size == 0) break; 
					max = Math.Max(max, kv.Value.Size);
					// Bars get the panel width minus 210 px, starting at x = 200. With a 546 px
					// panel that leaves 336 px, so 250 MB out of 1000 MB draws 84 px.
					int size = (int)(kv.Value.Size * (panel.Width - 210) / max);
					// Since entries come largest first, a zero size or a bar under 4 px means
					// every later bar would be as small, so drawing stops.
					if (size < 4) break;
					if (kv.Value.NodeType == NodeTypes.Drive) {
						Image img = this.SmallImages.Images[2];
						graph.DrawImage(img, 2, offset + 4 + i * rowHeight, rowHeight - 4, rowHeight - 4) ;
					} else if (kv.Value.NodeType == NodeTypes.Folder) {
						Image img = this.SmallImages.Images[3];
						graph.DrawImage(img, 2, offset + 4 + i * rowHeight, rowHeight - 4, rowHeight - 4);
					} else if (this.SmallImages.Images.ContainsKey((kv.Value.Data as FileInfo).FullName)) {
						Image img = this.SmallImages.Images[(kv.Value.Data as FileInfo).FullName];
						graph.DrawImage(img, 2, offset + 4 + i * rowHeight, rowHeight - 4, rowHeight - 4);
					} else if (this.SmallImages.Images.ContainsKey(Path.GetExtension((kv.Value.Data as FileInfo).FullName))) {
						Image img = this.SmallImages.Images[Path.GetExtension((kv.Value.Data as FileInfo).FullName)];
						graph.DrawImage(img, 2, offset + 4 + i * rowHeight, rowHeight - 4, rowHeight - 4);
					} else {
						Image img = this.SmallImages.Images[0];
						graph.DrawImage(img, 2, offset + 4 + i * rowHeight, rowHeight - 4, rowHeight - 4);
					}
					String sName = kv.Key;
					Font font = new Font("Tahoma", 8);
					//to fit width of item name
					while (graph.MeasureString(sName, font).Width > 175) sName = sName.Remove(sName.Length - 1, 1);	//truncate end of name
					graph.DrawString(sName, font, Brushes.Black, 2 + rowHeight, offset + 4 + i * rowHeight);				
					
					Rectangle rect = new Rectangle(200, offset + i * rowHeight + 4, size, rowHeight - 5);
					using (LinearGradientBrush brush = new LinearGradientBrush(rect, Types.colours[j], Color.LightGray, 90f)) {
						graph.FillRectangle(brush, rect);
					}
					graph.DrawRectangle(Pens.Gray, rect);
					// Shown in whole megabytes and as a whole percentage of max, e.g. 250 MB of
					// 1000 MB shows "250MB (25%)".
					graph.DrawString((kv.Value.Size / 1048576L).ToString() + "MB (" + (kv.Value.Size * 100 / max) + "%)", 
						             font, Brushes.Black, 200 + 6, offset + 4 + i * rowHeight);
					font.Dispose();
					i++;
					j++;
					// Colours cycle, so the entry after the last colour starts again at the first.
					if (j > Types.colours.GetUpperBound(0)) j = 0;
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}
		#endregion
		#region ListView1DrawSubItem
		private void ListView1DrawSubItem(object sender, DrawListViewSubItemEventArgs e) {
			// Only the Size cell gets a bar, scaled against the selected node's size. A selection
			// whose size is still zero, such as a folder not yet totalled, draws text only.
			if (e.ColumnIndex == 1) {
				long max = (treeView1.SelectedNode.Tag as NodeInfo).Size;
				if (max > 0) {
					long val = (e.Item.Tag as NodeInfo).Size;
					Graphics graph = e.Graphics;
					int width = e.SubItem.Bounds.Width;
					int left = e.SubItem.Bounds.X;
					int top = e.SubItem.Bounds.Y;
					// For example, a 100 px cell with an item of 500 bytes in a folder of 2000
					// bytes gives a 25 px bar. Integer division rounds it down.
					int size = (int)(val * width / max);
					// The bar is skipped for a zero width, which would make the gradient brush
					// throw. A bar-less cell still draws its text.
					if (size == 0) {
						e.DrawText();
						return;
					}
					int height = e.SubItem.Bounds.Height;
					// The colour follows the row index modulo the colour count, so neighbouring
					// rows get different colours.
					int j = e.ItemIndex % Types.colours.Length;
					try {
						using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(left, top, size, height), Types.colours[j], Color.LightGray, 90f, false)) {
							graph.FillRectangle(brush, left, top, size, height);
						}
					} catch (Exception ex) {
						MessageBox.Show(ex.Message);
					}
				}
			}
			// Text is drawn after the bar so it sits on top of it.
			e.DrawText();
		}
		#endregion
		#region ChartCloseButtonClick
		private void ChartCloseButtonClick(object sender, EventArgs e) {
			this.splitContainer2.SplitterDistance = this.splitContainer2.Height;
			// Unchecking the menu item keeps it in step with the collapsed panel, so the next
			// click on Charts opens the chart again.
			this.mnuCharts.Checked = false;
		}
		#endregion
		#endregion		
	}
}
