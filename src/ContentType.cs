using System;
using Microsoft.Win32;

namespace DiskUsageAnalyser {
	/// <summary>
	/// The type text shown for a file.
	/// </summary>
	public static class ContentType {
		#region GetContentType
		/// <summary>
		/// The registry's description of an extension such as ".txt" where it has one, else the
		/// extension in capitals followed by "File", or just "File" for no extension.
		/// </summary>
		public static string GetContentType(string extension) {
			if (String.IsNullOrEmpty(extension)) return "File";
			using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(extension)) {
				string progId = (key == null) ? null : key.GetValue("") as string;
				if (!String.IsNullOrEmpty(progId)) {
					using (RegistryKey typeKey = Registry.ClassesRoot.OpenSubKey(progId)) {
						string description = (typeKey == null) ? null : typeKey.GetValue("") as string;
						if (!String.IsNullOrEmpty(description)) return description;
					}
				}
			}
			return extension.TrimStart('.').ToUpperInvariant() + " File";
		}
		#endregion
	}
}
