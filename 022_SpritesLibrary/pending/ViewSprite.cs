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
	public class ViewSprite : Sprite
	{
		public enum ViewType { DataView, MasterView, DetailView, AttachedView }
		public ViewSprite(params object[] args) { }
		public dynamic BiznessEntity;
		public dynamic GetAttachedView(params object[] args) { return null; }
		public dynamic IsHaveAttachedView(params object[] args) { return null; }
		public dynamic ThisViewForm;
		public dynamic Type;
		public dynamic datatable;
		public dynamic fieldsList;
		public dynamic getNewProcessParamsTable(params object[] args) { return null; }
		public dynamic getUsedProcessParamsTable(params object[] args) { return null; }
		public dynamic getViewFormulaErrors(params object[] args) { return null; }
		public dynamic isAttached;
		public dynamic processesDataTable;
		public dynamic usesProcess(params object[] args) { return null; }
		public dynamic viewType;
	}
}
