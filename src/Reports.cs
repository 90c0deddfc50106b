/*
 * Turns the column headings and items of a ListView into an HTML, CSV, plain-text or XML report,
 * writes it to a temporary file and opens it in the viewer the system associates with that file
 * type. Every report first copies the list into a string grid through GetDataFromListView, whose
 * row 0 holds the headings and whose later rows hold the items. The overloads that take a TreeNode
 * only build a title from the node's NodeInfo tag and pass it on. The HTML and text reports
 * right-align a column depending on whether its first item starts with a digit, and every writer
 * ends by handing its file name to ShellExecute.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace DiskUsageAnalyser
{
    public class Reports
    {
        /// <summary>
        /// Builds a label from the node's NodeInfo tag: the machine name for the computer node, the
        /// drive's root name for a drive and the full path for a folder. Any other node type gives
        /// an empty title. The tag's Data is cast to DriveInfo or DirectoryInfo to match the node
        /// type, so it must hold that kind of object.
        /// </summary>
        private static string GetTitle(TreeNode node)
        {
            string title = "";
            if (((NodeInfo)node.Tag).NodeType == NodeTypes.Computer)
            {
                title = "Computer: " + SystemInformation.ComputerName;
            }
            else if (((NodeInfo)node.Tag).NodeType == NodeTypes.Drive)
            {
                title = "Drive: " + ((DriveInfo)((NodeInfo)node.Tag).Data).Name;
            }
            else if (((NodeInfo)node.Tag).NodeType == NodeTypes.Folder)
            {
                title = "Folder: " + ((DirectoryInfo)((NodeInfo)node.Tag).Data).FullName;
            }
            return title;
        }

        public static void HtmlReport(TreeNode node, ListView listView)
        {
            HtmlReport(GetTitle(node), listView);
        }

        public static void HtmlReport(string title, ListView listView)
        {
            // Row 0 of data holds the column headings, so data.GetLength(0) is the item count plus
            // one.
            string[,] data = GetDataFromListView(listView);
            string[] file = new string[data.GetLength(0) + 9];
            int i = 0;
            // The title is HTML-encoded once and reused in the page title, the page heading and
            // the table's heading row, so a path containing & or < shows as text.
            string htmlTitle = WebUtility.HtmlEncode(title);
            file[0] = "<html><head><title>" + htmlTitle + "</title><style>" +
                ".normal {  font-family: Verdana;  font-size: 7pt;  font-style: normal;  font-variant: normal;  font-weight: normal;}" +
                ".heading {  font-family: Verdana;  font-size: 10pt;  font-style: normal;  font-variant: normal;  font-weight: bold;  color: #0000A0;}" +
                ".columnheading {  font-family: Verdana;  font-size: 8pt;  font-style: normal;  font-variant: normal;  font-weight: bold;}" +
                ".title {  font-family: Verdana;  font-size: 14pt;  font-style: normal;  font-variant: normal;  font-weight: bold;  color: #0000A0;}" +
                ".date {  font-family: Verdana;  font-size: 6pt;  font-style: italic;  font-variant: normal;  font-weight: normal;}" +
                "</style></head>";
            file[1] = @"<body leftmargin=""20"" rightmargin=""20"" bgcolor=""#E1FFFF""><p align=""center"" class=""title"">" + htmlTitle + @"</p><p align=""center"" class=""date"">" + DateTime.Now.ToString() + @"</p><br>";
            i = 2;
            file[i++] = "<table class=\"normal\" cellspacing=\"10\">";
            // The heading row spans every column, because colspan is set to the column count.
            file[i++] = "<tr class=\"heading\"><td colspan=\"" + data.GetLength(1).ToString() + "\">" + htmlTitle + "</td></tr>";

            string columnTitle = "<tr class=\"columnheading\">";
            // Each column gets an integer share of the page width, so with three columns each gets
            // 33%. The list must have at least one column, since the column count is the divisor.
            int width = 100 / data.GetLength(1);
            for (int j = 0; j < data.GetLength(1); j++)
            {
                // Alignment is decided by the first data row only: a column whose first value
                // starts with a digit is right-aligned for every row. With no items, or an empty
                // first value, the column is left-aligned.
                if (IsNumericColumn(data, j))
                {
                    columnTitle += "<td align=\"right\" width=\"" + width.ToString() + "%\">" + WebUtility.HtmlEncode(data[0, j]) + "</td>";
                }
                else
                {
                    columnTitle += "<td width=\"" + width.ToString() + "%\">" + WebUtility.HtmlEncode(data[0, j]) + "</td>";
                }
            }
            file[i++] = columnTitle + "</tr>";

            // Starts at 1 to skip the headings row. With no items, the table has only its two
            // heading rows.
            for (int j = 1; j < data.GetLength(0); j++)
            {
                string rowData = "<tr>";
                for (int k = 0; k < data.GetLength(1); k++)
                {
                    // Uses the same first-row test as the headings. A cell therefore keeps its
                    // column's alignment even when its own value does not start with a digit.
                    if (IsNumericColumn(data, k))
                    {
                        rowData += "<td align=\"right\">" + WebUtility.HtmlEncode(data[j, k]) + "</td>";
                    }
                    else
                    {
                        rowData += "<td>" + WebUtility.HtmlEncode(data[j, k]) + "</td>";
                    }
                }
                file[i++] = rowData + "</tr>";
            }
            file[i++] = "</table>";

            file[i++] = "<br><hr><p class=\"date\">Created by Disk Analyser (Dot Net) v" + Application.ProductVersion;
            file[i++] = "<br><p class=\"date\">Copyright 2011 Sample Author</p>";

            file[i++] = "</body></html>";

            // GetTempFileName creates an empty .tmp file to reserve the name; the report is
            // written next to it under the new extension, then the .tmp file is removed.
            string tempname = Path.GetTempFileName();
            string filename = Path.ChangeExtension(tempname, ".html");
            File.WriteAllLines(filename, file);
            File.Delete(tempname);
            ShellExecute(filename);
        }

        public static void CsvReport(ListView listView)
        {
            // Writes the headings row first and then one line per item, with each value wrapped in
            // double quotes and separated by commas. For example, an item with a Name and a Size
            // gives "docs","12 KB".
            string[,] data = GetDataFromListView(listView);
            string[] file = new string[data.GetLength(0)];
            for (int i = 0; i < data.GetLength(0); i++)
            {
                for (int j = 0; j < data.GetLength(1); j++)
                {
                    if (j == 0)
                    {
                        // file[i] starts as null, and C# concatenation treats null as an empty
                        // string, so the first value begins the line.
                        file[i] += "\"" + data[i, j] + "\"";
                    }
                    else
                    {
                        file[i] += ",\"" + data[i, j] + "\"";
                    }
                }
            }
            string tempname = Path.GetTempFileName();
            string filename = Path.ChangeExtension(tempname, ".csv");
            File.WriteAllLines(filename, file);
            File.Delete(tempname);
            ShellExecute(filename);
        }

        public static void TextReport(TreeNode node, ListView listView)
        {
            TextReport(GetTitle(node), listView);
        }

        public static void TextReport(string title, ListView listView)
        {
            string[,] data = GetDataFromListView(listView);
            // Seven fixed lines (the title, a blank line, the column headings, a blank line, a
            // blank line before the footer and the two footer lines) and one line per item. The
            // rows of data count the headings too, so its row count plus six is exact.
            string[] file = new string[data.GetLength(0) + 6];
            // Each column is as wide as its longest value, headings included, plus four characters
            // of gap. For example, a column whose longest entry is "12 KB" (5 characters) gets
            // width 9.
            int[] width = new int[data.GetLength(1)];
            int i = 0;
            for (int j = 0; j < data.GetLength(1); j++)
            {
                width[j] = 0;
                for (int k = 0; k < data.GetLength(0); k++)
                {
                    if (data[k, j].Length > width[j]) width[j] = data[k, j].Length;
                }
                width[j] += 4;
            }
            file[0] = title;
            i = 2;
            for (int j = 0; j < data.GetLength(1); j++)
            {
                string s = data[0, j];
                if (IsNumericColumn(data, j))
                {
                    // Right-aligned values are padded to one less than the width and then given
                    // one trailing space. In a width-9 column, "12 KB" becomes three spaces, "12
                    // KB" and a space.
                    s = s.PadLeft(width[j] - 1) + " ";
                }
                else
                {
                    s = s.PadRight(width[j]);
                }
                file[i] += s;
            }
            // Steps past the headings line. Each item row below advances i before it writes, so
            // index 3 stays blank and the first item lands at index 4.
            i++;
            for (int j = 1; j < data.GetLength(0); j++)
            {
                i++;
                for (int k = 0; k < data.GetLength(1); k++)
                {
                    string s = data[j, k];
                    // Here the check is per cell, unlike the header, which tests only the first data
                    // row.
                    if ((s.Length > 0) && System.Char.IsDigit(s, 0))
                    {
                        s = s.PadLeft(width[k] - 1) + " ";
                    }
                    else
                    {
                        s = s.PadRight(width[k]);
                    }
                    file[i] += s;
                }
            }
            // Here i is on the last item row, or on the blank line when there are no items.
            // Skipping two leaves one blank line before the footer.
            i += 2;
            file[i++] = "Created by: Disk Analyser (Dot Net) v" + Application.ProductVersion;
            file[i++] = "Copyright 2011 Sample Author";
            string tempname = Path.GetTempFileName();
            string filename = Path.ChangeExtension(tempname, ".txt");
            File.WriteAllLines(filename, file);
            File.Delete(tempname);
            ShellExecute(filename);
        }

        /// <summary>
        /// Replaces the five characters that XML reserves with their entities. The ampersand goes
        /// first so that the &amp; in entities added later is not escaped again: a&lt;b becomes
        /// a&amp;lt;b, not a&amp;amp;lt;b.
        /// </summary>
        private static string XmlChar(string s)
        {
            s = s.Replace("&", "&amp;");
            s = s.Replace("<", "&lt;");
            s = s.Replace(">", "&gt;");
            s = s.Replace("\"", "&quot;");
            s = s.Replace("'", "&#39;");
            return s;
        }

        public static void XmlReport(TreeNode node, ListView listView)
        {
            XmlReport(GetTitle(node), listView);
        }

        public static void XmlReport(string title, ListView listView)
        {
            string[,] data = GetDataFromListView(listView);
            // Exact size: three opening lines, one element per item and the two closing tags.
            string[] file = new string[data.GetLength(0) + 4];
            // File.WriteAllLines writes UTF-8 by default, which matches this declaration.
            file[0] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
            file[1] = "<report date=\"" + DateTime.Now.ToString() + "\" product=\"Disk Analyser (Dot Net) v" + Application.ProductVersion + "\" copyright=\"Copyright 2011 Sample Author\">";
            file[2] = "<folder name=\"" + XmlChar(title) + "\">";
            int i = 3;
            // Writes one self-closing object element per item, with its attributes in column
            // order.
            for (int j = 1; j < data.GetLength(0); j++)
            {
                file[i] = "<object";
                for (int k = 0; k < data.GetLength(1); k++)
                {
                    // Each heading becomes an attribute name, escaped and with spaces turned into
                    // underscores, so the heading Size on disk gives Size_on_disk.
                    string name = XmlChar(data[0, k]).Replace(" ", "_");
                    file[i] += " " + name + "=\"" + XmlChar(data[j, k]) + "\"";
                }
                file[i] += "/>";
                i++;
            }
            file[i++] = "</folder>";
            file[i++] = "</report>";
            string tempname = Path.GetTempFileName();
            string filename = Path.ChangeExtension(tempname, ".xml");
            File.WriteAllLines(filename, file);
            File.Delete(tempname);
            ShellExecute(filename);
        }

        private static bool IsNumericColumn(string[,] data, int column)
        {
            // A column is numeric when its first data row starts with a digit. Guarded as the
            // row loop of TextReport is, for an empty list and an empty first value.
            return (data.GetLength(0) > 1) && !string.IsNullOrEmpty(data[1, column]) && System.Char.IsDigit(data[1, column], 0);
        }

        /// <summary>
        /// Copies the headings into row 0 and each item's subitems into the row just below that
        /// item's index. SubItems[0] is the item's own text, so it fills column 0. Cells past an
        /// item's last subitem stay null.
        /// </summary>
        private static string[,] GetDataFromListView(ListView listView)
        {
            string[,] data = new string[listView.Items.Count + 1, listView.Columns.Count];
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                data[0, i] = listView.Columns[i].Text;
            }
            for (int i = 0; i < listView.Items.Count; i++)
            {
                for (int j = 0; j < listView.Items[i].SubItems.Count; j++)
                {
                    data[i + 1, j] = listView.Items[i].SubItems[j].Text;
                }
            }
            return data;
        }

        public static void ShellExecute(string args)
        {
            // For a missing file, an error box is shown instead of starting a process.
            if (File.Exists(args))
            {
                Process p = new Process();
                // With UseShellExecute the file opens in its registered default viewer.
                ProcessStartInfo info = new ProcessStartInfo(args);
                info.UseShellExecute = true;
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    // Mono cannot shell-execute a document here, so the desktop's opener is
                    // started with the file instead.
                    info = new ProcessStartInfo("xdg-open", "\"" + args + "\"");
                    info.UseShellExecute = false;
                }
                p.StartInfo = info;
                p.Start();
                // Close releases this Process object's resources without waiting, and the viewer
                // keeps running on its own.
                p.Close();
                return;
            }
            MessageBox.Show("File not found: " + args, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
