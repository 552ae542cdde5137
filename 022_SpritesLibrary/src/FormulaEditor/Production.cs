using System;

namespace SpritesLibrary.FormulaEditor
{
	/// <summary>
	/// A production of the formula grammar: lhs (a non-terminal) derives rhs, a string of
	/// grammar symbols; "#" is the empty string.
	/// </summary>
	public class Production
	{
		public char lhs;
		public string rhs;

		public Production(char lhs, string rhs)
		{
			this.lhs = lhs;
			this.rhs = rhs;
		}

		public bool isEmpty()
		{
			return rhs == "#";
		}

		public override string ToString()
		{
			return lhs + " -> " + rhs;
		}
	}
}
