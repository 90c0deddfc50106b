/*
 * Checks the CSV, text, XML and HTML reports of the current list by clicking each report's menu
 * item and reading back the single file that the desktop opener received. A folder with a
 * subfolder and a file whose name holds an ampersand tests escaping, while an empty folder, a
 * folder of files only and the Computer view test the layout with few or no folder rows.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace DiskUsageAnalyser.Tests {
	/// <summary>
	/// Each report of what the list shows, written and handed to the desktop's opener.
	/// </summary>
	public class ReportTests {
		#region Report
		/// <summary>
		/// Shows the folder (or Computer when null), clicks a report's menu item and returns the
		/// lines of the file that was opened.
		/// </summary>
		static string[] Report(string folder, string menuItem, string extension, out string[] columns, out int rows) {
			// The opener log is set up before the form, and Opened(1) expects exactly one opened
			// file, whose extension must match the report.
			using (OpenerLog opener = new OpenerLog())
			using (FormDriver driver = new FormDriver()) {
				if (folder != null) driver.Browse(folder);
				columns = driver.List.Columns.Cast<ColumnHeader>().Select(column => column.Text).ToArray();
				rows = driver.List.Items.Count;
				driver.Get<ToolStripMenuItem>(menuItem).PerformClick();
				Assert.Empty(driver.Dialogs);
				string file = opener.Opened(1).Single();
				Assert.Equal(extension, Path.GetExtension(file));
				return File.ReadAllLines(file);
			}
		}

		/// <summary>
		/// The ampersand in b &amp; c.txt tests escaping in each format, and its 2048 bytes show as
		/// 2 KB.
		/// </summary>
		static TestFolder MakeFolder() {
			TestFolder folder = new TestFolder();
			folder.File("a/one.bin", 3000);
			folder.File("b & c.txt", 2048);
			return folder;
		}
		#endregion
		#region Csv
		[Fact]
		public void CsvReportHasTitlesAndOneLinePerItem() {
			using (TestFolder folder = MakeFolder()) {
				string[] columns;
				int rows;
				string[] lines = Report(folder.Root, "csvReportToolStripMenuItem", ".csv", out columns, out rows);
				// One heading line plus one line per list row.
				Assert.Equal(rows + 1, lines.Length);
				// Every heading is wrapped in double quotes and the headings are joined by commas.
				Assert.Equal(string.Join(",", columns.Select(c => "\"" + c + "\"")), lines[0]);
				Assert.Contains(lines, line => line.StartsWith("\"b & c.txt\",\"2 KB\",\"TXT File\""));
			}
		}
		#endregion
		#region Text
		[Fact]
		public void TextReportAlignsNumbersAndEndsAfterFooter() {
			using (TestFolder folder = MakeFolder()) {
				string[] columns;
				int rows;
				string[] lines = Report(folder.Root, "textReportToolStripMenuItem", ".txt", out columns, out rows);
				Assert.Equal("Folder: " + folder.Root, lines[0]);
				Assert.StartsWith("Name", lines[2]);
				// Size is padded on the left, so the numbers line up on the right.
				Assert.Contains("     Size ", lines[2]);
				Assert.Equal(rows + 7, lines.Length);
				Assert.StartsWith("a  ", lines[4]);
				Assert.Equal("Copyright 2011 Sample Author", lines.Last());
			}
		}
		#endregion
		#region Xml
		[Fact]
		public void XmlReportIsWellFormedWithOneObjectPerItem() {
			using (TestFolder folder = MakeFolder()) {
				string[] columns;
				int rows;
				// The first line is dropped and the rest parsed as one element; the ampersand must
				// come back as the plain name.
				XElement report = XElement.Parse(string.Join("\n", Report(folder.Root, "xMLReportToolStripMenuItem", ".xml", out columns, out rows).Skip(1)));
				Assert.StartsWith("Disk Analyser", (string)report.Attribute("product"));
				Assert.Equal("Folder: " + folder.Root, (string)report.Element("folder").Attribute("name"));
				Assert.Equal(rows, report.Element("folder").Elements("object").Count());
				Assert.Contains(report.Descendants("object"), item => (string)item.Attribute("Name") == "b & c.txt" && (string)item.Attribute("Date_Modified") != null);
			}
		}
		#endregion
		#region Html
		[Fact]
		public void HtmlReportRightAlignsNumericColumns() {
			using (TestFolder folder = MakeFolder()) {
				string[] columns;
				int rows;
				string[] lines = Report(folder.Root, "hTMLReportToolStripMenuItem", ".html", out columns, out rows);
				string headings = lines.Single(line => line.StartsWith("<tr class=\"columnheading\">"));
				Assert.Contains("<td align=\"right\" width=\"10%\">Size</td>", headings);
				Assert.Contains("<td width=\"10%\">Name</td>", headings);
				// Each data row starts with <tr><td>, so their count must equal the list's rows.
				Assert.Equal(rows, lines.Count(line => line.StartsWith("<tr><td>")));
				// In HTML the ampersand is written as &amp; and the size cell is right-aligned.
				Assert.Contains(lines, line => line.StartsWith("<tr><td>b &amp; c.txt</td><td align=\"right\">2 KB</td>"));
			}
		}
		#endregion
		#region EmptyAndComputer
		[Fact]
		public void ReportsOfEmptyFolderOnlyFilesAndComputerAreWritten() {
			using (TestFolder empty = new TestFolder())
			using (TestFolder files = new TestFolder()) {
				files.File("only.txt", 10);
				string[] columns;
				int rows;
				// A null folder keeps the Computer view of drives, and the empty folder gives zero
				// rows, leaving only the seven fixed text lines and no HTML data rows.
				foreach (string folder in new[] { empty.Root, files.Root, null }) {
					string[] text = Report(folder, "textReportToolStripMenuItem", ".txt", out columns, out rows);
					Assert.Equal(rows + 7, text.Length);
					string[] html = Report(folder, "hTMLReportToolStripMenuItem", ".html", out columns, out rows);
					Assert.Equal(rows, html.Count(line => line.StartsWith("<tr><td>")));
				}
			}
		}
		#endregion
	}
}
