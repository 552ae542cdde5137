using System.Collections;
namespace FactoriesCommon
{
	/// <summary>
	/// This class contains a list of errors defined on the system.
	/// </summary>
	public static class Reporter
	{

		//This is the report to be sent to the client; It contains a local part (factory level errors+ server level errors)
		//and remoted errors.
		static ArrayList report = new ArrayList();
		/// <summary>
		/// The setter ignores any value given, so the list itself can never be replaced, only
		/// changed.
		/// </summary>
		static public ArrayList Report
			{
				get { return report; }
				set {}
			}
	}
}
