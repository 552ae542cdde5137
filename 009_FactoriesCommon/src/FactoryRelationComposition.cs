/*
 * FactoryRelation subclass keeping the base behavior, with a private struct pairing artifact type,
 * source flag and ordinal.
 */
using System;

namespace FactoriesCommon
{
	/// <summary>
	/// This class is serializable.
	/// </summary>
	[Serializable]
	public class FactoryRelationComposition : FactoryRelation
	{

		private struct RelationSummary
			{
				public string artifactType;
				public bool isSource;
				public string ordinal;
				
			}
		public FactoryRelationComposition()
		{

		}

	}
}
