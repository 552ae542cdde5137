using System;

namespace SpritesLibrary
{
	/// <summary>
	/// Carries a renamed view field: its name before and after the change.
	/// </summary>
	public class ChangedFieldEventArgs : EventArgs
	{
		public string oldField;
		public string newField;
	}
}
