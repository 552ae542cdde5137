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
	public class OperationSprite : Sprite
	{
		public void prepareNodes(ref TreeNode a, ref TreeNode b, ref TreeNode c, ref TreeNode d, ArrayList x, ArrayList y) { }
		public string operationName = "";
		public dynamic addParam(params object[] args) { return null; }
		public dynamic containsParam(params object[] args) { return null; }
		public dynamic deleteParam(params object[] args) { return null; }
		public dynamic deleteProcess(params object[] args) { return null; }
		public dynamic expressionContainsAnyParam(params object[] args) { return null; }
		public dynamic expressionContainsRetField(params object[] args) { return null; }
		public dynamic flowSprites;
		public dynamic getUsedEntitiesData(params object[] args) { return null; }
		public dynamic getUsedRets(params object[] args) { return null; }
		public dynamic replaceEntityInExpression(params object[] args) { return null; }
		public dynamic replaceFieldInExpression(params object[] args) { return null; }
		public dynamic replaceParam(params object[] args) { return null; }
		public dynamic replaceParamInExpression(params object[] args) { return null; }
		public dynamic replaceRetInExpression(params object[] args) { return null; }
		public dynamic replaceVarInExpression(params object[] args) { return null; }
		public dynamic setParamOutputValue(params object[] args) { return null; }
	}
}
