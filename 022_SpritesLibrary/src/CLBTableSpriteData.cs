using System;
using System.Collections;
using System.Runtime.Serialization;

namespace SpritesLibrary
{
	/// <summary>
	/// Store specific sprite data but keeping SpriteData characteristics
	/// </summary>
	[Serializable]
	public class CLBTableSpriteData : SpriteData, ISerializable
	{
		/// <summary>
		/// Holds the table's field list; checkedFields holds the ticked ones. Both start empty and
		/// must be serializable.
		/// </summary>
		public ArrayList fields;
		public ArrayList checkedFields;

		/// <summary>
		/// Constructor
		/// </summary>
		public CLBTableSpriteData() : base()
		{
			fields = new ArrayList();
			checkedFields = new ArrayList();
		}


		/// <summary>
		/// Constructor for deserialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public CLBTableSpriteData(SerializationInfo info, StreamingContext context)
		{
			// This constructor does not call the base deserialization path, so only the four keys
			// written by GetObjectData are restored.
			name = (string)info.GetValue("spriteName", typeof(string));
			// The key is spelled "intances"; GetObjectData writes the same spelling, so both must
			// change together or saved documents will no longer load.
			instances = (SpriteCollection)info.GetValue("intances", typeof(SpriteCollection));
			fields = (ArrayList)info.GetValue("fields", typeof(ArrayList));
			checkedFields = (ArrayList)info.GetValue("checkedFields", typeof(ArrayList));
		}


		/// <summary>
		/// Serialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("spriteName", name);
			info.AddValue("intances", instances);
			info.AddValue("fields", fields);
			info.AddValue("checkedFields", checkedFields);
		}
	}
}
