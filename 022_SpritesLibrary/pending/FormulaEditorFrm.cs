// Temporary declaration until the BizForge types of issue 5 are in (the file of the same name under src/ replaces it).
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.SpriteCreators;
using SpritesLibrary.FormulaEditor;
namespace SpritesLibrary.FormulaEditor
{
	[Serializable]
	public class FormulaEditorFrm : System.Windows.Forms.Form
	{
		public FormulaEditorFrm(params object[] args) { }
		public dynamic FormulaTextBox;
		public dynamic getErrorsInFormula(params object[] args) { return null; }
		public dynamic getReturnedType(params object[] args) { return null; }
	}
}
