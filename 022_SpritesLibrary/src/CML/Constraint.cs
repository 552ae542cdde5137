/*
 * Base rule type whose four check overloads all return false, so a constraint fails unless a
 * subclass overrides it.
 */
using System.Data;

namespace SpritesLibrary.CML
{
	public class Constraint
	{
		public Constraint()
		{
		}

		public virtual bool check(Entity entity)
		{
			return false;
		}

		public virtual bool check(Entity entity,object target)
		{
			return false;
		}

		public virtual bool check(Relation rel)
		{
			return false;
		}

		public virtual bool check(Relation rel, object target)
		{
			return false;
		}
	}
}
