/*
 * Field attribute whose DefaultValue depends on a type: a fixed string for string, a new empty
 * ArrayList for ArrayList, and null for any other type.
 */
using System;
using System.Collections;

namespace DeserializeClassLibrary
{
	[AttributeUsage(AttributeTargets.Field,AllowMultiple=true,Inherited=true)]
	public sealed class DeserializationDefaultValueAttributeForTypes : Attribute
	{
		object defaultValue;

		public DeserializationDefaultValueAttributeForTypes(Type type)
		{
			if(type == typeof(string)){
				defaultValue = "done";
			}
			if(type == typeof(ArrayList)){
				defaultValue = new ArrayList();
			}
		}

		public object DefaultValue
		{
			get{return defaultValue;}
		}
	}
}
