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
				string str = "done";
				object obj = str;
				defaultValue = obj;
			}
			if(type == typeof(ArrayList)){
				ArrayList ar = new ArrayList();
				defaultValue = ar;
			}
		}

		public object DefaultValue
		{
			get{return defaultValue;}
		}
	}
}
