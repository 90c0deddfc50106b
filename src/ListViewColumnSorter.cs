using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace DiskUsageAnalyser {
	/// <summary>
	/// Compares two list rows by the text of one column, read as text, a number or a date.
	/// </summary>
	public class ListViewColumnSorter : IComparer {
		public enum SortTypes { Text, Float, Integer, Date }

		public int SortColumn { get; set; }
		public SortOrder Order { get; set; }
		public SortTypes SortType { get; set; }

		public ListViewColumnSorter() {
			this.SortColumn = 0;
			this.Order = SortOrder.Ascending;
			this.SortType = SortTypes.Text;
		}

		#region Compare
		public int Compare(object x, object y) {
			if (this.Order == SortOrder.None) return 0;
			string a = CellText((ListViewItem)x);
			string b = CellText((ListViewItem)y);
			int result;
			switch (this.SortType) {
				case SortTypes.Float:
					result = CompareValues(ParseNumber(a), ParseNumber(b));
					break;
				case SortTypes.Integer:
					long la, lb;
					result = CompareValues(long.TryParse(a, NumberStyles.Number, CultureInfo.CurrentCulture, out la) ? (long?)la : null,
						long.TryParse(b, NumberStyles.Number, CultureInfo.CurrentCulture, out lb) ? (long?)lb : null);
					break;
				case SortTypes.Date:
					DateTime da, db;
					result = CompareValues(DateTime.TryParse(a, out da) ? (DateTime?)da : null, DateTime.TryParse(b, out db) ? (DateTime?)db : null);
					break;
				default:
					result = String.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
					break;
			}
			return (this.Order == SortOrder.Descending) ? -result : result;
		}
		#endregion
		#region CellText
		private string CellText(ListViewItem item) {
			return (this.SortColumn < item.SubItems.Count) ? item.SubItems[this.SortColumn].Text : "";
		}
		#endregion
		#region ParseNumber
		/// <summary>
		/// The number at the start of a text such as "1,234 KB" or "66%", or null when there is
		/// none.
		/// </summary>
		private static double? ParseNumber(string text) {
			NumberFormatInfo format = NumberFormatInfo.CurrentInfo;
			int length = 0;
			while (length < text.Length && (Char.IsDigit(text[length]) || text[length] == '-' ||
				format.NumberGroupSeparator.IndexOf(text[length]) >= 0 || format.NumberDecimalSeparator.IndexOf(text[length]) >= 0)) length++;
			double value;
			if (double.TryParse(text.Substring(0, length), NumberStyles.Number, format, out value)) return value;
			return null;
		}
		#endregion
		#region CompareValues
		/// <summary>
		/// Compares two values where a missing value is the smallest.
		/// </summary>
		private static int CompareValues<T>(T? a, T? b) where T : struct, IComparable<T> {
			if (!a.HasValue) return b.HasValue ? -1 : 0;
			if (!b.HasValue) return 1;
			return a.Value.CompareTo(b.Value);
		}
		#endregion
	}
}
