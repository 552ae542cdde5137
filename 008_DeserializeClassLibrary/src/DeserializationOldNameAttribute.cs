/*
 * Field attribute that records an earlier field name, stored as given and returned by OldName.
 */
using System;

namespace DeserializeClassLibrary
{
	[AttributeUsage(AttributeTargets.Field,AllowMultiple=true,Inherited=true)]
	public sealed class DeserializationOldNameAttribute : Attribute
	{
		private string oldName;
		
		public DeserializationOldNameAttribute(string oldName)
		{
			this.oldName = oldName;
		}

		public string OldName
		{
			get{return oldName;}
		}
	}
}
