namespace FactoriesCommon
{
	/// <summary>
	/// Base of the template-facing artifact wrappers a factory defines (XInterface classes), the
	/// type a relation wrapper returns as its DestinationArtifact.
	/// </summary>
	public class IFactoryArtifactInterface
	{
		public IFactoryArtifactInterface()
			{
			
			}
	}
}
