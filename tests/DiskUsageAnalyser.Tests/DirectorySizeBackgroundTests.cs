/*
 * Checks the folder size worker on real temporary folders. Run starts it as the form does and
 * pumps messages until it completes, keeping every progress report, and Finished picks the one
 * finished report of a named subfolder. The tests cover masks that overlap, the owner filter,
 * folder links and cancelling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Mono.Unix;
using Xunit;

namespace DiskUsageAnalyser.Tests {
	/// <summary>
	/// The rules of the folder size worker: masks, owners, links and cancellation.
	/// </summary>
	public class DirectorySizeBackgroundTests {
		#region Run
		/// <summary>
		/// Runs the worker on folder as the form does, keeping its reports, until it ends; with
		/// cancel, it is cancelled as soon as it starts.
		/// </summary>
		static RunWorkerCompletedEventArgs Run(string folder, string mask, string user, List<ProgressChangedEventArgs> reports, bool cancel = false) {
			// The worker raises its events through the synchronization context current at
			// RunWorkerAsync, so with this one they arrive as messages on this thread, and only
			// the pumping loop below delivers them.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			// Without these two flags, ReportProgress and CancelAsync throw
			// InvalidOperationException.
			DirectorySizeBackground worker = new DirectorySizeBackground() { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
			RunWorkerCompletedEventArgs completed = null;
			worker.ProgressChanged += (sender, e) => {
				reports.Add(e);
				};
			worker.RunWorkerCompleted += (sender, e) => completed = e;
			worker.RunWorkerAsync(new DirectorySizeArguments() { Directory = new DirectoryInfo(folder), FilterMask = mask, UserFilter = user });
			// The worker checks for a cancel only on entering AddFolder, so the top folder's own
			// files are still added.
			if (cancel) worker.CancelAsync();
			Stopwatch watch = Stopwatch.StartNew();
			// After 30 seconds the loop gives up and Run returns null, so a hung worker fails its
			// test instead of blocking it.
			while (completed == null && watch.ElapsedMilliseconds < 30000) {
				Application.DoEvents();
				Thread.Sleep(5);
			}
			return completed;
		}

		static DirectorySizeArguments Finished(List<ProgressChangedEventArgs> reports, string name) {
			// Reports with Size -1 only announce a folder, so this keeps finished ones; Single
			// throws if the folder was finished twice or never.
			return reports.Select(report => (DirectorySizeArguments)report.UserState).Single(args => args.Size >= 0 && args.Directory.Name == name);
		}
		#endregion
		#region Masks
		[Fact]
		public void TotalsCountFilesMatchingAnyMaskOnce() {
			using (TestFolder folder = new TestFolder()) {
				folder.File("x.txt", 100);
				folder.File("y.log", 200);
				folder.File("z.bin", 400);
				folder.File("sub/s.txt", 1000);
				folder.File("sub/deep/d.log", 2000);
				folder.File("sub/deep/e.bin", 4000);
				folder.Folder("empty");
				List<ProgressChangedEventArgs> reports = new List<ProgressChangedEventArgs>();
				// x.txt matches both *.txt and x.*, but it counts once. The totals are 100 + 200
				// at the top and 1000 + 2000 below, so 3300 in 4 files. The folders are sub, deep
				// and empty, so 3; the .bin files match no mask.
				DirectorySizeArguments total = (DirectorySizeArguments)Run(folder.Root, "*.txt;*.log;x.*", null, reports).Result;
				Assert.Equal(new long[] { 3300, 4, 3 }, new[] { total.Size, total.NumFiles, total.NumFolders });
				DirectorySizeArguments sub = Finished(reports, "sub");
				// The report for sub counts only deep; sub itself adds 1 to the total alone.
				Assert.Equal(new long[] { 3000, 2, 1 }, new[] { sub.Size, sub.NumFiles, sub.NumFolders });
				Assert.Equal(folder.Root, sub.Directory.Parent.FullName);
				Assert.Equal(0, Finished(reports, "empty").Size);
				// The third of three subfolders ends at (2 + 1) * 100 / 3 = 100.
				Assert.Equal(100, reports.Last().ProgressPercentage);
			}
		}
		#endregion
		#region Owner
		[Fact]
		public void OwnerFilterCountsOnlyThatUsersFiles() {
			using (TestFolder folder = new TestFolder()) {
				folder.File("sub/mine.bin", 100);
				// Only top.bin and theirs.bin belong to daemon: 400 + 200 = 600 in 2 files.
				UnixFileSystemInfo.GetFileSystemEntry(folder.File("sub/theirs.bin", 200)).SetOwner("daemon");
				UnixFileSystemInfo.GetFileSystemEntry(folder.File("top.bin", 400)).SetOwner("daemon");
				List<ProgressChangedEventArgs> reports = new List<ProgressChangedEventArgs>();
				DirectorySizeArguments total = (DirectorySizeArguments)Run(folder.Root, "*.*", "daemon", reports).Result;
				Assert.Equal(new long[] { 600, 2 }, new[] { total.Size, total.NumFiles });
				Assert.Equal(200, Finished(reports, "sub").Size);
			}
		}
		#endregion
		#region Links
		[Fact]
		public void FolderLinksAreNotFollowed() {
			using (TestFolder folder = new TestFolder()) {
				string real = folder.File("real/data.bin", 1000);
				new UnixDirectoryInfo(Path.GetDirectoryName(real)).CreateSymbolicLink(Path.Combine(folder.Root, "link"));
				// The link to real and the loop back to the root are both dropped. As a result,
				// real is the only folder counted, and data.bin is counted once.
				new UnixDirectoryInfo(folder.Root).CreateSymbolicLink(Path.Combine(folder.Root, "real", "loop"));
				List<ProgressChangedEventArgs> reports = new List<ProgressChangedEventArgs>();
				DirectorySizeArguments total = (DirectorySizeArguments)Run(folder.Root, "*.*", null, reports).Result;
				Assert.Equal(new long[] { 1000, 1, 1 }, new[] { total.Size, total.NumFiles, total.NumFolders });
				Assert.DoesNotContain(reports, report => ((DirectorySizeArguments)report.UserState).Directory.Name == "link");
			}
		}
		#endregion
		#region Cancel
		[Fact]
		public void CancelStopsTheWorkerWithoutResult() {
			using (TestFolder folder = new TestFolder()) {
				// This makes 50 folders under each of 40 subfolders, giving the worker 40
				// subfolders to report.
				for (int i = 0; i < 2000; i++) folder.Folder("sub" + (i % 40) + "/" + i);
				List<ProgressChangedEventArgs> reports = new List<ProgressChangedEventArgs>();
				RunWorkerCompletedEventArgs completed = Run(folder.Root, "*.*", null, reports, true);
				Assert.True(completed.Cancelled);
				// The worker may finish a folder or two before it sees the cancel, never all forty.
				Assert.True(reports.Count(report => ((DirectorySizeArguments)report.UserState).Size >= 0) < 40);
			}
		}
		#endregion
	}
}
