/*
 * Drives ReportsLibrary the way a generated application and a user would. Reports are built from
 * two small in-memory data sets and shown through ReportsManager, and the form's private fields
 * and handlers are reached by reflection through Get and Call. Before each test, the constructor
 * copies a fresh Columns.xml beside the program. Dispose closes every open ReportsForm, then waits
 * until the saved file contains end_Data. Modal dialogs are answered by WhenDialogShows, whose
 * timer must be armed before the handler that opens the dialog is called. The printing tests count
 * pages either through a preview controller or by calling Report.print directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ReportsLibrary;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace Tests.ReportsLibrary
{
	/// <summary>
	/// The jobs of 017 as generated applications start them (Report, append, ReportsManager.viewReports)
	/// and as the user does them in ReportsForm (its handlers are called; dialogs are answered by a timer).
	/// Printing needs a printer (CUPS with the PDF queue, see the README).
	/// </summary>
	public class ReportsLibraryTests : IDisposable
	{
		private readonly string columnsXml = Path.Combine(Application.StartupPath, "Columns.xml");

		public ReportsLibraryTests()
		{
			// ReportsForm reads Columns.xml beside the program; start each test from the shipped seed.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Columns.xml"), columnsXml, true);
		}

		public void Dispose()
		{
			// The list is copied first because closing a form changes Application.OpenForms during
			// the loop.
			foreach (Form f in new List<Form>(openReportsForms()))
				f.Close();
			// Closing a ReportsForm saves Columns.xml; waiting for its end marker keeps the next
			// test's seed copy from meeting a file still being written.
			waitUntilWritten(columnsXml, "end_Data");
		}

		// ---- jobs ----

		[Fact]
		public void ViewReports_ShowsATabPerReport_AndTheFocusedReportsDataSetAndRelations()
		{
			Report stock = new Report("Stock");
			stock.append(Stock());
			Report orders = new Report("Orders");
			orders.append(Shop());

			ReportsForm form = View(stock, orders);

			// The document manager's first child holds one tab per report, in the order the
			// reports were added.
			TabControl tabs = (TabControl)Get<Control>(form, "documentManager").Controls[0];
			Assert.Equal(new[] { "Stock", "Orders" }, new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text });
			// A tab shows the report's own Surface control, the same instance.
			Assert.Same(orders.Surface, tabs.TabPages[1].Controls[0]);
			ComboBox dataSets = Get<ComboBox>(form, "DSComboBox");
			ComboBox relations = Get<ComboBox>(form, "tablesRelationsComboBox");
			ComboBox styles = Get<ComboBox>(form, "tablesPrintingStylesComboBox");
			Assert.Equal("Shop", dataSets.SelectedItem);
			Assert.Equal(new object[] { "CustomerOrders", "Without Relations" }, items(relations));
			// The data set's first relation is presented, which forces and locks "Table Per Page".
			Assert.Equal("CustomerOrders", orders.getMyDataSet("Shop").activeRelation.RelationName);
			Assert.IsType<PSMDSWritingStyle>(orders.style.mdsStyle);
			Assert.False(styles.Enabled);

			// Switching tabs refills the combo boxes for the focused report: Stock has no
			// relation, so only "Without Relations" remains and the style choice is enabled again.
			tabs.SelectedIndex = 0;
			Assert.Equal("Stock", dataSets.SelectedItem);
			Assert.Equal(new object[] { "Without Relations" }, items(relations));
			Assert.True(styles.Enabled);
		}

		[Fact]
		public void PageSetupLandscape_GoesToEveryReport_AndPrintPreviewPrintsItsPages()
		{
			assertPrinter();
			Report a = new Report("A");
			a.append(Shop());
			Report b = new Report("B");
			b.append(Stock());
			ReportsForm form = View(a, b);

			// Armed before the handler is called, so the timer is already running when the modal
			// page setup dialog blocks that call.
			WhenDialogShows(dialog =>
			{
				find<RadioButton>(dialog, "Landscape").Checked = true;
				find<Button>(dialog, "OK").PerformClick();
			});
			Call(form, "pageSetupMenuItem_Click", null, EventArgs.Empty);

			PaperSize paper = Get<PrintDocument>(form, "printDocument").DefaultPageSettings.PaperSize;
			foreach (Report r in new[] { a, b })
			{
				// Landscape swaps the sides: the report and its surface take the paper's height as
				// width and its width as height.
				Assert.Equal(new[] { paper.Height, paper.Width }, new[] { r.pageWidth, r.pageHeight });
				Assert.Equal(new[] { paper.Height, paper.Width }, new[] { r.Surface.pageWidth, r.Surface.pageHeight });
			}
			Assert.True(a.pageWidth > a.pageHeight);

			PrintDocument doc = Get<PrintDocument>(form, "printDocument");
			int pages = 0;
			bool more = true;
			// Counts each page the preview asks for; more keeps the HasMorePages value this
			// handler sees on the last page.
			doc.PrintPage += (s, e) => { pages++; more = e.HasMorePages; };
			// Closes the preview dialog 1500 ms after the timer starts, which lets the blocking
			// handler call below return.
			WhenDialogShows(dialog => dialog.Close(), 1500);
			Call(form, "printPrevMenuItem_Click", null, EventArgs.Empty);

			// Report A (relation, a page per customer), report B, and the pages that end each report.
			Assert.True(pages >= 4, "pages: " + pages);
			Assert.False(more);
		}

		[Fact]
		public void PrintStyleChoice_NormalPrintsTheDataSetOnOnePage_TablePerPageATablePerPage()
		{
			assertPrinter();
			Report report = new Report("Orders");
			report.append(Shop());
			ReportsForm form = View(report);
			ComboBox styles = Get<ComboBox>(form, "tablesPrintingStylesComboBox");
			// The relation is cleared first, because an active relation forces and locks Table Per
			// Page, as the first test shows.
			Get<ComboBox>(form, "tablesRelationsComboBox").SelectedItem = "Without Relations";
			Assert.True(styles.Enabled);

			styles.SelectedItem = "Normal";
			Assert.IsType<NormalMDSWritingStyle>(report.style.mdsStyle);
			// Normal puts both of Shop's tables on one page; only pages with dark pixels are
			// counted.
			Assert.Equal(1, inkedPages(Preview(form)));

			styles.SelectedItem = "Table Per Page";
			Assert.IsType<PSMDSWritingStyle>(report.style.mdsStyle);
			// Table Per Page gives Customers and Orders a page each, 2 in all.
			Assert.Equal(2, inkedPages(Preview(form)));
		}

		[Fact]
		public void ColumnSettings_FromColumnForm_AreSavedToColumnsXml_AndReadBack()
		{
			Report report = new Report("Orders");
			report.append(Shop());
			ReportsForm form = View(report);
			Get<ComboBox>(form, "tablesRelationsComboBox").SelectedItem = "Without Relations";
			MyColumn name = ((ColumnsCollection)report.getMyDataSet("Shop").tabelsColumns[0])["Name"];
			// Painting once gives the columns the positions that the right-click below aims at.
			paint(report);

			// A width that is not a number falls back to 100; a number is taken.
			rightClickAndAnswer(report, name, "wide");
			Assert.Equal(100, name.Width);
			rightClickAndAnswer(report, name, "150");
			Assert.Equal(150, name.Width);

			form.Close();
			waitUntilWritten(columnsXml, "end_Data");
			// The saved XML carries the width accepted from the dialog.
			Assert.Contains("width=\"150\"", File.ReadAllText(columnsXml));

			Report again = new Report("Orders");
			again.append(Shop());
			View(again);
			Assert.Equal(150, ((ColumnsCollection)again.getMyDataSet("Shop").tabelsColumns[0])["Name"].Width);
			// Only the edited column comes back as 150; Id keeps a width of its own.
			Assert.NotEqual(150, ((ColumnsCollection)again.getMyDataSet("Shop").tabelsColumns[0])["Id"].Width);
		}

		[Fact]
		public void ExportToWord_TypesTheTextsAndATablePerDataTable()
		{
			Report report = new Report("Orders");
			report.append("Orders of the month");
			report.append(Shop());
			ReportsForm form = View(report);

			Call(form, "wordMenuItem_Click", null, EventArgs.Empty);

			Word.ApplicationClass word = Word.ApplicationClass.Active;
			Assert.True(word.Visible);
			Word.Document doc = word.Documents[1];
			Assert.StartsWith("Hello\n\nHiOrders of the month", doc.Content.Text);
			Assert.Equal(2, doc.Tables.Count);
			// Each table is one header row plus one row per data row: Customers 2+1 rows by 2
			// columns, Orders 3+1 rows by 3 columns.
			Assert.Equal(new[] { 3, 2 }, new[] { doc.Tables[1].Rows.Count, doc.Tables[1].Columns.Count });
			Assert.Equal(new[] { 4, 3 }, new[] { doc.Tables[2].Rows.Count, doc.Tables[2].Columns.Count });
			// Each table holds its column names, then its rows.
			Assert.Contains(" Id\r\aName\r\a\r\a1\r\aAda\r\a\r\a2\r\aBlaise\r\a\r\a OrderId\r\aCustomerId\r\aProduct\r\a\r\a10\r\a1\r\aNotebook\r\a", doc.Content.Text);
		}

		[Fact]
		public void FirstRun_WithoutColumnsXml_ViewsReports_AndKeepsSettingsOfDataSetsNotViewed()
		{
			// Starts with no settings file, so viewing must work without it and the close must
			// create it.
			File.Delete(columnsXml);
			Report report = new Report("Orders");
			report.append(Shop());
			ReportsForm form = View(report);
			((ColumnsCollection)report.getMyDataSet("Shop").tabelsColumns[1])["Product"].Width = 150;
			// Closing the form is what writes the file.
			form.Close();
			waitUntilWritten(columnsXml, "end_Data");

			// A session with another data set only keeps Shop's settings among the saved columns.
			Report stock = new Report("Stock");
			stock.append(Stock());
			View(stock).Close();
			waitUntilWritten(columnsXml, "end_Data");

			Report again = new Report("Orders");
			again.append(Shop());
			View(again);
			// Shop's Product width survives a later session that viewed only Stock.
			Assert.Equal(150, ((ColumnsCollection)again.getMyDataSet("Shop").tabelsColumns[1])["Product"].Width);
		}

		[Fact]
		public void Refresh_AfterScrolling_PutsTheDataBack_AndTheNextScrollStartsFromThere()
		{
			Report report = new Report("Orders");
			report.append(Shop());
			ReportsForm form = View(report);
			scroll(report, "hScrollBar", 2);
			scroll(report, "vScrollBar", 3);
			// Scroll values are steps: 2 horizontal steps move 102 px and 3 vertical steps 300 px
			// off the 15 px start, so 51 px and 100 px per step.
			Assert.Equal(new Point(15 - 102, 15 - 300), report.data[0].position);

			// The toolbar handler gets the form's own refresh button, as a click on it would send.
			Call(form, "dotNetToolbar1_ButtonClick", null, new DotNetWidgets.DotNetToolbarItemClickEventArgs(Get<DotNetWidgets.DotNetToolbarButtonItem>(form, "RefreshButton")));
			Assert.Equal(new Point(15, 15), report.data[0].position);
			Assert.Equal(827, report.Surface.pageWidth);
			scroll(report, "vScrollBar", 1);
			// After the refresh, a vertical value of 1 moves 100 px from the reset origin, not on
			// from the earlier 300.
			Assert.Equal(new Point(15, 15 - 100), report.data[0].position);
		}

		// ---- rules the printing rests on ----

		[Fact]
		public void Printing_AnItemThatEndsNearThePageFoot_StartsTheNextItemAtTheTopOfTheNextPage()
		{
			// Some of these lengths end the data set near the page foot; the text after it then
			// starts the second page, and no page stays empty.
			for (int rows = 30; rows < 50; rows++)
			{
				DataSet ds = new DataSet("Notes");
				DataTable lines = ds.Tables.Add("Lines");
				lines.Columns.Add("Text", typeof(string));
				for (int i = 0; i < rows; i++)
					lines.Rows.Add("Line " + i);
				Report report = new Report("Notes");
				report.append("Title");
				report.append(ds);
				report.append("After");
				Assert.True(printedPages(report) <= 2, rows + " rows");
			}
		}

		[Fact]
		public void TablePerPage_WithARelation_ContinuesLongChildTablesOnNextPages_AndPrintsAgainTheSame()
		{
			DataSet ds = Shop();
			for (int i = 0; i < 150; i++)
				ds.Tables["Orders"].Rows.Add(100 + i, 1, "Item " + i);
			Report report = new Report("Orders");
			report.append(ds);
			// The relation and the style are set directly on the report, so no window is involved
			// in this test.
			report.getMyDataSet("Shop").setActiveRelation("CustomerOrders");
			report.style.mdsStyle = new PSMDSWritingStyle();

			int first = printedPages(report);
			// Customer 1's 151 orders need several pages, customer 2 one more.
			Assert.InRange(first, 4, 10);
			// A second print must give the same count; state left over from the first print would
			// change it.
			Assert.Equal(first, printedPages(report));

			ds.Tables["Orders"].Rows.Clear();
			// With the orders cleared, only the two customers remain, and the count drops to 3.
			Assert.Equal(3, printedPages(report));
		}

		// ---- helpers ----

		private static DataSet Shop()
		{
			DataSet ds = new DataSet("Shop");
			DataTable customers = ds.Tables.Add("Customers");
			customers.Columns.Add("Id", typeof(int));
			customers.Columns.Add("Name", typeof(string));
			customers.Rows.Add(1, "Ada");
			customers.Rows.Add(2, "Blaise");
			DataTable orders = ds.Tables.Add("Orders");
			orders.Columns.Add("OrderId", typeof(int));
			orders.Columns.Add("CustomerId", typeof(int));
			orders.Columns.Add("Product", typeof(string));
			orders.Rows.Add(10, 1, "Notebook");
			orders.Rows.Add(11, 2, "Pencil");
			orders.Rows.Add(12, 2, "Ruler");
			// CustomerOrders links Customers.Id to Orders.CustomerId: Ada has order 10, Blaise has
			// 11 and 12.
			ds.Relations.Add("CustomerOrders", customers.Columns["Id"], orders.Columns["CustomerId"]);
			return ds;
		}

		private static DataSet Stock()
		{
			DataSet ds = new DataSet("Stock");
			DataTable items = ds.Tables.Add("Items");
			items.Columns.Add("Product", typeof(string));
			items.Columns.Add("Count", typeof(int));
			items.Rows.Add("Notebook", 40);
			return ds;
		}

		/// <summary>As generated code does it; returns the window viewReports opened.</summary>
		private static ReportsForm View(params Report[] reports)
		{
			// Forms already open are remembered, so the window viewReports adds can be told apart
			// from them.
			List<Form> before = openReportsForms();
			ReportsManager rm = new ReportsManager();
			foreach (Report r in reports)
				rm.addReport(r);
			// viewReports returns while its window is still open, so the window is found
			// afterwards in Application.OpenForms.
			rm.viewReports();
			foreach (Form f in openReportsForms())
				if (!before.Contains(f))
					return (ReportsForm)f;
			throw new InvalidOperationException("viewReports opened no window");
		}

		private static List<Form> openReportsForms()
		{
			List<Form> forms = new List<Form>();
			foreach (Form f in Application.OpenForms)
				if (f is ReportsForm)
					forms.Add(f);
			return forms;
		}

		/// <summary>Answers the next modal dialog (after the delay) on the UI thread, then closes it if still open.</summary>
		private static void WhenDialogShows(Action<Form> answer, int delay = 300)
		{
			// A Windows Forms timer ticks on the UI thread, so it keeps firing while a modal
			// dialog's message loop blocks the caller.
			Timer timer = new Timer();
			timer.Interval = delay;
			int ticks = 0;
			timer.Tick += (s, e) =>
			{
				foreach (Form f in new List<Form>(openForms()))
				{
					// The first modal form found is answered; the timer is stopped before the
					// answer runs, so the same dialog is not answered twice.
					if (f.Modal)
					{
						timer.Stop();
						try { answer(f); }
						finally { if (f.Visible) f.Close(); }
						return;
					}
				}
				// Gives up after 51 ticks without a modal form, about 15 s at the default 300 ms
				// delay.
				if (++ticks > 50)
					timer.Stop();
			};
			timer.Start();
		}

		private static IEnumerable<Form> openForms()
		{
			// Yields lazily from the live collection, so callers copy it into a list before
			// closing forms.
			foreach (Form f in Application.OpenForms)
				yield return f;
		}

		private static T find<T>(Control parent, string text) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				// Ampersands are removed so mnemonic captions such as "&OK" match; the search is
				// depth-first and returns the first match, or null.
				if (c is T && c.Text.Replace("&", "").Contains(text))
					return (T)c;
				T inner = find<T>(c, text);
				if (inner != null)
					return inner;
			}
			return null;
		}

		/// <summary>Without one, Mono's print dialogs and print controllers refuse.</summary>
		private static void assertPrinter()
		{
			Assert.True(PrinterSettings.InstalledPrinters.Count > 0, "printing needs a printer (CUPS with the PDF queue, see the README)");
		}

		private static void paint(Report report)
		{
			using (Bitmap bmp = new Bitmap(900, 900))
			using (Graphics g = Graphics.FromImage(bmp))
				report.write(g, new Rectangle(0, 0, 900, 900));
		}

		private static void rightClickAndAnswer(Report report, MyColumn column, string width)
		{
			WhenDialogShows(dialog =>
			{
				ColumnForm columnForm = (ColumnForm)dialog;
				Assert.Equal(column.name, columnForm.nameLabel.Text);
				columnForm.widthTextBox.Text = width;
				columnForm.AcceptButton.PerformClick();
			});
			// 5 px inside the column's top-left corner, in the coordinates set by the last paint.
			Point p = new Point(column.position.X + 5, column.position.Y + 5);
			// Calls the surface's mouse-down handler directly; the right button opens the column
			// dialog that the timer answers.
			Call(report.Surface, "Page_MouseDown", report.Surface, new MouseEventArgs(MouseButtons.Right, 1, p.X, p.Y, 0));
		}

		/// <summary>The pages the form's print document makes, as the preview gets them.</summary>
		private static PreviewPageInfo[] Preview(ReportsForm form)
		{
			PrintDocument doc = Get<PrintDocument>(form, "printDocument");
			PreviewPrintController controller = new PreviewPrintController();
			// A preview controller keeps each page as an image instead of sending it to the
			// printer.
			doc.PrintController = controller;
			doc.Print();
			return controller.GetPreviewPageInfo();
		}

		private static int inkedPages(PreviewPageInfo[] pages)
		{
			int inked = 0;
			foreach (PreviewPageInfo page in pages)
			{
				Bitmap bmp = (Bitmap)page.Image;
				bool ink = false;
				// Samples every third pixel in both directions and stops at the first pixel below
				// 0.5 brightness; a page with none counts as blank.
				for (int y = 0; y < bmp.Height && !ink; y += 3)
					for (int x = 0; x < bmp.Width && !ink; x += 3)
						ink = bmp.GetPixel(x, y).GetBrightness() < 0.5f;
				if (ink)
					inked++;
			}
			return inked;
		}

		/// <summary>Calls Report.print page by page, as the form's PrintPage does, until it is done.</summary>
		private static int printedPages(Report report)
		{
			int pages = 0;
			using (Bitmap bmp = new Bitmap(827, 1169))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				// The first call always counts one page; print returns true while more pages
				// follow, and the cap of 100 stops a report that never finishes.
				do
					pages++;
				while (report.print(g, report.Surface.DisplayRectangle) && pages < 100);
			}
			return pages;
		}

		/// <summary>As the user drags a scrollbar of the report's surface to the value.</summary>
		private static void scroll(Report report, string scrollBar, int value)
		{
			Get<ScrollBar>(report.Surface, scrollBar).Value = value;
			// Setting Value in code raises no Scroll event, so the handler is called by hand with
			// the same value.
			Call(report.Surface, scrollBar + "_Scroll", report.Surface, new ScrollEventArgs(ScrollEventType.ThumbPosition, value));
		}

		private static void waitUntilWritten(string path, string end)
		{
			for (int i = 0; i < 50; i++)
			{
				try
				{
					// FileShare.None fails while the file is still held open, and that IOException
					// is retried; after 50 tries, about 5 s, it returns without failing.
					using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
					using (StreamReader reader = new StreamReader(fs))
						if (reader.ReadToEnd().Contains(end))
							return;
				}
				catch (IOException) { }
				System.Threading.Thread.Sleep(100);
			}
		}

		private static object[] items(ComboBox combo)
		{
			object[] all = new object[combo.Items.Count];
			combo.Items.CopyTo(all, 0);
			return all;
		}

		private static T Get<T>(object target, string field)
		{
			// Reads a private instance field; a wrong name makes GetField return null and the call
			// throw.
			return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
		}

		private static void Call(object target, string method, params object[] args)
		{
			try
			{
				target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				// Rethrows the handler's own exception, so failures inside it appear without the
				// reflection wrapper.
				throw e.InnerException;
			}
		}
	}
}
