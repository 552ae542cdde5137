/*
 * An empty class whose only member is a parameterless constructor.
 */
namespace SpritesLibrary.CML
{
	public class Relation
	{
		public Relation()
		{
		}
	}
}
