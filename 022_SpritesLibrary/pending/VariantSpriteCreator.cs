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
namespace SpritesLibrary.SpriteCreators
{
	[Serializable]
	public class VariantSpriteCreator : SpriteCreator
	{
		public VariantSpriteCreator(params object[] args) { }
	}
}
