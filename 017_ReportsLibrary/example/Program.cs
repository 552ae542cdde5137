// Short example of ReportsLibrary: a form that, like a generated report form, fills a DataSet
// (customers and their orders, related) and shows it through ReportsManager.
using System;
using System.Data;
using System.Windows.Forms;
using ReportsLibrary;

namespace ReportsExample
{
	public class ExampleForm : Form
	{
		private Button showButton;

		public ExampleForm()
		{
			showButton = new Button();
			showButton.Text = "Show report";
			showButton.Dock = DockStyle.Fill;
			showButton.Click += new EventHandler(showButton_Click);
			Controls.Add(showButton);
			ClientSize = new System.Drawing.Size(200, 60);
			Text = "Reports example";
			Load += new EventHandler(showButton_Click);
		}

		private static DataSet fill()
		{
			DataSet ds = new DataSet("Shop");
			DataTable customers = ds.Tables.Add("Customers");
			customers.Columns.Add("Id", typeof(int));
			customers.Columns.Add("Name", typeof(string));
			customers.Columns.Add("City", typeof(string));
			customers.Rows.Add(1, "Ada Lovelace", "London");
			customers.Rows.Add(2, "Blaise Pascal", "Paris");
			customers.Rows.Add(3, "Carl Gauss", "Brunswick");
			DataTable orders = ds.Tables.Add("Orders");
			orders.Columns.Add("OrderId", typeof(int));
			orders.Columns.Add("CustomerId", typeof(int));
			orders.Columns.Add("Product", typeof(string));
			orders.Columns.Add("Quantity", typeof(int));
			orders.Rows.Add(10, 1, "Notebook", 2);
			orders.Rows.Add(11, 1, "Pencil", 12);
			orders.Rows.Add(12, 2, "Calculator", 1);
			orders.Rows.Add(13, 3, "Ruler", 3);
			orders.Rows.Add(14, 3, "Compass", 1);
			ds.Relations.Add("CustomerOrders", customers.Columns["Id"], orders.Columns["CustomerId"]);
			return ds;
		}

		// What a generated report form does with the data set its business layer returns.
		private void showButton_Click(object sender, EventArgs e)
		{
			DataSet ds = fill();
			Report report = new Report("Orders");
			report.append(ds);
			ReportsManager rm = new ReportsManager();
			rm.addReport(report);
			rm.viewReports();
		}

		[STAThread]
		public static void Main()
		{
			Application.Run(new ExampleForm());
		}
	}
}
