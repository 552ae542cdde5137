using System;

namespace SpritesLibrary.FormulaEditor
{
	/// <summary>One error found in a formula: the message and where the formula belongs.</summary>
	[Serializable]
	public class ErrorInfo
	{
		public string text = "";
		public string objectName = "";
		public string fieldName = "";

		public ErrorInfo(string text)
		{
			this.text = text;
		}

		public ErrorInfo(string text, string objectName, string fieldName)
		{
			this.text = text;
			this.objectName = objectName;
			this.fieldName = fieldName;
		}

		public override string ToString()
		{
			return text;
		}
	}
}
