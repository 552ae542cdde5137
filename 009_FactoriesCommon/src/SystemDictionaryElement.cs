using System;
namespace FactoriesCommon
{
	/// <summary>
	/// This is the relation that is kept in the dictionary.
	/// </summary>
	/// 
	[Serializable]
	public struct SystemDictionaryElement
		{
			/// <summary>
			/// This struct is copied by value, so changing a copy leaves the element in the array
			/// unchanged.
			/// </summary>
			public string name;
			public string image;
			public bool isRelation;
			public string treeImage;
			public string belongsTo;
			}

}
