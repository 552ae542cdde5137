/*
 * Offers a GenerateFactoryResources call that runs no statements and has no effect.
 */
using System.Windows.Forms;

using FactoriesCommon;

namespace CaltaVio
{
	public class Generator
	{
        public Generator()
        {
        }

		public void GenerateFactoryResources()
		{
			try
			{
			}
			catch
			{
			}
		}
	}
}
