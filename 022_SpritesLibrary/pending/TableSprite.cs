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
	public class TableSprite : Sprite
	{
		public TableSprite(params object[] args) { }
		public dynamic FieldDataTypeChanged(params object[] args) { return null; }
		public dynamic IsFieldRelational(params object[] args) { return null; }
		public dynamic IsFormulaField(params object[] args) { return null; }
		public dynamic datatable;
		public dynamic deleteFieldInViews(params object[] args) { return null; }
		public dynamic getAllDetails(params object[] args) { return null; }
		public dynamic getFieldIndex(params object[] args) { return null; }
		public dynamic grid;
		public dynamic hasTreebleField(params object[] args) { return null; }
		public dynamic isFieldRelational(params object[] args) { return null; }
		public dynamic largegrid;
		public dynamic largegrid_DoubleClick(params object[] args) { return null; }
		public dynamic largetable;
		public dynamic relations;
		public dynamic setFieldType(params object[] args) { return null; }
		public dynamic variants;
		public static dynamic nameHeader;
	}
}
