/*
 * Declares SA, an empty class with only a parameterless constructor.
 */
namespace CaltaVio
{
	public class SA
	{
		public SA()
		{
		}
	}
}
