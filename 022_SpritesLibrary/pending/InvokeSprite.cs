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
	public class InvokeSprite : OperationSprite
	{
		public enum PortType { Retrieve, RerieveDS, Initialize, Delete, Insert, Update, Workflow, Crud, Exit, Break, Alert }
		public void prepareMenuAndNodes(ref MenuItem a, ref MenuItem b, ref MenuItem c, ref MenuItem d, ref TreeNode e, ref TreeNode f, ref TreeNode g, ref TreeNode h, ArrayList x, ArrayList y) { }
		public void prepareNodes(ref TreeNode a, ref TreeNode b, ref TreeNode c, ref TreeNode d, ArrayList x, ArrayList y) { }
		public InvokeSprite(params object[] args) { }
		public dynamic BiznessEntity;
		public dynamic CRUDsParamsDatatable;
		public dynamic VariableDataTypeChanged(params object[] args) { return null; }
		public dynamic VariableDeleted(params object[] args) { return null; }
		public dynamic crudName;
		public dynamic datatable;
		public dynamic getType(params object[] args) { return null; }
		public dynamic invokeBE;
		public dynamic invokeName;
		public dynamic joinDiagram;
		public dynamic joinString;
		public dynamic makeupDatatable;
		public dynamic outputs;
		public dynamic portType;
		public dynamic processName;
		public dynamic processParamsDatatable;
		public dynamic reusedVarDatatable;
		public dynamic selectedFields;
		public dynamic varDatatable;
	}
}
