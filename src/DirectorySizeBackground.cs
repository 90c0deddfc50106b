using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace DiskUsageAnalyser {
	/// <summary>
	/// The folder to size with its filters in, and its totals out. A Size of -1 marks a report
	/// that only tells which folder is being read.
	/// </summary>
	public class DirectorySizeArguments {
		public DirectoryInfo Directory { get; set; }
		public string FilterMask { get; set; }
		public string UserFilter { get; set; }
		public long Size { get; set; }
		public long NumFiles { get; set; }
		public long NumFolders { get; set; }
	}

	/// <summary>
	/// Totals the size, files and folders below each subfolder of the folder given, reporting
	/// each subfolder as it is done. The result is the total of the whole folder.
	/// </summary>
	public class DirectorySizeBackground : BackgroundWorker {
		#region OnDoWork
		protected override void OnDoWork(DoWorkEventArgs e) {
			DirectorySizeArguments args = (DirectorySizeArguments)e.Argument;
			DirectorySizeArguments total = new DirectorySizeArguments() { Directory = args.Directory, FilterMask = args.FilterMask, UserFilter = args.UserFilter };
			AddFiles(args.Directory, total);
			DirectoryInfo[] dirs = GetDirectories(args.Directory);
			for (int i = 0; i < dirs.Length; i++) {
				this.ReportProgress(i * 100 / dirs.Length, new DirectorySizeArguments() { Directory = dirs[i], Size = -1 });
				DirectorySizeArguments sub = new DirectorySizeArguments() { Directory = dirs[i], FilterMask = args.FilterMask, UserFilter = args.UserFilter };
				if (!AddFolder(dirs[i], sub)) {
					e.Cancel = true;
					return;
				}
				total.Size += sub.Size;
				total.NumFiles += sub.NumFiles;
				total.NumFolders += sub.NumFolders + 1;
				this.ReportProgress((i + 1) * 100 / dirs.Length, sub);
			}
			e.Result = total;
		}
		#endregion
		#region AddFolder
		/// <summary>
		/// Adds the matching files and the folders below dir to totals, recursively. Returns false
		/// when the worker was cancelled.
		/// </summary>
		private bool AddFolder(DirectoryInfo dir, DirectorySizeArguments totals) {
			if (this.CancellationPending) return false;
			AddFiles(dir, totals);
			foreach (DirectoryInfo d in GetDirectories(dir)) {
				totals.NumFolders++;
				if (!AddFolder(d, totals)) return false;
			}
			return true;
		}
		#endregion
		#region AddFiles
		/// <summary>
		/// Adds the files of dir that match one of the masks and, when a user is set, belong to
		/// that user. A file that matches two masks counts once.
		/// </summary>
		private void AddFiles(DirectoryInfo dir, DirectorySizeArguments totals) {
			HashSet<string> seen = new HashSet<string>();
			try {
				foreach (string mask in totals.FilterMask.Split(';')) {
					foreach (FileInfo file in dir.GetFiles(mask, SearchOption.TopDirectoryOnly)) {
						if (!seen.Add(file.FullName)) continue;
						if (!string.IsNullOrEmpty(totals.UserFilter) && Tools.GetFileOwner(file.FullName) != totals.UserFilter) continue;
						totals.Size += file.Length;
						totals.NumFiles++;
					}
				}
			} catch (Exception) {
				// An unreadable folder, or one that has gone, is skipped.
			}
		}
		#endregion
		#region GetDirectories
		/// <summary>
		/// The subfolders of dir, leaving out links so that no folder is counted twice or in a
		/// loop. An unreadable folder has none.
		/// </summary>
		private static DirectoryInfo[] GetDirectories(DirectoryInfo dir) {
			List<DirectoryInfo> dirs = new List<DirectoryInfo>();
			try {
				foreach (DirectoryInfo d in dir.GetDirectories()) {
					if ((d.Attributes & FileAttributes.ReparsePoint) == 0) dirs.Add(d);
				}
			} catch (Exception) {
			}
			return dirs.ToArray();
		}
		#endregion
	}
}
