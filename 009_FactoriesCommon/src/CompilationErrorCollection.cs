using System;
using System.Collections;

namespace FactoriesCommon
{
	/// <summary>
	/// The errors an executor returns from Execute. This class is serializable.
	/// </summary>
	[Serializable]
	public class CompilationErrorCollection : CollectionBase
	{
		public CompilationError this[int index]
		{
			get { return (CompilationError)List[index]; }
		}

		public void Add(CompilationError error)
		{
			List.Add(error);
		}

		public void Add(CompilationErrorCollection errors)
		{
			foreach (CompilationError error in errors)
				List.Add(error);
		}
	}
}
