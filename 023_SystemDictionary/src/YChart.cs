/*
 * YChart pairs a y-axis value with its label, both fixed at construction; YChartCollection keeps
 * them in insertion order for index access and membership tests.
 */
using System;
using System.Collections;

namespace SystemDictionary
{
	public class YChart 
	{
		
		private string yAxis;
		private string yLabel;
		public YChart (string yAxis , string yLabel )
		{
			this.yAxis = yAxis;
			this.yLabel = yLabel ;
		}

		public string YAxis
		{
			get{return this.yAxis;}
		}

		public string YLabel
		{
			get{return this.yLabel;}
		}
	}

	public class YChartCollection : CollectionBase 
	{
		public YChartCollection ()
		{
		}

		public void Add (YChart Y)
		{
			  this.List.Add (Y);
		}
		public YChart this[int index]
		{
			get{return (YChart)this.List[index];}
		}
		/// <summary>
		/// YChart does not override Equals, so this finds only the same instance, not an equal
		/// pair.
		/// </summary>
		public bool Contains(YChart ychart)
		{
			foreach(YChart y in this)
			{
				if (y.Equals (ychart))
						return true;
			}
			return false;
		}
	}
}
