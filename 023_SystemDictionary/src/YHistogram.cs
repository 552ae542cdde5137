/*
 * Immutable pair of a y-axis source and its label, forming one y series of a Histogram; both are
 * set only by the constructor.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for YHistogram.
	/// </summary>
	public class YHistogram
	{
		private string yAxis;
		private string yLabel;

		public YHistogram(string yAxis, string yLabel)
		{
			this.yAxis = yAxis;
			this.yLabel = yLabel;
		}

		public string YAxis
		{
			get 
			{
				return yAxis;
			}
		}

		public string YLabel
		{
			get 
			{
				return yLabel;
			}
		}
	}
}
