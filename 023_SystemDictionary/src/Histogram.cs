/*
 * Describes a histogram in the same shape as Chart: the x-axis source, label, type and label
 * visibility are fixed at construction, and a settable YHistogramCollection holds the y series.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for Histogram.
	/// </summary>
	public class Histogram
	{
		private string xAxis;
		private string xLabel;
		private string type;
		private bool showLabels;
		
		/// <summary>
		/// Null until YValues is assigned; the constructor never creates it.
		/// </summary>
		private YHistogramCollection yValues;
		
		public Histogram(string xAxis, string xLabel, string type, bool showLabels)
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

		public YHistogramCollection YValues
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
