using System;

namespace SpritesLibrary
{
	/// <summary>
	/// The data behind one or more sprites (its instances). Every sprite drawn for the same data is
	/// listed in instances; NotifyAll hands a change to all of them through Sprite.update.
	/// </summary>
	[Serializable]
	public class SpriteData
	{
		public string name = "";
		public SpriteCollection instances = new SpriteCollection();
		private int id = 0;

		public SpriteData()
		{
		}

		public virtual void addInstance(Sprite sprite)
		{
			instances.AddIfNotExists(sprite);
		}

		public virtual void removeInstance(Sprite sprite)
		{
			instances.Remove(sprite);
		}

		public void clearEnstances()
		{
			instances.Clear();
		}

		/// <summary>
		/// Tells every instance that the data changed, so each one can redraw or refill its controls.
		/// </summary>
		public virtual void NotifyAll()
		{
			foreach (Sprite sprite in instances.clone())
			{
				sprite.update(this);
			}
		}

		public void setID(int val)
		{
			id = val;
		}

		/// <summary>
		/// The data counts as removed once no sprite shows it any more.
		/// </summary>
		public bool isRemoved()
		{
			return instances.Count == 0;
		}
	}
}
