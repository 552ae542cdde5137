/*
 * Describes a chart with an x-axis source, its label, a chart type and whether labels are shown,
 * all fixed by the constructor, plus a settable collection of y series.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for Chart.
	/// </summary>
	public class Chart
	{
		private string xAxis;
		private string xLabel;
		private string type;
		private bool showLabels;
		
		/// <summary>
		/// Not created by the constructor; YValues stays null until a caller assigns a
		/// YChartCollection.
		/// </summary>
		private YChartCollection yValues;
		
		public Chart(string xAxis, string xLabel, string type, bool showLabels)
		{
			this.xAxis = xAxis;
			this.xLabel = xLabel;
			this.type = type;
			this.showLabels = showLabels;
		}

		public string XAxis
		{
			get 
			{
				return xAxis;
			}
		}

		public string XLabel
		{
			get 
			{
				return xLabel;
			}
		}

		public string Type
		{
			get 
			{
				return type;
			}
		}

		public bool ShowLabels
		{
			get 
			{
				return showLabels;
			}
		}

		public YChartCollection YValues
		{
			get
			{
				return yValues;
			}
			set
			{
				yValues = value;
			}
		}
	}
}
