/*
 * Describes a report by ID, name, display name and process name, with five presentation flags
 * fixed at construction. Columns, filters, a chart and a histogram are attached afterwards through
 * setters and stay null until then. Nothing ties the flags to the attached parts: IsChart can be
 * true while MyChart is still null, so a reader of IsChart cannot assume MyChart is set.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for Report.
	/// </summary>
	public class Report
	{
		/// <summary>
		/// The flags are independent; several can be true at once, and nothing here checks their
		/// combination.
		/// </summary>
		public Report(long id, string name, string displayname, string processname,
			bool isTabular, bool isChart, bool isHistogram, bool isCard, bool isBreak)
		{
			this.id = id;
			this.name = name;
			this.displayname = displayname;
			this.processname = processname;
			this.isTabular = isTabular;
			this.isChart = isChart;
			this.isHistogram = isHistogram;
			this.isCard = isCard;
			this.isBreak = isBreak;
		}

		private long id;
		private string name;
		private string displayname;
		private string processname;
		private bool isTabular;
		private bool isChart;
		private bool isHistogram;
		private bool isCard;
		private bool isBreak;

		/// <summary>
		/// Null until Columns and Filters are assigned; the constructor creates neither.
		/// </summary>
		ReportColumnCollection columns;
		ReportFiltersCollection filters;

		Histogram _histogram;
		Chart _chart;

		public long ID
		{
			get 
			{ 
				return id; 
			}
		}

		public string Name
		{
			get 
			{ 
				return name; 
			}
		}

		public string DisplayName
		{
			get 
			{ 
				return displayname; 
			}
		}

		public string ProcessName
		{
			get 
			{ 
				return processname; 
			}
		}

		public bool IsTabular
		{
			get 
			{ 
				return isTabular; 
			}
		}

		public bool IsChart
		{
			get 
			{ 
				return isChart; 
			}
		}

		public bool IsHistogram
		{
			get 
			{ 
				return isHistogram; 
			}
		}

		public bool IsBreak
		{
			get 
			{ 
				return isBreak; 
			}
		}

		public bool IsCard
		{
			get 
			{ 
				return isCard; 
			}
		}

		public ReportColumnCollection Columns
		{
			get 
			{ 
				return columns; 
			}
			set 
			{ 
				columns = value; 
			}
		}

		public ReportFiltersCollection Filters
		{
			set 
			{ 
				filters = value; 
			}
			get 
			{ 
				return filters; 
			}
		}

		public Chart MyChart
		{
			get 
			{ 
				return _chart; 
			}
			set 
			{ 
				_chart = value; 
			}
		}

		public Histogram MyHistogram
		{
			get 
			{ 
				return _histogram; 
			}
			set 
			{ 
				_histogram = value; 
			}
		}
	}
}
