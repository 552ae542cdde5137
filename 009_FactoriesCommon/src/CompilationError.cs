/*
 * Serializable holder of a line number, error text and file name.
 */
using System;

namespace FactoriesCommon
{
	[Serializable]
	public class CompilationError
	{
		public CompilationError()
		{
		}
		public int Line;
		public string ErrorText = "";
		public string FileName = "";
	}


}
