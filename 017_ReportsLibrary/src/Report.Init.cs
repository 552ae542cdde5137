namespace ReportsLibrary {
	using System.Drawing;

	public partial class Report {
		/// <summary>
		/// An empty report: no items, the normal style, its own drawing surface, and the running
		/// position at the page margin.
		/// </summary>
		private void init() {
			data = new DataCollection();
			style = new NormalStyle();
			currentPosition = new Point(15, 15);
			page = new Page(this);
		}
	}
}
