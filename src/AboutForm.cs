using System;
using System.Windows.Forms;

namespace DiskUsageAnalyser {
	/// <summary>
	/// The About dialog: the program's name, version and copyright.
	/// </summary>
	public partial class AboutForm : Form {
		public AboutForm() {
			InitializeComponent();
			this.labelVersion.Text = "Version " + Application.ProductVersion;
		}
	}
}
