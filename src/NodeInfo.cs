using System;
using System.Drawing;

namespace DiskUsageAnalyser {
	/// <summary>
	/// The kinds of object shown in the tree and the list. Mixture stands for several selected
	/// list items summed together.
	/// </summary>
	public enum NodeTypes { Computer, Drive, Folder, File, Mixture }

	/// <summary>
	/// What a tree node or list row stands for. Data holds the DriveInfo, DirectoryInfo or
	/// FileInfo behind it; Size is in bytes.
	/// </summary>
	public class NodeInfo {
		public string Name { get; set; }
		public object Data { get; set; }
		public NodeTypes NodeType { get; set; }
		public long NumFiles { get; set; }
		public long NumFolders { get; set; }
		public long Size { get; set; }
		public string ObjectType { get; set; }
	}

	public static class Types {
		/// <summary>
		/// Bar colours of the chart and the Size column, used in turn.
		/// </summary>
		public static Color[] colours = new Color[] {
			Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple,
			Color.DarkOrange, Color.CadetBlue, Color.OliveDrab, Color.Orchid, Color.SlateGray
		};
	}
}
