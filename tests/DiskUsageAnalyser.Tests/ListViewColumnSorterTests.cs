/*
 * Checks that the list sorter compares one column by its kind: sizes, integers and dates by value,
 * text without regard to case, with empty or missing cells ranked lowest and the sign flipped for
 * descending order. Each case builds two one-off rows and reads only the sign of the comparison.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DiskUsageAnalyser.Tests {
	/// <summary>
	/// The list's sort order by column kind.
	/// </summary>
	public class ListViewColumnSorterTests {
		/// <summary>
		/// Puts a in column 1 of the first row and b in column 1 of the second, so -1 means a sorts
		/// before b under the given kind and order.
		/// </summary>
		static int Compare(ListViewColumnSorter.SortTypes type, SortOrder order, string a, string b) {
			ListViewColumnSorter sorter = new ListViewColumnSorter() { SortColumn = 1, SortType = type, Order = order };
			return Math.Sign(sorter.Compare(new ListViewItem(new[] { "x", a }), new ListViewItem(new[] { "y", b })));
		}

		[Fact]
		public void NumbersAndDatesCompareByValueNotText() {
			Assert.Equal(-1, Compare(ListViewColumnSorter.SortTypes.Float, SortOrder.Ascending, "900 KB", "1,200 KB"));
			// As text "10" would come before "9"; compared as integers, 9 < 10 gives -1.
			Assert.Equal(-1, Compare(ListViewColumnSorter.SortTypes.Integer, SortOrder.Ascending, "9", "10"));
			Assert.Equal(-1, Compare(ListViewColumnSorter.SortTypes.Date, SortOrder.Ascending, new DateTime(2020, 12, 31).ToString(), new DateTime(2021, 2, 1).ToString()));
			Assert.Equal(0, Compare(ListViewColumnSorter.SortTypes.Float, SortOrder.Ascending, "1,200 KB", "1,200 KB"));
		}

		[Fact]
		public void EmptyCellsAreSmallestAndDescendingReverses() {
			Assert.Equal(-1, Compare(ListViewColumnSorter.SortTypes.Float, SortOrder.Ascending, "", "0 KB"));
			Assert.Equal(-1, Compare(ListViewColumnSorter.SortTypes.Date, SortOrder.Ascending, "", new DateTime(2000, 1, 1).ToString()));
			Assert.Equal(1, Compare(ListViewColumnSorter.SortTypes.Integer, SortOrder.Descending, "", "3"));
			Assert.Equal(1, Compare(ListViewColumnSorter.SortTypes.Float, SortOrder.Descending, "900 KB", "1,200 KB"));
			Assert.Equal(0, Compare(ListViewColumnSorter.SortTypes.Float, SortOrder.None, "900 KB", "1,200 KB"));
		}

		[Fact]
		public void TextIgnoresCaseAndMissingCellsAreEmpty() {
			// An ordinal comparison would put "Banana" first, since capitals sort before lowercase
			// letters.
			Assert.Equal(-1, Compare(ListViewColumnSorter.SortTypes.Text, SortOrder.Ascending, "apple", "Banana"));
			ListViewColumnSorter sorter = new ListViewColumnSorter() { SortColumn = 2 };
			// The first row has no cell at index 2, so it counts as empty and sorts before "c".
			Assert.Equal(-1, Math.Sign(sorter.Compare(new ListViewItem("short"), new ListViewItem(new[] { "a", "b", "c" }))));
		}
	}
}
