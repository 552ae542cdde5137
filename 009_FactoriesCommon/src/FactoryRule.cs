using System;

namespace FactoriesCommon
{
	/// <summary>
	/// This class is serializable.
	/// </summary>
	[Serializable]
	public class FactoryRule
	{
	
		public FactoryRule()
		{
		}

		//default behaviour: creation will be always allowed.
		public virtual bool IsCreationLegal( IFactoryInterface thisInterface )
		{
			
			return true;
		}
	}
	
	public class IFactoryInterface
	{
		public IFactoryInterface()
			{
			
			}
	}
}
