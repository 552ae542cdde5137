/*
 * Empty serializable class with only a public parameterless constructor.
 */
using System;

namespace DeserializeClassLibrary
{
	[Serializable]
	public class OldTypesSubstitute
	{
		public OldTypesSubstitute()
		{
		}
	}
}
