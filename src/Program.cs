/*
 * Starts the program: turns on visual styles and newer text rendering, then runs the main form's
 * message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace DiskUsageAnalyser {
	static class Program {
		#region Main
		/// <summary>
		/// Program entry point.
		/// </summary>
		[STAThread]
		static void Main(string[] args) {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
		#endregion
	}
}
