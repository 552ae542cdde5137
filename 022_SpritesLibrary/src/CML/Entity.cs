/*
 * Placeholder entity: every relation's ordinal is 0 and getAllEntities returns a new empty list.
 */
using System.Collections;

namespace SpritesLibrary.CML
{
	public class Entity
	{
		public Entity()
		{
		}

		public virtual int getOrdinalOfRelation(Relation rel, string side)
		{
			return 0;
		}

		public static ArrayList getAllEntities()
		{
			return new ArrayList();
		}
	}
}
