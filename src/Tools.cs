using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;
using Mono.Unix;

namespace DiskUsageAnalyser {
	/// <summary>
	/// Facts about the machine and its files that the form shows.
	/// </summary>
	public static class Tools {
		#region GetShellIcons
		/// <summary>
		/// Fills each image list with the base icons, in the order the form uses: 0 file,
		/// 1 computer, 2 drive, 3 folder, 4 open folder.
		/// </summary>
		public static void GetShellIcons(ImageList small, ImageList medium, ImageList large) {
			Icon[] icons = new Icon[] { SystemIcons.Application, SystemIcons.WinLogo, SystemIcons.Shield, SystemIcons.Information, SystemIcons.Asterisk };
			foreach (Icon icon in icons) {
				small.Images.Add(icon);
				medium.Images.Add(icon);
				large.Images.Add(icon);
			}
		}
		#endregion
		#region GetFileOwner
		/// <summary>
		/// The account name of the owner of a file or folder.
		/// </summary>
		public static string GetFileOwner(string path) {
			// Off Windows there are no access control lists (Mono throws
			// PlatformNotSupportedException for them): the Unix owner instead.
			if (Environment.OSVersion.Platform == PlatformID.Unix) return UnixFileSystemInfo.GetFileSystemEntry(path).OwnerUser.UserName;
			if (Directory.Exists(path)) return Directory.GetAccessControl(path).GetOwner(typeof(NTAccount)).ToString();
			return File.GetAccessControl(path).GetOwner(typeof(NTAccount)).ToString();
		}
		#endregion
		#region GetWorkgroup
		/// <summary>
		/// Returns "Domain" when the user belongs to a domain other than this machine, else
		/// "Workgroup", and sets name to the domain or workgroup.
		/// </summary>
		public static string GetWorkgroup(out string name) {
			name = Environment.UserDomainName;
			return String.Equals(name, Environment.MachineName, StringComparison.OrdinalIgnoreCase) ? "Workgroup" : "Domain";
		}
		#endregion
		#region GetProcessorName
		/// <summary>
		/// The processor's name from the registry, else from /proc/cpuinfo, else its
		/// architecture.
		/// </summary>
		public static string GetProcessorName() {
			string name = Registry.GetValue(@"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\CentralProcessor\0", "ProcessorNameString", null) as string;
			if (!String.IsNullOrEmpty(name)) return name.Trim();
			if (File.Exists("/proc/cpuinfo")) {
				foreach (string line in File.ReadAllLines("/proc/cpuinfo")) {
					if (line.StartsWith("model name")) return line.Substring(line.IndexOf(':') + 1).Trim();
				}
			}
			return RuntimeInformation.OSArchitecture.ToString();
		}
		#endregion
	}
}
