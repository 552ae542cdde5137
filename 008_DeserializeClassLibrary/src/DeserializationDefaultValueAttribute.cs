/*
 * Field attribute that holds any value, stored as given when constructed and returned by
 * DefaultValue.
 */
using System;

namespace DeserializeClassLibrary
{
	[AttributeUsage(AttributeTargets.Field,AllowMultiple=true,Inherited=true)]
	public sealed class DeserializationDefaultValueAttribute : Attribute
	{
		object defaultValue;
		public DeserializationDefaultValueAttribute(object defaultValue)
		{
			this.defaultValue = defaultValue;
		}

		public object DefaultValue
		{
			get{return defaultValue;}
		}
	}
}
