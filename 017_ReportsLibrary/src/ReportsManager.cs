/*
 * Keeps reports in a collection created at construction; viewReports shows a new ReportsForm and
 * then passes it the whole collection to display.
 */
using DotNetWidgets;
using ReportsLibrary;

namespace ReportsLibrary
{
	public class ReportsManager
	{
		private ReportsCollection reports;
		
		public ReportsManager()
		{
			reports = new ReportsCollection();
		}
		
		public void addReport(Report report)
				
		{
			reports.Add(report);
		}
		
		public void removeReport(Report report)
					
		{
			reports.Remove(report);
		}
		
		public void viewReports()
		{
			ReportsForm reportForm = new ReportsForm();
			
			reportForm.Show();
			reportForm.viewReports(reports);
		}
	}
}
