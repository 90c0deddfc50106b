using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace DiskUsageAnalyser {
	/// <summary>
	/// One file's icon, as IconBackground reports it.
	/// </summary>
	public class IconProgress {
		public FileInfo fileinfo;
		public Icon icon;
	}

	/// <summary>
	/// Reports the associated icon of each file in the folder given.
	/// </summary>
	public class IconBackground : BackgroundWorker {
		#region OnDoWork
		protected override void OnDoWork(DoWorkEventArgs e) {
			DirectoryInfo dir = (DirectoryInfo)e.Argument;
			foreach (FileInfo file in dir.GetFiles()) {
				if (this.CancellationPending) {
					e.Cancel = true;
					return;
				}
				this.ReportProgress(0, new IconProgress() { fileinfo = file, icon = Icon.ExtractAssociatedIcon(file.FullName) });
			}
		}
		#endregion
	}
}
