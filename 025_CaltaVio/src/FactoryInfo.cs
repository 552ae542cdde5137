namespace CaltaVio
{
	/// <summary>
	/// Summary description for FactoryInfo.
	/// </summary>
	public class FactoryInfo
	{
		/// <summary>
		/// Starts as an empty string rather than null.
		/// </summary>
		public string Name = "";

		public FactoryInfo()
		{
		}
	}
}
