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
namespace SpritesLibrary
{
	[Serializable]
	public class TableSpriteData : SpriteData
	{
		public dynamic LinkSprites;
		public dynamic ViewsData;
		public dynamic currentFields;
		public dynamic flowSprites;
		public dynamic getTreeableRelation(params object[] args) { return null; }
		public dynamic hasTreebleField(params object[] args) { return null; }
		public dynamic largetable;
		public dynamic variantSprites;
	}
}
