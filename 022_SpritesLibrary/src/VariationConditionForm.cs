/*
 * A dialog for editing the boolean condition on a variation link between sprites. The condition
 * text box is read-only, so its text changes only through the formula button. That button gathers
 * field names and types from the tables related to the link's destination variant and opens a
 * formula editor with them. On OK, the result is written to the text box, to the VariationSprite's
 * condition and to its destination VariantSprite's Condition. OK and Cancel only close the dialog
 * with the matching DialogResult.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace SpritesLibrary
{
	public class VariationConditionForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Public so the caller can preset the current condition before showing the dialog and read
		/// it back afterwards.
		/// </summary>
		public System.Windows.Forms.TextBox CaseTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button OK_Button;
		private System.Windows.Forms.Button Cancel_button;

		/// <summary>
		/// Must be a VariationSprite whose dest is a VariantSprite, because formulaButton_Click
		/// casts to both and any other type throws InvalidCastException.
		/// </summary>
		private Sprite sprite;
		private System.Windows.Forms.Button formulaButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public VariationConditionForm(Sprite sp)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			sprite =sp;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			CaseTextBox = new TextBox();
			label1 = new Label();
			OK_Button = new Button();
			Cancel_button = new Button();
			this.formulaButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// CaseTextBox
			// 
			this.CaseTextBox.AcceptsReturn = true;
			this.CaseTextBox.BackColor = System.Drawing.Color.White;
			this.CaseTextBox.Location = new System.Drawing.Point(24, 64);
			this.CaseTextBox.Multiline = true;
			this.CaseTextBox.Name = "CaseTextBox";
			this.CaseTextBox.ReadOnly = true;
			this.CaseTextBox.Size = new System.Drawing.Size(208, 56);
			this.CaseTextBox.TabIndex = 0;
			this.CaseTextBox.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 24);
			this.label1.TabIndex = 1;
			this.label1.Text = "Enter The Condition Here :";
			// 
			// OK_Button
			// 
			this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK_Button.Location = new System.Drawing.Point(80, 144);
			this.OK_Button.Name = "OK_Button";
			this.OK_Button.Size = new System.Drawing.Size(64, 32);
			this.OK_Button.TabIndex = 2;
			this.OK_Button.Text = "OK";
			// 
			// Cancel_button
			// 
			this.Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel_button.Location = new System.Drawing.Point(184, 144);
			this.Cancel_button.Name = "Cancel_button";
			this.Cancel_button.Size = new System.Drawing.Size(64, 32);
			this.Cancel_button.TabIndex = 3;
			this.Cancel_button.Text = "Cancel";
			// 
			// formulaButton
			// 
			this.formulaButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.formulaButton.Location = new System.Drawing.Point(232, 64);
			this.formulaButton.Name = "formulaButton";
			this.formulaButton.Size = new System.Drawing.Size(88, 56);
			this.formulaButton.TabIndex = 8;
			this.formulaButton.Text = "Get Formula";
			this.formulaButton.Click += new System.EventHandler(this.formulaButton_Click);
			// 
			// VariationConditionForm
			// 
			this.AcceptButton = this.OK_Button;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.Cancel_button;
			this.ClientSize = new System.Drawing.Size(344, 198);
			this.Controls.Add(this.formulaButton);
			this.Controls.Add(this.Cancel_button);
			this.Controls.Add(this.OK_Button);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.CaseTextBox);
			this.Name = "VariationConditionForm";
			this.Text = "Variation Condition";
			this.ResumeLayout(false);

		}
		#endregion

		private void formulaButton_Click(object sender, System.EventArgs e)
		{
			TreeNode BE_Node=new TreeNode("Ents");

			ArrayList allVarsList = new ArrayList();
			ArrayList typesList = new ArrayList();

			// PrepareNodes fills the three collections together, so allVarsList[i] and
			// typesList[i] always describe the same field that appears under BE_Node.
			PrepareNodes((VariationSprite)sprite, ref BE_Node, ref allVarsList, ref typesList);

			SpritesLibrary.FormulaEditor.FormulaEditorFrm formulaEditor = new SpritesLibrary.FormulaEditor.FormulaEditorFrm(null, BE_Node, null, null, allVarsList, typesList, "VariationLinks", "bool");
			// Preloading the current text lets the user edit the existing condition rather than
			// start from an empty formula.
			formulaEditor.FormulaTextBox.Text =this.CaseTextBox.Text ;

			if(formulaEditor.ShowDialog().Equals(DialogResult.OK))
			{
				// Only on OK are the text box and both sprites updated; Cancel leaves them all
				// unchanged.
				this.CaseTextBox.Text =formulaEditor.FormulaTextBox.Text ;
				((VariationSprite)sprite).condition = formulaEditor.FormulaTextBox.Text;
				((VariantSprite)(((VariationSprite)sprite).dest)).Condition = formulaEditor.FormulaTextBox.Text;
			}
		}

		//note that : variation has allready been created .
		private void PrepareNodes(VariationSprite vs,ref TreeNode BE_Node, ref ArrayList allVarsList, ref ArrayList typesList)
		{
			//if there is an adjacent BE to vs.dest(dec,variant),found 
			//and a detail relationship found(from vs.dest,dec,variant to it),
			//then use this BE ,otherwise use the father BE;
			int found=0;

			// Each relation of the destination variant's father table is scanned, and endpoints
			// that are variants are resolved to their own father tables, so the comparisons below
			// are always table to table.
			foreach(RelationSprite rs in ((VariantSprite)(vs.dest)).FatherBE.relations)
			{
				TableSprite ts1;
				TableSprite ts2;
				if(rs.ps2.conSprite.GetType().ToString().Equals("SpritesLibrary.VariantSprite"))
				{
					ts1 = ((VariantSprite)rs.ps2.conSprite).FatherBE;
				}
				else
				{
					ts1 = (TableSprite)rs.ps2.conSprite;
				}
				if(rs.ps3.conSprite.GetType().ToString().Equals("SpritesLibrary.VariantSprite"))
				{
					ts2 = ((VariantSprite)rs.ps3.conSprite).FatherBE;
				}
				else
				{
					ts2 = (TableSprite)rs.ps3.conSprite;
				}

				// When the father table is on the ps2 end of a master-detail relation whose ps2
				// connection is EFCON or WFCON, the table on the other end (ps3) is offered. A
				// table that several relations qualify is added once per relation.
				if(ts1.Equals(((VariantSprite)(vs.dest)).FatherBE))
				{
					if(rs.relationtype == RelationSprite.RelationType.MasterDetail)
					{
						if(rs.ps2.connection == PointSprite.Connection.EFCON|| rs.ps2.connection == PointSprite.Connection.WFCON)
						{
							found=1;

							TableSprite ts;
							if(rs.ps3.conSprite.GetType().ToString().Equals("SpritesLibrary.VariantSprite"))
							{
								ts = ((VariantSprite)rs.ps3.conSprite).FatherBE;
							}
							else
							{
								ts = (TableSprite)rs.ps3.conSprite;
							}
							TreeNode BE=new TreeNode(ts.Name);
							// Each row is a field with its name in column 0 and its type in
							// "Type". For example, a table "Order" with a row "Id" of type
							// "Integer" adds node "Id", variable "Ents_Order_Id" and type "int".
							for(int j = 0; j < ts.largetable.Rows.Count; j++)
							{
								BE.Nodes.Add(ts.largetable.Rows[j][0].ToString());
								allVarsList.Add("Ents_"+ts.Name+"_"+ts.largetable.Rows[j][0].ToString());
								typesList.Add(this.GetSystemDataType(ts.largetable.Rows[j]["Type"].ToString()));
							}
							BE_Node.Nodes.Add(BE);
						}
					}
				}
				else if(ts2.Equals(((VariantSprite)(vs.dest)).FatherBE) && rs.relationtype == RelationSprite.RelationType.MasterDetail)
				{
					// This mirrors the ps2 case: here the father table sits on the ps3 end, so the
					// ps2 table is offered.
					if(rs.ps3.connection == PointSprite.Connection.EFCON|| rs.ps3.connection == PointSprite.Connection.WFCON)
					{
						found=1;

						TableSprite ts;
						if(rs.ps2.conSprite.GetType().ToString().Equals("SpritesLibrary.VariantSprite"))
						{
							ts = ((VariantSprite)rs.ps2.conSprite).FatherBE;
						}
						else
						{
							ts = (TableSprite)rs.ps2.conSprite;
						}
						TreeNode BE=new TreeNode(ts.Name);
						for(int j = 0; j < ts.largetable.Rows.Count; j++)
						{
							BE.Nodes.Add(ts.largetable.Rows[j][0].ToString());
							allVarsList.Add("Ents_"+ts.Name+"_"+ts.largetable.Rows[j][0].ToString());
							typesList.Add(this.GetSystemDataType(ts.largetable.Rows[j]["Type"].ToString()));
						}
						BE_Node.Nodes.Add(BE);
					}
				}
			}
			// The father table itself is offered only when no relation qualified, so the tree is
			// never left empty when the father table has fields.
			if(found==0)
			{
				TableSprite ts = ((VariantSprite)vs.dest).FatherBE;
				TreeNode BE=new TreeNode(ts.Name);
				
				for(int j = 0; j < ts.largetable.Rows.Count; j++)
				{
					BE.Nodes.Add(ts.largetable.Rows[j][0].ToString());
					allVarsList.Add("Ents_"+ts.Name+"_"+ts.largetable.Rows[j][0].ToString());
					typesList.Add(this.GetSystemDataType(ts.largetable.Rows[j]["Type"].ToString()));
				}
				BE_Node.Nodes.Add(BE);
			}
		}

		/// <summary>
		/// Returns true as soon as any variant of ts has a row whose first column exactly matches
		/// fieldName (the comparison is case-sensitive); returns false when ts has no variants.
		/// </summary>
		private bool ContainedInVariants(TableSprite ts,string fieldName)
		{
			foreach(VariantSprite v in ts.variants)
			{
				for(int i=0; i<v.largetable.Rows.Count;i++)
				{
					if(v.largetable.Rows[i][0].ToString()==fieldName)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Maps the table's type names to C# type names; Date, Time and DateTime all become
		/// DateTime, while Image and any unknown name fall back to string.
		/// </summary>
		private string GetSystemDataType(string dataType)
		{
			switch (dataType)
			{
				case "String" : return "string";
				case "Bit" : return "bool";
				case "Integer" : return "int";
				case "BigInteger" : return "long";
				case "SmallInteger" : return "System.Int16";
				case "DateTime" : return "DateTime";
				case "Date" : return "DateTime";
				case "Time" : return "DateTime";
				case "Float" : return "double";
				case "Image" : return "string";
				default : return "string";
			}
		}

	}
}
