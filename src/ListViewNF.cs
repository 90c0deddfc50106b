using System;
using System.Drawing;

namespace System.Windows.Forms {
	/// <summary>
	/// A double-buffered list view, so it does not flicker while sizes arrive. It is owner
	/// drawn so that the form can paint the size bars from its DrawSubItem handler; headers,
	/// and items outside the Details view, are drawn as usual.
	/// </summary>
	public class ListViewNF : ListView {
		public ListViewNF() {
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
			this.OwnerDraw = true;
		}

		#region OnDrawColumnHeader
		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e) {
			e.DrawDefault = true;
			base.OnDrawColumnHeader(e);
		}
		#endregion
		#region OnDrawItem
		protected override void OnDrawItem(DrawListViewItemEventArgs e) {
			if (this.View != View.Details) e.DrawDefault = true;
			else if (e.Item.Selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
			base.OnDrawItem(e);
		}
		#endregion
	}
}
