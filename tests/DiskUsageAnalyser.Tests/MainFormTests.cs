/*
 * Drives the whole main window through FormDriver, one user scenario per test, covering start-up,
 * navigation, background size scans, sorting, views, charts, filters, favourites, the folder
 * watcher, help menus, the status bar and the right-click menu. Tests call the form's event
 * handlers by name or click its menu items, then wait for the background workers or pump messages
 * before reading rows, tree nodes and the numbered status labels. Most tests build their files in
 * a TestFolder that is removed when the test ends.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Unix;
using Xunit;

namespace DiskUsageAnalyser.Tests {
	/// <summary>
	/// What the program does, each through MainForm as the program joins it.
	/// </summary>
	public class MainFormTests {
		#region Start
		[Fact]
		public void StartShowsComputerDrivesAndMachine() {
			// The window is read straight after it is built, so the Computer view and machine
			// labels must be filled without waiting on a worker.
			using (FormDriver driver = new FormDriver()) {
				DriveInfo[] drives = DriveInfo.GetDrives();
				Assert.Equal("Computer", driver.Tree.SelectedNode.Text);
				Assert.Equal(drives.Length, driver.Tree.Nodes[0].Nodes.Count);
				Assert.Equal(drives.Length, driver.List.Items.Count);
				// Only a ready drive has a format to compare; First throws if no drive is ready,
				// which fails the test.
				DriveInfo drive = drives.First(d => d.IsReady);
				// Rows are looked up by key, and a drive's row is keyed by the drive name.
				ListViewItem row = driver.List.Items[drive.Name];
				Assert.Equal(drive.DriveType.ToString(), row.SubItems[1].Text);
				// Column 4 holds a percentage and column 5 the file system format.
				Assert.EndsWith("%", row.SubItems[4].Text);
				Assert.Equal(drive.DriveFormat, row.SubItems[5].Text);
				Assert.Equal(SystemInformation.ComputerName, driver.Label(1));
				Assert.Contains(driver.Label(3), new[] { "Workgroup:", "Domain:" });
				Assert.NotEqual("", driver.Label(6));
				Assert.NotEqual("", driver.Label(7));
				Assert.EndsWith(" MB", driver.Label(8));
				Assert.Empty(driver.Dialogs);
			}
		}
		#endregion
		#region Browse
		[Fact]
		public void BrowseListsFolderAndFillsInSizesAndIcons() {
			using (TestFolder folder = new TestFolder())
			using (FormDriver driver = new FormDriver()) {
				folder.File("a/one.bin", 3000);
				folder.File("a/deep/two.bin", 5120);
				folder.File("b/three.bin", 1024);
				folder.Folder("c");
				string top = folder.File("top.txt", 100);
				// Calling GotoFolder without waiting lets the test see the progress bar while the
				// scan is still running.
				driver.Call("GotoFolder", folder.Root);
				Assert.True(driver.Get<ProgressBar>("progressBar1").Visible);
				driver.WaitForWorkers();
				Assert.False(driver.Get<ProgressBar>("progressBar1").Visible);
				// Folder a holds one.bin (3000 bytes) and deep/two.bin (5120), 8120 bytes in all,
				// which shows as 7 KB rather than 8; the next cells are its type, 2 files and 1
				// subfolder.
				Assert.Equal(new[] { "7 KB", "Folder", "2", "1" }, driver.Row("a").SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(4).Select(s => s.Text));
				// The 1024 bytes of three.bin give exactly 1 KB.
				Assert.Equal("1 KB", driver.Row("b").SubItems[1].Text);
				// An empty folder shows a file count of 0 rather than a blank cell.
				Assert.Equal("0", driver.Row("c").SubItems[3].Text);
				ListViewItem file = driver.Row("top.txt");
				Assert.Equal("TXT File", file.SubItems[2].Text);
				Assert.Equal(Tools.GetFileOwner(top), file.SubItems[8].Text);
				Assert.True(file.ImageIndex > 4);
				// Tree nodes are keyed by full path, and the node's NodeInfo keeps the exact byte
				// total, 3000 + 5120 = 8120.
				TreeNode node = driver.Tree.SelectedNode.Nodes[Path.Combine(folder.Root, "a")];
				Assert.Equal(8120, ((NodeInfo)node.Tag).Size);
				// Both status totals come to 4 for the whole tree: folders a, a/deep, b and c, and
				// files one.bin, two.bin, three.bin and top.txt.
				Assert.Equal("4", driver.Label(7));
				Assert.Equal("4", driver.Label(8));
				Assert.Empty(driver.Dialogs);
			}
		}

		[Fact]
		public void AnotherFolderChosenMidScanShowsOnlyItsOwnFigures() {
			using (TestFolder first = new TestFolder())
			using (TestFolder second = new TestFolder())
			using (FormDriver driver = new FormDriver()) {
				// The first folder gets 40 subfolders holding 2000 files in all, so the second
				// folder can be chosen before that scan finishes.
				for (int i = 0; i < 2000; i++) first.File("sub" + (i % 40) + "/" + i + "/file.bin", 10);
				second.File("sub0/only.bin", 2048);
				driver.Call("GotoFolder", first.Root);
				driver.Browse(second.Root);
				// Only the second folder's single subfolder is listed, and its figures (2048 bytes
				// as 2 KB, 1 file, 0 folders) and the totals of 1 and 1 carry none of the first
				// scan's counts.
				Assert.Equal(new[] { "sub0" }, driver.RowNames());
				Assert.Equal(new[] { "2 KB", "Folder", "1", "0" }, driver.Row("sub0").SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(4).Select(s => s.Text));
				Assert.Equal(new[] { "1", "1" }, new[] { 7, 8 }.Select(driver.Label));
			}
		}
		#endregion
		#region GoToTypedPath
		[Fact]
		public void TypedPathGoesThereOrSaysItDoesNotExist() {
			using (TestFolder folder = new TestFolder())
			using (FormDriver driver = new FormDriver()) {
				folder.File("a/one.bin", 10);
				TextBox box = driver.Get<TextBox>("textBox1");
				box.Text = folder.Root;
				// A carriage return stands for pressing Enter in the path box.
				driver.Call("TextBox1KeyPress", box, new KeyPressEventArgs('\r'));
				driver.WaitForWorkers();
				Assert.Equal(folder.Root, ((DirectoryInfo)((NodeInfo)driver.Tree.SelectedNode.Tag).Data).FullName);
				Assert.Equal(new[] { "a" }, driver.RowNames());
				box.Text = Path.Combine(folder.Root, "missing");
				driver.Call("TextBox1KeyPress", box, new KeyPressEventArgs('\r'));
				// A missing path shows this error and leaves the tree on the folder that was
				// already selected.
				Assert.Equal(new[] { "Path Error: Path does not exist" }, driver.Dialogs);
				Assert.Equal(folder.Root, ((DirectoryInfo)((NodeInfo)driver.Tree.SelectedNode.Tag).Data).FullName);
			}
		}
		#endregion
		#region BackAndRefresh
		[Fact]
		public void BackGoesToParentAndRefreshReloads() {
			using (TestFolder folder = new TestFolder())
			using (FormDriver driver = new FormDriver()) {
				string inner = folder.Folder("a");
				driver.Browse(inner);
				// Back is expected to select the parent's node, which is keyed by the parent's
				// full path.
				driver.Call("BackButtonClick", null, EventArgs.Empty);
				driver.WaitForWorkers();
				Assert.Equal(folder.Root, driver.Tree.SelectedNode.Name);
				// The file is made after browsing, so it can only appear through the refresh.
				folder.File("new.txt", 10);
				driver.Call("RefreshButtonClick", null, EventArgs.Empty);
				driver.WaitForWorkers();
				Assert.Contains("new.txt", driver.RowNames());
				// Refreshing with the root Computer node selected rebuilds the drive list instead
				// of a folder listing.
				driver.Tree.SelectedNode = driver.Tree.Nodes[0];
				driver.Call("RefreshButtonClick", null, EventArgs.Empty);
				Assert.Equal("Computer", driver.Tree.SelectedNode.Text);
				Assert.Equal(DriveInfo.GetDrives().Length, driver.List.Items.Count);
			}
		}
		#endregion
		#region DoubleClick
		[Fact]
		public void DoubleClickOnFolderOpensIt() {
			using (TestFolder folder = new TestFolder())
			using (FormDriver driver = new FormDriver()) {
				folder.File("a/inside.txt", 10);
				driver.Browse(folder.Root);
				// The row is selected before the handler runs, and the tree is expected to follow
				// to that folder's node.
				driver.Row("a").Selected = true;
				driver.Call("ListView1MouseDoubleClick", driver.List, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
				driver.WaitForWorkers();
				Assert.Equal(Path.Combine(folder.Root, "a"), driver.Tree.SelectedNode.Name);
				Assert.Equal(new[] { "inside.txt" }, driver.RowNames());
			}
		}
		#endregion
		#region Sort
		[Fact]
		public void ColumnClickSortsByColumnKindAndReverses() {
			using (TestFolder folder = new TestFolder())
			using (FormDriver driver = new FormDriver()) {
				// Sizes and dates are chosen so each column gives a different order: by size C (5
				// KB), a (900 KB), b (1200 KB); by modified time, oldest first, C, b, a.
				File.SetLastWriteTime(folder.File("b.bin", 1200 * 1024), new DateTime(2020, 1, 1));
				File.SetLastWriteTime(folder.File("a.bin", 900 * 1024), new DateTime(2021, 1, 1));
				File.SetLastWriteTime(folder.File("C.bin", 5 * 1024), new DateTime(2019, 12, 1));
				driver.Browse(folder.Root);
				driver.Call("ListView1ColumnClick", driver.List, new ColumnClickEventArgs(1));
				Assert.Equal(new[] { "C.bin", "a.bin", "b.bin" }, driver.RowNames());
				// A second click on the same column reverses the order.
				driver.Call("ListView1ColumnClick", driver.List, new ColumnClickEventArgs(1));
				Assert.Equal(new[] { "b.bin", "a.bin", "C.bin" }, driver.RowNames());
				driver.Call("ListView1ColumnClick", driver.List, new ColumnClickEventArgs(5));
				Assert.Equal(new[] { "C.bin", "b.bin", "a.bin" }, driver.RowNames());
				// Name sorting ignores case, so C.bin comes after b.bin; an ordinal sort would put
				// it first.
				driver.Call("ListView1ColumnClick", driver.List, new ColumnClickEventArgs(0));
				Assert.Equal(new[] { "a.bin", "b.bin", "C.bin" }, driver.RowNames());
			}
		}
		#endregion
		#region Views
		[Fact]
		public void ViewMenuSetsOneStyleAndChartsShowAndHide() {
			using (FormDriver driver = new FormDriver()) {
				// Medium icons has no View of its own: it uses LargeIcon with the MediumImages
				// list, checked after the second click.
				string[] items = { "mnuLargeIcons", "mnuMediumIcons", "mnuSmallIcons", "mnuTile", "mnuList", "mnuDetails" };
				View[] views = { View.LargeIcon, View.LargeIcon, View.SmallIcon, View.Tile, View.List, View.Details };
				for (int i = 0; i < items.Length; i++) {
					driver.Get<ToolStripMenuItem>(items[i]).PerformClick();
					Assert.Equal(views[i], driver.List.View);
					// After each click exactly one of the six items is checked.
					Assert.Equal(new[] { items[i] }, items.Where(name => driver.Get<ToolStripMenuItem>(name).Checked));
					if (i == 1) Assert.Same(driver.Get<ImageList>("MediumImages"), driver.List.LargeImageList);
				}
				SplitContainer split = driver.Get<SplitContainer>("splitContainer2");
				ToolStripMenuItem charts = driver.Get<ToolStripMenuItem>("mnuCharts");
				// Charts start shown; hiding collapses the lower panel to under 10 pixels and
				// showing restores it to over 100.
				Assert.True(charts.Checked);
				charts.PerformClick();
				Assert.True(split.Panel2.Height < 10);
				charts.PerformClick();
				Assert.True(split.Panel2.Height > 100);
				// The close button on the chart panel hides it as well and unchecks the menu item.
				driver.Call("ChartCloseButtonClick", null, EventArgs.Empty);
				Assert.True(split.Panel2.Height < 10);
				Assert.False(charts.Checked);
				Assert.Empty(driver.Dialogs);
			}
		}
		#endregion
		#region ChartAndBars
		[Fact]
		public void ChartDrawsBarsAndSizeColumnDrawsEverySize() {
			using (TestFolder folder = new TestFolder())
			using (FormDriver driver = new FormDriver()) {
				// Folder big holds 3 MB and mid.bin 2 MB, while tiny.txt has only 10 bytes.
				folder.File("big/one.bin", 3 * 1048576);
				folder.File("mid.bin", 2 * 1048576);
				folder.File("tiny.txt", 10);
				driver.Browse(folder.Root);
				Panel panel = driver.Get<SplitContainer>("splitContainer2").Panel2;
				using (Bitmap chart = new Bitmap(panel.Width, 200))
				using (Graphics graphics = Graphics.FromImage(chart)) {
					// The paint handler draws into an off-screen bitmap so pixels can be read
					// back; a new bitmap starts transparent, so any pixel with alpha above 0 was
					// drawn.
					driver.Call("Panel2Paint", panel, new PaintEventArgs(graphics, panel.ClientRectangle));
					// Bars start at x 200 in rows 20 pixels apart from y 34: two big items, no tiny one.
					Assert.Equal(new[] { true, true, false }, new[] { 0, 1, 2 }.Select(row => chart.GetPixel(203, 40 + row * 20).A != 0));
				}
				// The size cell of the 10-byte file is drawn into its own bitmap; one drawn pixel
				// anywhere in the cell shows that even a tiny size gets drawn.
				Rectangle cell = driver.Row("tiny.txt").SubItems[1].Bounds;
				using (Bitmap list = new Bitmap(cell.Right + 1, cell.Bottom + 1))
				using (Graphics graphics = Graphics.FromImage(list)) {
					ListViewItem row = driver.Row("tiny.txt");
					driver.Call("ListView1DrawSubItem", driver.List, new DrawListViewSubItemEventArgs(graphics, cell, row, row.SubItems[1], row.Index, 1, driver.List.Columns[1], 0));
					Assert.Contains(Enumerable.Range(cell.Left, cell.Width), x => Enumerable.Range(cell.Top, cell.Height).Any(y => list.GetPixel(x, y).A != 0));
				}
				Assert.Empty(driver.Dialogs);
			}
		}
		#endregion
		#region FileFilter
		[Fact]
		public void FileFiltersListAndCountOnlyMatchingFiles() {
			using (TestFolder folder = new TestFolder())
			using (FormDriver driver = new FormDriver()) {
				folder.File("pic.png", 10);
				folder.File("doc.txt", 10);
				folder.File("run.log", 10);
				folder.File("a/inner.png", 10);
				folder.File("a/inner.txt", 10);
				driver.Browse(folder.Root);
				// Choosing Images filters both the listing and the per-folder counts: folder a
				// stays, counting only inner.png.
				driver.Get<ContextMenuStrip>("FilterButtonMenuStrip").Items.Cast<ToolStripItem>().Single(item => item.Text == "Images").PerformClick();
				driver.WaitForWorkers();
				Assert.Equal(new[] { "a", "pic.png" }, driver.RowNames());
				Assert.Equal("1", driver.Row("a").SubItems[3].Text);
				// The filter button's caption follows the chosen filter.
				Assert.Equal("Images", driver.Get<ToolStripDropDownButton>("FilterButton").Text);
				ToolStripTextBox box = driver.Get<ToolStripTextBox>("mnuFilterCustom");
				// A custom filter takes several patterns separated by semicolons, applied when
				// Enter is released.
				box.Text = "*.txt;*.log";
				driver.Call("ToolStripTextBox1KeyUp", box, new KeyEventArgs(Keys.Enter));
				driver.WaitForWorkers();
				Assert.Equal(new[] { "a", "doc.txt", "run.log" }, driver.RowNames());
				// An empty custom filter is reset to *.*, bringing back all four rows and both
				// files inside a.
				box.Text = "";
				driver.Call("ToolStripTextBox1KeyUp", box, new KeyEventArgs(Keys.Enter));
				driver.WaitForWorkers();
				Assert.Equal("*.*", box.Text);
				Assert.Equal(4, driver.RowNames().Length);
				Assert.Equal("2", driver.Row("a").SubItems[3].Text);
			}
		}
		#endregion
		#region OwnerFilter
		[Fact]
		public void OwnerFilterListsOnlyThatUsersFiles() {
			using (TestFolder folder = new TestFolder())
			using (FormDriver driver = new FormDriver()) {
				folder.File("mine.txt", 10);
				// SetOwner changes the file's owner account, which on Unix normally needs root.
				UnixFileSystemInfo.GetFileSystemEntry(folder.File("theirs.txt", 10)).SetOwner("daemon");
				UnixFileSystemInfo.GetFileSystemEntry(folder.File("a/theirs.txt", 10)).SetOwner("daemon");
				folder.File("a/mine.txt", 10);
				driver.Browse(folder.Root);
				ContextMenuStrip menu = driver.Get<ContextMenuStrip>("UserButtonMenuStrip");
				// Account items are found by tooltip, which holds the account name.
				menu.Items.Cast<ToolStripItem>().Single(item => item.ToolTipText == "daemon").PerformClick();
				driver.WaitForWorkers();
				// Folder a stays because it holds one daemon-owned file, while mine.txt is
				// dropped.
				Assert.Equal(new[] { "a", "theirs.txt" }, driver.RowNames());
				Assert.Equal("1", driver.Row("a").SubItems[3].Text);
				// The All entry clears the owner filter.
				driver.Get<ToolStripMenuItem>("mnuFilterUserAll").PerformClick();
				driver.WaitForWorkers();
				Assert.Equal(new[] { "a", "mine.txt", "theirs.txt" }, driver.RowNames());
			}
		}
		#endregion
		#region Favourites
		[Fact]
		public void FavouriteIsKeptShownAfterRestartAndGoesThere() {
			// XDG_CONFIG_HOME is pointed at a temporary folder for the test and restored in the
			// finally block, so the account's real settings are left alone.
			string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
			using (TestFolder data = new TestFolder())
			using (TestFolder folder = new TestFolder()) {
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", data.Root);
				try {
					using (FormDriver driver = new FormDriver()) {
						driver.Browse(folder.Root);
						driver.Get<ToolStripMenuItem>("addToolStripMenuItem").PerformClick();
						// The favourites drop-down is opened and messages pumped before its items
						// are read.
						driver.Get<ToolStripDropDownButton>("FavouritesButton").ShowDropDown();
						driver.Pump(100);
						Assert.Contains(folder.Root, driver.Get<ContextMenuStrip>("FavouriteButtonMenuStrip").Items.Cast<ToolStripItem>().Select(item => item.ToolTipText));
						driver.Get<ToolStripDropDownButton>("FavouritesButton").HideDropDown();
					}
					// A second form reads the stored favourite back; its item is clicked without
					// opening the drop-down, so the menu must already be filled at start-up.
					using (FormDriver driver = new FormDriver()) {
						driver.Get<ContextMenuStrip>("FavouriteButtonMenuStrip").Items.Cast<ToolStripItem>().Single(item => item.ToolTipText == folder.Root).PerformClick();
						driver.WaitForWorkers();
						Assert.Equal(folder.Root, driver.Tree.SelectedNode.Name);
					}
				} finally {
					Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
				}
			}
		}
		#endregion
		#region Watcher
		[Fact]
		public void WatcherReloadsOnChangesOnlyWhileOn() {
			using (TestFolder folder = new TestFolder())
			using (FormDriver driver = new FormDriver()) {
				string old = folder.File("old.txt", 10);
				driver.Browse(folder.Root);
				ToolStripButton watcher = driver.Get<ToolStripButton>("WatcherButton");
				watcher.PerformClick();
				folder.File("new.txt", 10);
				// Each change is awaited with PumpUntil rather than WaitForWorkers, and must reach
				// the rows without a manual refresh.
				Assert.True(driver.PumpUntil(() => driver.RowNames().Contains("new.txt")));
				File.Move(old, Path.Combine(folder.Root, "renamed.txt"));
				Assert.True(driver.PumpUntil(() => driver.RowNames().Contains("renamed.txt")));
				File.Delete(Path.Combine(folder.Root, "new.txt"));
				Assert.True(driver.PumpUntil(() => !driver.RowNames().Contains("new.txt")));
				// Once the watcher is off, a new file must still be missing after two seconds of
				// pumping.
				watcher.PerformClick();
				driver.WaitForWorkers();
				folder.File("unseen.txt", 10);
				driver.Pump(2000);
				Assert.DoesNotContain("unseen.txt", driver.RowNames());
			}
		}
		#endregion
		#region ReadMeAndAbout
		[Fact]
		public void ReadMeOpensReadmeBesideProgramAndAboutShowsDialog() {
			using (FormDriver driver = new FormDriver()) {
				// The test host is not the program, so beside it the Read Me is not found.
				driver.Get<ToolStripMenuItem>("ReadMeToolStripMenuItem").PerformClick();
				Assert.Equal(new[] { "Error: File not found: " + Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "readme.txt") }, driver.Dialogs);
				// The Read Me file is copied beside the test assembly, while the handler looks
				// beside the executable path.
				Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "readme.txt")));
				driver.Dialogs.Clear();
				driver.Get<ToolStripMenuItem>("AboutToolStripMenuItem").PerformClick();
				Assert.Equal(new[] { "About Disk Usage Analyser" }, driver.Dialogs);
			}
		}
		#endregion
		#region StatusBar
		[Fact]
		public void StatusBarShowsSelection() {
			using (TestFolder folder = new TestFolder())
			using (FormDriver driver = new FormDriver()) {
				folder.File("b/inner.bin", 1048576);
				// 524288 bytes is half of 1048576, shown as 0.5 MB.
				string file = folder.File("top.txt", 524288);
				driver.Browse(folder.Root);
				driver.List.Focus();
				driver.Row("top.txt").Selected = true;
				driver.Pump(100);
				Assert.Equal(new[] { "top.txt", "TXT File", "Size:", "0.5 MB", File.GetCreationTime(file).ToString() }, new[] { 1, 2, 3, 6, 7 }.Select(driver.Label));
				driver.Row("b").Selected = true;
				driver.Pump(100);
				// With both rows selected, label 6 adds 1 MB and 0.5 MB to 1.5 MB.
				Assert.Equal(new[] { "2 items selected", "1.5 MB", "2", "0" }, new[] { 1, 6, 7, 8 }.Select(driver.Label));
				// Focusing the tree and selecting its first drive switches the labels to drive
				// space, given in GB.
				driver.Tree.Focus();
				driver.Tree.SelectedNode = driver.Tree.Nodes[0].Nodes[0];
				Assert.Equal("Space Used:", driver.Label(3));
				Assert.EndsWith(" GB", driver.Label(8));
			}
		}
		#endregion
		#region ContextMenu
		[Fact]
		public void RightClickMenuOpensTheItem() {
			using (TestFolder folder = new TestFolder())
			using (OpenerLog opener = new OpenerLog())
			using (FormDriver driver = new FormDriver()) {
				string file = folder.File("top.txt", 10);
				driver.Browse(folder.Root);
				driver.Row("top.txt").Selected = true;
				// The tree's mouse-down handler is called with the list as sender and the right
				// button, as a right-click on the list.
				driver.Call("TreeView1MouseDown", driver.List, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
				driver.Pump(100);
				// Clicking the first item of the menu titled Open hands the selected file to the
				// opener, which must log exactly that one path.
				FormDriver.ShownMenu("Open").Items[0].PerformClick();
				Assert.Equal(new[] { file }, opener.Opened(1));
			}
		}
		#endregion
	}
}
