/*
 * Generates ASP.NET search-page code-behind source text from the system dictionary model built by
 * CaltaVio. Each constructor stores the tree view and settings, then asks
 * FactorySystemDictionary.GetSysDic to build SysDic, so an instance must be constructed before any
 * generation runs. Run and RunExe then walk SysDic.Forms and, for every form whose first view is a
 * Search or SearchCriteria view, emit one partial Page class named after the form plus "Search".
 * Run writes each class to a ".aspx.cs" file under a caller-supplied folder, while RunExe collects
 * the text in an EXEWorkSpace and returns it, or returns a three-item exception list. FormExsist
 * decides what the emitted Add button does, and Internationalization.RightToLeft selects which
 * label text is emitted.
 */
using System;
using System.Collections;
using CaltaVio;
// Add for Progress
using ProgressForms;

// For Search
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary;
using SystemDictionary;

using System.Data;

using CodeModifierLib;


namespace QualeZo
{
	/// <summary>
	/// Summary description for BizForgeSearchASPCTemplate.
	/// </summary>
	public class BizForgeSearchASPCTemplate
	{

		/// <summary>
		/// Tree view handed to the constructor; in this class it is only passed on to GetSysDic
		/// when SysDic is built.
		/// </summary>
		private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
		/// <summary>
		/// Factory settings array handed to the constructor; like treeView, it is only forwarded to
		/// GetSysDic here and is not read again by the generators.
		/// </summary>
		private ArrayList[] factorySettingsData;
		/// <summary>
		/// Dictionary model that every generator reads: forms, their views, fields, links, commands
		/// and permissions. Each constructor assigns it exactly once, and Run and RunExe only read
		/// it, so both generators see the same model for the life of the instance.
		/// </summary>
		private CaltaVio.SystemDic SysDic;

		/// <summary>
		/// Builds SysDic from the tree view and factory settings alone, using the two-argument
		/// GetSysDic overload. The other two constructors differ only in the extra data they
		/// forward to GetSysDic.
		/// </summary>
		public BizForgeSearchASPCTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;

			CaltaVio.FactorySystemDictionary aFactorySystemDictionary = new CaltaVio.FactorySystemDictionary();
			SysDic = aFactorySystemDictionary.GetSysDic(treeView,factorySettingsData);
		}
		/// <summary>
		/// Same as the two-argument constructor, but also forwards the template settings and the
		/// progress form to the four-argument GetSysDic overload, so that call can use them while
		/// the dictionary is built.
		/// </summary>
		public BizForgeSearchASPCTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,ArrayList[] factorySettingsData,ArrayList templateSettingsData,ProgressForms.ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;

			CaltaVio.FactorySystemDictionary aFactorySystemDictionary = new CaltaVio.FactorySystemDictionary();
			SysDic = aFactorySystemDictionary.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm);
		}
		/// <summary>
		/// Widest constructor: forwards template settings, progress form, project info and executor
		/// settings to the six-argument GetSysDic overload. The stored fields are the same as in
		/// the other constructors.
		/// </summary>
		public BizForgeSearchASPCTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,ArrayList[] factorySettingsData,ArrayList templateSettingsData,ProgressForms.ProgressFrm2 progreesFrm,ArrayList ProjectInfo,System.Collections.ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;

			CaltaVio.FactorySystemDictionary aFactorySystemDictionary = new CaltaVio.FactorySystemDictionary();
			SysDic = aFactorySystemDictionary.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm,ProjectInfo,executorSettingsData);
		}
		/// <summary>
		/// Writes one code-behind file per qualifying form into generation_path_to_go. The output
		/// is built strictly in the order of the Write calls below, so moving a block moves it in
		/// the generated class. Each emitted handler or method comes from one loop over the form's
		/// views, filtered by view type ("Search" or "SearchCriteria").
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			// The separator is appended unconditionally. For example, "C:\out" becomes "C:\out\",
			// so a form named Customer is written to "C:\out\CustomerSearch.aspx.cs".
			generation_path_to_go += @"\";
			WorkSpace wspc;
			int i;
			for(i=0;i<SysDic.Forms.Count;i++)
			{
				// A form with no views is skipped here, which also keeps the Views[0] access on
				// the next test from going out of range.
				if(SysDic.Forms[i].Views.Count>0)
				{
					// Only the first view's type is checked. A form whose first view is of another
					// type produces no file, even if a later view is a Search view.
					if(SysDic.Forms[i].Views[0].Type=="Search"||SysDic.Forms[i].Views[0].Type=="SearchCriteria")
					{
						// One WorkSpace is opened per qualifying form, on the file path built from
						// the folder and the form name. It is closed only after the whole class
						// has been written, at the end of this block.
						wspc = new CodeModifierLib.WorkSpace(generation_path_to_go + SysDic.Forms[i].Name + "Search.aspx.cs");
						wspc.Write	("using System;\r\n");
						wspc.Write	("using System.Collections;\r\n");
						wspc.Write	("using System.ComponentModel;\r\n");
						wspc.Write	("using System.Data;\r\n");
						wspc.Write	("using System.Drawing;\r\n");
						wspc.Write	("using System.Web;\r\n");
						wspc.Write	("using System.Web.SessionState;\r\n");
						wspc.Write	("using System.Web.UI;\r\n");
						wspc.Write	("using System.Web.UI.WebControls;\r\n");
						wspc.Write	("using System.Web.UI.HtmlControls;\r\n");
						// BLProvider supplies the BL<Entity> classes that the emitted code
						// instantiates. System.IO and System.Drawing.Imaging serve the emitted
						// image-loading blocks, and System.Globalization serves the CultureInfo
						// used by the criteria builders.
						wspc.Write	("using BLProvider;\r\n");
						wspc.Write	("using System.IO;\r\n");
						wspc.Write	("using System.Drawing.Imaging;\r\n");
						wspc.Write	("using System.Globalization;\r\n");
						wspc.Write	("namespace WinForm\r\n");
						wspc.Write	("{\r\n");
						wspc.Write	("/// <summary>\r\n");
						// Model-derived text such as names goes through EvaluateWrite, while fixed
						// text goes through Write. Here the summary names the class
						// "<FormName>Search".
						wspc.Write	("/// Summary description for ");wspc.EvaluateWrite(SysDic.Forms[i].Name + "Search");wspc.Write(".\r\n");
						wspc.Write	("/// </summary>\r\n");
						// The emitted class declares none of the controls it uses (grdResults,
						// cmdSelect, cmdAdd and the cmb, txt, chk and dt controls). Those must
						// come from the page's other partial part, and their IDs must match the
						// names built here from the model.
						wspc.Write	("public partial class ");wspc.EvaluateWrite(SysDic.Forms[i].Name + "Search");wspc.Write(" : System.Web.UI.Page\r\n");
						wspc.Write	("{\r\n");
						// These fields are static in the emitted page, so each holds a single
						// value per application domain that all requests share. Page_Load
						// overwrites id, flag, Tag and Value on every non-postback load, and
						// UserID and userName keep these literal values because OnInit does not
						// set them.
						wspc.Write	("        private static string UserID = \"1\";\r\n");
						wspc.Write	("        private static string userName = \"admin\";\r\n");
						wspc.Write	("        private static string id = \"0\";\r\n");
						wspc.Write	("        private static string flag = \"NormalMode\";\r\n");
						wspc.Write	("        private static string Tag = \"\";\r\n");
						wspc.Write	("\t\tprivate static string Value = \"\";\r\n");
			
						// For every Search view, each link that is "Bi-Directional" and has no
						// link points gets an ArrayList field named after the link plus "id". For
						// example, a link named Orders yields the field "Ordersid".
						for(int counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
						{
							if(SysDic.Forms[i].Views[counter].Type=="Search")
							{
								for(int jj=0;jj<SysDic.Forms[i].Views[counter].SourceLinks.Count;jj++)
								{
									if(SysDic.Forms[i].Views[counter].SourceLinks[jj].Direction=="Bi-Directional"&&SysDic.Forms[i].Views[counter].SourceLinks[jj].LinkPoints.Count==0)
									{
										wspc.Write("\r\nprivate ArrayList  ");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].SourceLinks[jj].Name);wspc.Write("id = new ArrayList();\r\n");
									}
								}			
							}
						}
						wspc.Write("\r\n\tprivate void Page_Load(object sender, System.EventArgs e)\r\n");
						wspc.Write("\t{\r\n");
						// This startup script registration sits outside the IsPostBack test, so
						// SetStatus runs with userName on every request, postbacks included.
						wspc.Write("\t\tPage.RegisterStartupScript(\"AddStatus\", \"<script language=\\\"JavaScript\\\">SetStatus('\" + userName + \"');</script>\");\r\n");
						wspc.Write("\t\tif(!IsPostBack)\r\n");
						wspc.Write("\t\t{\r\n");

						wspc.Write("\t\t");
						// Request.Params merges query string, form, cookie and server-variable
						// values, so ID, Flag, Tag and Value can arrive by any of these channels.
						// Any that are absent come back null and are defaulted just below.
						wspc.Write("\t\tid = Request.Params[\"ID\"];\r\n");
						wspc.Write("\t\tflag = Request.Params[\"Flag\"];\r\n");
						wspc.Write("\t\tTag = Request.Params[\"Tag\"];\r\n");
						wspc.Write("\t\tValue = Request.Params[\"Value\"];\r\n");
						// The defaults make later string comparisons safe. A missing ID becomes
						// "0", a missing Flag becomes "NormalMode" (so the page is not in select
						// mode), and a missing Tag or Value becomes "", which turns off the
						// preselection step further down.
						wspc.Write("\t\tif(id == null)\r\n");
						wspc.Write("\t\t{\r\n");
						wspc.Write("\t\t\tid=\"0\";\r\n");
						wspc.Write("\t\t}\r\n");
						wspc.Write("\t\tif(flag == null)\r\n");
						wspc.Write("\t\t{\r\n");
						wspc.Write("\t\t\tflag = \"NormalMode\";\r\n");
						wspc.Write("\t\t}\r\n");
                        wspc.Write("                if (Tag == null)\r\n");
                        wspc.Write("               {\r\n");
						wspc.Write("                     Tag = \"\";\r\n");
						wspc.Write("                 }\r\n");
						wspc.Write("               if (Value  == null)\r\n");
						wspc.Write("                 {\r\n");
						wspc.Write("                   Value  = \"\";\r\n");
						wspc.Write("                 }\r\n");

						// A single DataSet variable is shared by every list-loading call emitted
						// below. Each GetAll call replaces it, so each list must be bound before
						// the next call.
						wspc.Write("\t\tDataSet ds = new DataSet();\r\n");

						for(int a=0;a<SysDic.Forms[i].Views.Count;a++)
						{
							if(SysDic.Forms[i].Views[a].Type=="SearchCriteria")
							{
								
								// First loading pass: one BL object per SearchCriteria view, built
								// from the view's business entity name. For example, entity
								// Customer yields "BLCustomer bl = new BLCustomer();".
								wspc.Write("\r\n\t\tBL");wspc.EvaluateWrite(SysDic.Forms[i].Views[a].ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[a].ViewBizEntity.Name);wspc.Write("();\r\n");
								for(int kk=0;kk<SysDic.Forms[i].Views[a].Fields.Count;kk++)
								{
							
									if(SysDic.Forms[i].Views[a].Fields[kk].IsRelational)
									{
										switch(SysDic.Forms[i].Views[a].Fields[kk].RelationType)
										{
											// Only relational fields with RelationType "LookUp"
											// get list-loading code. Other relation types, and all
											// non-relational fields, emit nothing in this pass. A
											// field Country yields "ds = bl.GetAllCountry();"
											// followed by the binding of cmbCountry.
											case "LookUp":
					
												wspc.Write("\r\n\t\tds = bl.GetAll");wspc.EvaluateWrite(SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write("();\r\n");
					
												// A RightToLeft value of exactly 1 selects the
												// right-to-left placeholder label; any other value
												// selects the English "ALL" label. Either way,
												// ProcessFilterSortDataTable adds the label as an
												// extra row whose ID is "0".
												if(SystemDictionary.Internationalization.RightToLeft==1)
												{
													wspc.Write("\r\n\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write(".DataSource = ProcessFilterSortDataTable(ds.Tables[0], \"---------الـكـل--------\", \"ID\", \"\");\r\n");
												}
												else
												{
													wspc.Write("\r\n        ");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write(".DataSource = ProcessFilterSortDataTable(ds.Tables[0], \"---------ALL---------\", \"ID\", \"\");\r\n");
												}
												// The list shows the related entity's MainField when
												// the model defines one, and otherwise falls back to
												// showing the ID column itself.
												if(SysDic.Forms[i].Views[a].Fields[kk].RelatedBizEntity.MainField!=null)
												{
													wspc.Write("\r\n\t\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write(".DataTextField= \"");wspc.EvaluateWrite(SysDic.Forms[i].Views[a].Fields[kk].RelatedBizEntity.MainField.Name);wspc.Write("\";\r\n");
												}
												else
												{
													wspc.Write("\r\n\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write(".DataTextField= \"ID\";\r\n");
												}
										
												// The value field is always "ID". That is why the
												// placeholder row's ID "0" later means "no filter":
												// the criteria builder skips a lookup whose
												// SelectedValue is "0".
												wspc.Write("\r\n\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write(".DataValueField= \"ID\";\r\n");
												wspc.Write("\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write(".DataBind();\r\n");
												// For an Active field, the emitted code calls the
												// field's _SelectedIndexChanged handler right after
												// binding, so dependent controls are filled on first
												// load. Those handlers are emitted further down, and
												// only for fields that have a RelatedView.
												if(SysDic.Forms[i].Views[a].Fields[kk].FieldState=="Active")
												{
													wspc.Write("\r\n                 this.");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write("_SelectedIndexChanged(");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write(",(EventArgs)e);\r\n");
												}
												break;
										}
									}
								}
							}
						}

						// Second loading pass, covering the fields of each criteria field's
						// RelatedView. Unlike the first pass, any relational related field is
						// bound here, whatever its RelationType.
						for(int a=0;a<SysDic.Forms[i].Views.Count;a++)
						{
							if(SysDic.Forms[i].Views[a].Type=="SearchCriteria")
							{
								for(int kk=0;kk<SysDic.Forms[i].Views[a].Fields.Count;kk++)
								{
									if(SysDic.Forms[i].Views[a].Fields[kk].RelatedView!=null)
									{
										// The BL variable name carries the criteria field index to
										// keep declarations distinct. For example, the field at
										// index 3 yields "bl3".
										wspc.Write("\r\n\t\t\tBL");wspc.EvaluateWrite(SysDic.Forms[i].Views[a].Fields[kk].RelatedView.ViewBizEntity.Name);wspc.Write(" bl");wspc.EvaluateWrite(kk);wspc.Write(" = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[a].Fields[kk].RelatedView.ViewBizEntity.Name);wspc.Write("();\r\n");
										for(int ii=0;ii<SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields.Count;ii++)
										{
											// Related-view controls are named "cmb" +
											// RelatedView.Name + field name. For example, view
											// Addr and field City give cmbAddrCity, the same name
											// that the _EnabledChanged and _SelectedIndexChanged
											// handlers below refer to.
											if(SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].IsRelational)
											{
												wspc.Write("\r\n\t\tds =bl");wspc.EvaluateWrite(kk);wspc.Write(".GetAll");wspc.EvaluateWrite(SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write("();\r\n");
												if(SystemDictionary.Internationalization.RightToLeft==1)
												{																																																			
													wspc.Write("\r\n\t\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Name+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write(".DataSource =  ProcessFilterSortDataTable(ds.Tables[0], \"---------الـكـل---------\", \"ID\", \"\");\r\n");
												}
												else
												{
													wspc.Write("\r\n           ");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Name+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write(".DataSource = ProcessFilterSortDataTable(ds.Tables[0], \"---------ALL---------\", \"ID\", \"\");\r\n");
												}
												if(SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].RelatedBizEntity.MainField!=null)
												{
													wspc.Write("\r\n\t\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Name+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write(".DataTextField= \"");wspc.EvaluateWrite(SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].RelatedBizEntity.MainField.Name);wspc.Write("\";\r\n");					
												}
												else
												{
													wspc.Write("\r\n\t\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Name+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write(".DataTextField= \"ID\";\r\n");					
												}
												wspc.Write("\r\n\t\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Name+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write(".DataValueField= \"ID\";\r\n");
												wspc.Write("\t\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Name+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write(".DataBind();\r\n");
												if(SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].FieldState=="Active")
												{
													wspc.Write("\r\n\t          this.");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Name+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write("_SelectedIndexChanged(");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Name+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write(",(EventArgs)e);\r\n");
												}
											}
										}
									}
								}
							}
						}

						// GetDefaultValues is called after all lists are bound, so a default
						// SelectedValue can find its item in an already populated list.
						wspc.Write("\r\n\t\tGetDefaultValues();\r\n");
				
						// When both Tag and Value arrived, the control whose ID is Tag is found,
						// cast to DropDownList and set to Value. Because this runs after
						// GetDefaultValues, a passed value overrides a model default.
						wspc.Write("\t\tif (Tag != \"\" && Value != \"\")\r\n");
						wspc.Write("        {\r\n");
						wspc.Write("            ((DropDownList)this.FindControl(Tag)).SelectedValue = Value;\r\n");
						wspc.Write("                    ");
						wspc.Write("          }\r\n");
						// In SelectMode the page acts as a picker: cmdSelect is enabled, the link
						// commands are disabled, cmdAdd is disabled, and the last grid column is
						// hidden.
						wspc.Write("\t\tif (flag == \"SelectMode\")\r\n");
						wspc.Write("\t\t{\r\n");
						wspc.Write("\t\t\tcmdSelect.Enabled = true;\r\n");
				
						// Unlike the field declarations near the top, this loop does not check
						// Direction. Every link of a Search view that has no link points gets its
						// command disabled in SelectMode.
						for(int counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
						{
							if(SysDic.Forms[i].Views[counter].Type=="Search")
							{
								for(int jj=0;jj<SysDic.Forms[i].Views[counter].SourceLinks.Count;jj++)
								{
									if(SysDic.Forms[i].Views[counter].SourceLinks[jj].LinkPoints.Count==0)
									{
										wspc.Write("\r\n\t\t\tcmd");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].SourceLinks[jj].Name);wspc.Write(".Enabled  = false;\r\n");
									}
								}			
							}
				
						}

						wspc.Write("\r\n\t\t\tcmdAdd.Enabled = false;\r\n");
						wspc.Write("                        grdResults.Columns[grdResults.Columns.Count -1].Visible = false;\r\n");
						wspc.Write("\t\t\t}\r\n");
						wspc.Write("\t\telse\r\n");
						wspc.Write("\t\t{\r\n");

						wspc.Write("\t\t\tcmdSelect.Enabled  = false;\r\n");
						// In normal mode the selection button is disabled and grid column 0, which
						// holds the row check boxes, is hidden.
						wspc.Write("\t\t\tgrdResults.Columns[0].Visible = false ;\r\n");

						wspc.Write("\t\t}\r\n");
						wspc.Write("\t\t");
				
						wspc.Write("\t");
						wspc.Write("\t}\r\n");

						// These writes close the !IsPostBack block and open its else branch, so
						// the date-range restoration emitted next runs only on postbacks.
						wspc.Write("\t\t\t\telse\r\n");
						wspc.Write("\t\t\t{\r\n");

						for(int counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
						{
							if(SysDic.Forms[i].Views[counter].Type=="SearchCriteria")
							{
								for(int z=0;z<SysDic.Forms[i].Views[counter].Fields.Count;z++)
								{
									if(!SysDic.Forms[i].Views[counter].Fields[z].IsRelational)
									{
										switch(SysDic.Forms[i].Views[counter].Fields[z].DataType)
										{
											case "DateTime":
											case "Date":
											case "Time":
											{
												// On postback, each non-relational date-type
												// criteria field's From and To text is reloaded from
												// the posted values under the same control names,
												// for example dtBirthFrom and dtBirthTo.
												wspc.Write("\r\n\t\t");wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write("From.Text = Request[\"");wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write("From\"].ToString();\r\n");
												wspc.Write("\t\t");wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write("To.Text = Request[\"");wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write("To\"].ToString();\r\n");
												break;
											}
											
										}
									}
								}
							}				
						}
						

						wspc.Write("\r\n\t\t\t}\r\n");

						// This choice sits outside the IsPostBack test, so on every request
						// SelectMode gets the HideTables script and any other flag gets MainMenu.
						wspc.Write("\t\t\t if (flag == \"SelectMode\")\r\n");
						wspc.Write("            {\r\n");
						wspc.Write("                Page.RegisterStartupScript(\"HideTables\", \"<script language=\\\"JavaScript\\\">HideTables();</script>\");\r\n");
						wspc.Write("            }\r\n");
						wspc.Write("            else\r\n");
						wspc.Write("            {\r\n");
						wspc.Write("                Page.RegisterStartupScript(\"MainMenu\", \"<script language=\\\"JavaScript\\\">MainMenu();</script>\");\r\n");
						wspc.Write("            }\r\n");
						wspc.Write("\t}\r\n");
						// The emitted OnInit only calls base.OnInit. The session reads are emitted
						// inside comments, so UserID and userName keep their static initial
						// values.
						wspc.Write("\t  override protected void OnInit(EventArgs e)\r\n");
						wspc.Write("    {\r\n");
						wspc.Write("        //UserID = Session[\"UserID\"].ToString();\r\n");
						wspc.Write("        //userName = Session[\"UserName\"].ToString();\r\n");
						wspc.Write("        base.OnInit(e);\r\n");
						wspc.Write("    }\r\n");

						wspc.Write("    ");
						wspc.Write("    ");

						for(int counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
						{
							if(SysDic.Forms[i].Views[counter].Type=="SearchCriteria")
							{
								// One criteria builder is emitted per SearchCriteria view, named
								// Build<ViewName>String. cmdSearch_Click, PopulateGrid and
								// cmdSelect_Click all call it by that name.
								wspc.Write("\r\n\t   private string Build");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Name);wspc.Write("String()\r\n");
								wspc.Write("    {\r\n");
					
								wspc.Write("       ");
					
								wspc.Write("\t\tstring searchCriteriaString=\"\";\r\n");
								// A fixed en-US format makes the "dd-MMM-yyyy" dates below use
								// English month abbreviations whatever the server culture is.
								wspc.Write("        DateTimeFormatInfo dateTimeFormat = new CultureInfo(\"en-US\", true).DateTimeFormat;\r\n");
								wspc.Write("\t\t");
								for(int a=0;a<SysDic.Forms[i].Views[counter].Fields.Count;a++)
								{
									if(SysDic.Forms[i].Views[counter].Fields[a].IsRelational)
									{
										switch(SysDic.Forms[i].Views[counter].Fields[a].RelationType)
										{
											case "LookUp":
												// Each placeholder number is the field's index in
												// the view's Fields list, not a count of emitted
												// conditions. A lookup at index 2 with value 7
												// appends " and @Param2@ like 7" unquoted, and
												// nothing is appended while the placeholder "0" is
												// selected.
												wspc.Write("\r\n\t\tif (");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write(".SelectedValue.ToString() != \"0\")\r\n");
												wspc.Write("\t\t{\r\n");
												wspc.Write("\t\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ like \" + ");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write(".SelectedValue;\r\n");
												wspc.Write("\t\t}\r\n");
												break;
										}
									}
									else
									{
										switch(SysDic.Forms[i].Views[counter].Fields[a].DataType)
										{
											case "String":
											case "Integer":
											case "Float":
											case "SmallInteger":
											case "BigInteger":
												wspc.Write("\r\n\t\tif (");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write(".Text != \"\")\r\n");
												wspc.Write("\t\t{\r\n");
												// Text and numeric types share one branch: the typed
												// text is quoted, and single quotes are doubled. For
												// example, O'Neil at index 1 appends " and @Param1@
												// like 'O''Neil'". An empty box adds nothing.
												wspc.Write("\t\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ like '\" + ");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write(".Text.Replace(\"'\", \"''\") + \"'\";\r\n");
												wspc.Write("\t\t}\r\n");
												break;
											case "bit":
												// A bit field contributes only when it is checked,
												// appending " = '1'" because Convert.ToInt32(true)
												// is 1. An unchecked box adds no condition at all.
												wspc.Write("\r\n\t\tif (");wspc.EvaluateWrite("chk"+SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write(".Checked != false)\r\n");
												wspc.Write("\t\t{\r\n");
												wspc.Write("\t\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ = '\" + Convert.ToInt32(");wspc.EvaluateWrite("chk"+SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write(".Checked) + \"'\";\r\n");
												wspc.Write("\t\t}\r\n");
												break;
											// DateTime, Date and Time emit identical code. From
											// adds ">=", To adds "<=", each is optional, and both
											// compare the same placeholder, so a range includes
											// both ends. The date-only pattern drops any
											// time-of-day part.
											case "DateTime":
												wspc.Write("\r\n         if (dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("From.Text != \"\")\r\n");
												wspc.Write("\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ >= '\" + DateTime.Parse(dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("From.Text).ToString(\"dd-MMM-yyyy\",dateTimeFormat) + \"'\";\r\n");
												wspc.Write("\t\t if (dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("To.Text != \"\")\r\n");
												wspc.Write("\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ <= '\" + DateTime.Parse(dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("To.Text).ToString(\"dd-MMM-yyyy\",dateTimeFormat) + \"'\";\r\n");				break;
											case "Date":
												wspc.Write("\r\n        if (dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("From.Text != \"\")\r\n");
												wspc.Write("\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ >= '\" + DateTime.Parse(dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("From.Text).ToString(\"dd-MMM-yyyy\",dateTimeFormat) + \"'\";\r\n");
												wspc.Write("\t\t if (dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("To.Text != \"\")\r\n");
												wspc.Write("\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ <= '\" + DateTime.Parse(dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("To.Text).ToString(\"dd-MMM-yyyy\",dateTimeFormat) + \"'\";\r\n");				break;
											case "Time":
												wspc.Write("\r\n         if (dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("From.Text != \"\")\r\n");
												wspc.Write("\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ >= '\" + DateTime.Parse(dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("From.Text).ToString(\"dd-MMM-yyyy\",dateTimeFormat) + \"'\";\r\n");
												wspc.Write("\t\t if (dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("To.Text != \"\")\r\n");
												wspc.Write("\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ <= '\" + DateTime.Parse(dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("To.Text).ToString(\"dd-MMM-yyyy\",dateTimeFormat) + \"'\";\r\n");				break;
										}
									}				
								}
								wspc.Write("        return searchCriteriaString;\r\n");
								wspc.Write("    }\r\n");
							}
						}
				
						for(int counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
						{
							if(SysDic.Forms[i].Views[counter].Type=="SearchCriteria")
							{
								// cmdSearch_Click runs the view's criteria builder, passes the
								// result to bl.Get<ViewName>, and binds table 0 to grdResults.
								wspc.Write("\r\n    protected void cmdSearch_Click(object sender, EventArgs e)\r\n");
								wspc.Write("    {\r\n");
					
								wspc.Write("        ");

								wspc.Write("         DataSet ds = new DataSet();\r\n");
								wspc.Write("\t\t BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write("();\r\n");
								wspc.Write("         string searchCriteriaString = \"\";\r\n");
								wspc.Write("         searchCriteriaString = Build");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Name);wspc.Write("String();\r\n");
								wspc.Write("         ds = bl.Get");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Name);wspc.Write("(searchCriteriaString);\r\n");						
								// Caching the result in session lets paging and cmdSelect_Click
								// reuse the last search without running the query again. Only a
								// new search replaces the cached DataSet.
								wspc.Write("         Session[\"grdResult_DataSet\"] = ds;\r\n");
								wspc.Write("        grdResults.DataSource = ds.Tables[0].DefaultView;\r\n");
								wspc.Write("        grdResults.DataBind();\r\n");
								wspc.Write("       ");
								wspc.Write("        ");
								wspc.Write("    }\r\n");
								wspc.Write("\t");
							}
							// This separator is written for every view, whatever its type, so only
							// the whitespace in the output depends on the view count.
							wspc.Write("\r\n\t");
						}

						wspc.Write("\r\n\tprotected void cmdAdd_Click(object sender, System.EventArgs e)\r\n");
						wspc.Write("\t{\r\n");
				
						// When another form with the same name exists, Add redirects to
						// "<FormName>.aspx?ID=0&Flag=Add". Otherwise the handler emits a
						// design-error message call instead.
						if(FormExsist(SysDic,SysDic.Forms[i]))
						{
							wspc.Write("\r\n\t");
							wspc.Write("\t\tResponse.Redirect(\"");wspc.EvaluateWrite(SysDic.Forms[i].Name + ".aspx?ID=0&Flag=Add");wspc.Write("\");\r\n");
						}
						else
						{
							if(SystemDictionary.Internationalization.RightToLeft==1)
							{
								wspc.Write("\r\n\t\tMessageBox.Show(\"خطأ في التصميم,لا يوجد صفحة لهذة العملية\");\r\n");
							}
							else
							{
								wspc.Write("\r\n\t\tMessageBox.Show(\"Error In Design,There is no form belongs to this operation\");\r\n");
							}
						}
						
						wspc.Write("\r\n\t}\r\n");

						// The pager dropdown lists pages 1..n, so its zero-based SelectedIndex
						// equals the target PageIndex. For example, choosing item "3" sets
						// PageIndex 2 before PopulateGrid rebinds.
						wspc.Write("\t protected void ddlPages_SelectedIndexChanged(object sender, EventArgs e)\r\n");
						wspc.Write("        {\r\n");
						wspc.Write("            GridViewRow gvrPager = grdResults.BottomPagerRow;\r\n");
						wspc.Write("            DropDownList ddlPages = (DropDownList)gvrPager.Cells[0].FindControl(\"ddlPages\");\r\n");
						wspc.Write("            grdResults.PageIndex = ddlPages.SelectedIndex;\r\n");
						wspc.Write("            PopulateGrid();\r\n");
						wspc.Write("        }\r\n");

						// PopulateGrid rebinds the grid for paging from the session DataSet. It
						// queries again only when the session holds nothing, and then caches that
						// result too.
						wspc.Write("\t public void PopulateGrid()\r\n");
						wspc.Write("        {\r\n");
						wspc.Write("             DataSet ds = new DataSet();\r\n");
						
						for(int counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
						{
							if(SysDic.Forms[i].Views[counter].Type=="SearchCriteria")
							{
								wspc.Write("\r\n             BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write("();\r\n");
								// The session check comes first, so after a search the paged rows
								// always come from the cached result rather than from the current
								// criteria controls.
								wspc.Write("           if (Session[\"grdResult_DataSet\"] != null)\r\n");
								wspc.Write("           {\r\n");
								wspc.Write("                    ds = (DataSet)Session[\"grdResult_DataSet\"];\r\n");
								wspc.Write("           }\r\n");
								wspc.Write("           else\r\n");
								wspc.Write("           {\r\n");
								wspc.Write("                  string searchCriteriaString = \"\";\r\n");
								wspc.Write("                  searchCriteriaString = Build");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Name);wspc.Write("String();\r\n");
								wspc.Write("                  ds = bl.Get");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Name);wspc.Write("(searchCriteriaString);\r\n");						
								wspc.Write("                  Session[\"grdResult_DataSet\"] = ds;\r\n");
								wspc.Write("                 ");
								wspc.Write("            }\r\n");
								wspc.Write("        grdResults.DataSource = ds.Tables[0].DefaultView;\r\n");
								wspc.Write("        grdResults.DataBind();\r\n");
							}
						}
						wspc.Write("\r\n        }\r\n");

						wspc.Write("\t//cutted code4\r\n");
						// The emitted helper adds the placeholder row to the input table, copies
						// the schema with Clone, and imports the rows selected by filterExpression
						// in sortBy order. The callers above pass an empty filter (all rows) and
						// "ID" as the sort.
						wspc.Write("    public DataTable ProcessFilterSortDataTable(DataTable dtStart, string AddedRecordName,string sortBy,string filterExpression)\r\n");
						wspc.Write("\t{\r\n");
						wspc.Write("\t\tif(dtStart.Columns.Count > 1)\r\n");
						wspc.Write("\t\t{\r\n");
						wspc.Write("\t\t\t// Add Record to the old DataTable\r\n");
						// The new row's first value is "0" and its second is the label, so the
						// table's first column must be the ID and its second the display text. A
						// one-column table gets only the "0".
						wspc.Write("\t\t\tdtStart.Rows.Add(new object[] { \"0\", AddedRecordName });\r\n");
						wspc.Write("\t\t}\r\n");
						wspc.Write("\t\telse\r\n");
						wspc.Write("\t\t{\r\n");
						wspc.Write("\t\t\tdtStart.Rows.Add(new object[] {\"0\"});\r\n");
						wspc.Write("\t\t}\r\n");
						wspc.Write("\t\tDataTable dt = dtStart.Clone();\r\n");
						// Sorting ascending by ID places the placeholder with ID 0 ahead of rows
						// with positive IDs, so it becomes the first, default item. The input
						// table itself keeps the extra row.
						wspc.Write("\t\tDataRow[] drs = dtStart.Select(filterExpression, sortBy);\r\n");
						wspc.Write("\t\tforeach (DataRow dr in drs)\r\n");
						wspc.Write("\t\t{\r\n");
						wspc.Write("\t\t\tdt.ImportRow(dr);\r\n");
						wspc.Write("\t\t}\r\n");
						wspc.Write("\t\treturn dt;\r\n");
						wspc.Write("\t}\r\n");
						// After each bind this fills the pager. It adds page numbers to ddlPages
						// with the current page selected, writes the page count label, toggles the
						// Prev and Next links, and numbers the visible rows.
						wspc.Write(" protected void grdResults_DataBound(object sender, EventArgs e)\r\n");
						wspc.Write("        {\r\n");
						wspc.Write("            GridViewRow gvrPager = grdResults.BottomPagerRow;\r\n");
						// BottomPagerRow is null when the grid shows no pager, for example with a
						// single page, and the handler then stops before any pager control is
						// touched.
						wspc.Write("            if (gvrPager == null) return;\r\n");
						wspc.Write("            // get your controls from the gridview\r\n");
						wspc.Write("            DropDownList ddlPages =(DropDownList)gvrPager.Cells[0].FindControl(\"ddlPages\");\r\n");
						wspc.Write("            Label lblPageCount =(Label)gvrPager.Cells[0].FindControl(\"lblcount\");\r\n");
						wspc.Write("            if (ddlPages != null)\r\n");
						wspc.Write("            {\r\n");
						wspc.Write("                // populate pager\r\n");
						// The dropdown shows page numbers starting at 1 while PageIndex starts at
						// 0. With PageIndex 1 and PageCount 3, item "2" is selected and the label
						// reads "2 of 3".
						wspc.Write("                for (int i = 0; i < grdResults.PageCount; i++)\r\n");
						wspc.Write("                {\r\n");
						wspc.Write("                    int intPageNumber = i + 1;\r\n");
						wspc.Write("                    ListItem lstItem =new ListItem(intPageNumber.ToString());\r\n");
						wspc.Write("                    if (i == grdResults.PageIndex)\r\n");
						wspc.Write("                        lstItem.Selected = true;\r\n");
						wspc.Write("                    ddlPages.Items.Add(lstItem);\r\n");
						wspc.Write("                }\r\n");
						wspc.Write("            }\r\n");
						wspc.Write("            // populate page count\r\n");
						wspc.Write("            if (lblPageCount != null)\r\n");
						wspc.Write("\t\t\t");
						// The model's RightToLeft value chooses the label text at generation time.
						// Only the separator text differs; the page arithmetic is the same in both
						// branches.
						if(SystemDictionary.Internationalization.RightToLeft==1)
						{
							wspc.Write("\r\n                lblPageCount.Text = grdResults.PageIndex+1 + \"  مــن\"+grdResults.PageCount.ToString();\r\n");
							wspc.Write("\t\t\t");
						}
						else
						{
							wspc.Write("\r\n\t\t\t\tlblPageCount.Text = grdResults.PageIndex+1 + \" of \"+grdResults.PageCount.ToString();\r\n");
							wspc.Write("\t\t\t");
						}
						// Prev is hidden on the first page and Next on the last. With PageCount 3,
						// Next shows on PageIndex 0 and 1 and hides on 2.
						wspc.Write("\r\n            ((LinkButton)grdResults.BottomPagerRow.FindControl(\"lnkPrev\")).Visible = grdResults.PageIndex != 0;\r\n");
						wspc.Write("            ((LinkButton)grdResults.BottomPagerRow.FindControl(\"lnkNext\")).Visible =grdResults.PageCount != (grdResults.PageIndex + 1);\r\n");
						wspc.Write("              for (int k = 0; k < grdResults.Rows.Count; k++)\r\n");
						wspc.Write("            {\r\n");
						// Cell 2 is overwritten with numbers that restart at 1 on every page,
						// because k counts only the rows currently shown.
						wspc.Write("                grdResults.Rows[k].Cells[2].Text = (k + 1).ToString();\r\n");
						wspc.Write("            }\r\n");
						wspc.Write("        }\r\n");
						// The command argument is lower-cased, so "Prev" and "PREV" both step back
						// one page. Any other argument leaves PageIndex unchanged before
						// PopulateGrid rebinds.
						wspc.Write(" protected void Links_Command(object sender, CommandEventArgs e)\r\n");
						wspc.Write("        {\r\n");
						wspc.Write("            // get the current page selected\r\n");
						wspc.Write("            int intCurIndex = grdResults.PageIndex;\r\n");
						wspc.Write("            switch (e.CommandArgument.ToString().ToLower())\r\n");
						wspc.Write("            {\r\n");
						wspc.Write("              ");
						wspc.Write("                case \"prev\":\r\n");
						wspc.Write("                    grdResults.PageIndex = intCurIndex - 1;\r\n");
						wspc.Write("                    break;\r\n");
						wspc.Write("                case \"next\":\r\n");
						wspc.Write("                    grdResults.PageIndex = intCurIndex + 1;\r\n");
						wspc.Write("                    break;\r\n");
						wspc.Write("                  ");
						wspc.Write("            }\r\n");
						wspc.Write("            // popultate the gridview control\r\n");
						wspc.Write("            PopulateGrid();\r\n");
						wspc.Write("        }\r\n");
				
						for(int counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
						{
							if(SysDic.Forms[i].Views[counter].Type=="Search")
							{
								for(int counter2=0;counter2<SysDic.Forms[i].Views[counter].Commands.Count;counter2++)
								{
									// One click handler is emitted per command of each Search
									// view. Its action runs only when ValidateSelection confirms
									// that a checked row maps to an existing record.
									wspc.Write("\r\n\tprotected void cmd");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Commands[counter2].Name);wspc.Write("_Click(object sender,System.EventArgs e)\r\n");
									wspc.Write("\t{\r\n");
									wspc.Write("\t\tif (ValidateSelection())\r\n");
									wspc.Write("\t\t{\r\n");
									wspc.Write("\t\t\tDataSet ds = new DataSet();\r\n");
									wspc.Write("\t\t\tBL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write("();\r\n");
									wspc.Write("\t\t\tds = bl.");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Commands[counter2].Name);
									wspc.Write("(\r\n");
									for(int counter3=0;counter3<SysDic.Forms[i].Views[counter].Commands[counter2].Parameters.Count;counter3++)
									{
										// Arguments are chosen by exact, case-sensitive
										// BizFieldName. "ID" takes the selected row's cell 1 text,
										// "UserId" takes the static UserID, "PermissionId" takes
										// the permission entry for this command, and any other
										// name falls to the DisplayName branch.
										if(SysDic.Forms[i].Views[counter].Commands[counter2].Parameters[counter3].BizFieldName=="ID")
										{
											// A separator is written before every argument except
											// the first, so three parameters become "a , b , c".
											if(counter3!=0)
											{wspc.Write(" , ");}wspc.Write("\r\n\t\t\tgrdResults.SelectedRow.Cells[1].Text.ToString()\r\n");
										}
										else if(SysDic.Forms[i].Views[counter].Commands[counter2].Parameters[counter3].BizFieldName=="UserId")
										{
											if(counter3!=0)
											{wspc.Write(" , ");}wspc.Write(" UserID\r\n");
										}
										else if(SysDic.Forms[i].Views[counter].Commands[counter2].Parameters[counter3].BizFieldName=="PermissionId")
										{
											// The permission ID is looked up by command name at
											// generation time and written as a literal into the
											// call.
											if(counter3!=0)
											{wspc.Write(" , ");}wspc.Write(" ");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].CommandsPermissions[SysDic.Forms[i].Views[counter].Commands[counter2].Name].ID);
										}
										else
										{
											// For other parameters, the column position is found
											// from the field's DisplayName in the grid's bound
											// table. The field itself is looked up in the view's
											// Fields by the parameter's BizFieldName.
											if(counter3!=0)
											{wspc.Write(" , ");}wspc.Write("  grdResults.SelectedItem.Cells[((DataView)grdResults.DataSource).Table.Columns.IndexOf(\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[SysDic.Forms[i].Views[counter].Commands[counter2].Parameters[counter3].BizFieldName].DisplayName);wspc.Write("\")].ToString()]\r\n");
										}
									}
									wspc.Write("\r\n\t\t\t\t\t\t);\r\n");
									// An action that returns no tables shows a fixed message.
									// Otherwise the first row's "Message" column is shown, so
									// business methods report their outcome through that column.
									wspc.Write("\t\t\tif (ds.Tables.Count == 0)\r\n");
									wspc.Write("\t\t\t{\r\n");
									wspc.Write("\t\t\t\tMessageBox.Show(\"تم بنجاح\");\r\n");
									wspc.Write("\t\t\t}\r\n");
									wspc.Write("\t\t\telse\r\n");
									wspc.Write("\t\t\t{\r\n");
									wspc.Write("\t\t\t\tMessageBox.Show(ds.Tables[0].Rows[0][\"Message\"].ToString());\r\n");
									wspc.Write("\t\t\t}\r\n");
									wspc.Write("\t\t\t");wspc.Write("\t\t\t");wspc.Write("\t\t}\r\n");
									wspc.Write("\t\telse\r\n");
									wspc.Write("\t\t{\r\n");
									wspc.Write("\t\t\tMessageBox.Show(\"خطأ في عملية الاختيار\");\r\n");
									wspc.Write("\t\t}\r\n");
									wspc.Write("\t}\r\n");
								}	
							}				
						}
				
						// ValidateSelection is emitted once, but its body is written once per
						// Search view inside the same method.
						wspc.Write("\r\nprivate bool ValidateSelection()\r\n");
						wspc.Write("\t{\r\n");

						wspc.Write("\t\tDataSet ds = new DataSet();\r\n");
	
						for(int counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
						{
							if(SysDic.Forms[i].Views[counter].Type=="Search")
							{
								wspc.Write("\r\n\t\tBL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write("();\r\n");
								wspc.Write("\t\tif (grdResults.Rows.Count > 0)\r\n");
								wspc.Write("\t\t{\r\n");
								wspc.Write("\t\t\tforeach ( GridViewRow dgi in this.grdResults.Rows)\r\n");
								wspc.Write("\t\t\t{\r\n");
								wspc.Write("\t\t\t\tint intRow = dgi.DataItemIndex;\r\n");
								// Only rows whose cell 0 holds a CheckBox as its second control
								// (index 1) are examined. The break stops at the first checked
								// row, so later checked rows are ignored.
								wspc.Write("\t\t\t\tif (dgi.Cells[0].Controls[1].GetType().ToString() == \"System.Web.UI.WebControls.CheckBox\")\r\n");
								wspc.Write("\t\t\t\t{\r\n");
								wspc.Write("\t\t\t\t\tSystem.Web.UI.WebControls.CheckBox chk = (System.Web.UI.WebControls.CheckBox)dgi.Cells[0].Controls[1];\r\n");
								wspc.Write("\t\t\t\t\tif (chk.Checked == true)\r\n");
								wspc.Write("\t\t\t\t\t{\r\n");
								// Cell 1 must hold the numeric record ID, because it is parsed as
								// a long before GetPopulate is called.
								wspc.Write("\t\t\t\t\t\tds = bl.GetPopulate((long.Parse(dgi.Cells[1].Text.ToString())));\r\n");
								wspc.Write("\t\t\t\t\t\tbreak;\r\n");
								wspc.Write("\t\t\t\t\t}\r\n");
								wspc.Write("\t\t\t\t}\r\n");
								
								wspc.Write("\t\t\t\t\t\t");wspc.Write("\t\t\t}\r\n");
								// The result is true only when GetPopulate returned at least one
								// table with rows. It is false for an empty grid, no checked row,
								// no tables, or an empty table.
								wspc.Write("\t\t\tif (ds.Tables.Count != 0 )\r\n");
								wspc.Write("\t\t\t{\r\n");
								wspc.Write("\t\t\t\tif (ds.Tables[0].Rows.Count > 0)\r\n");
								wspc.Write("\t\t\t\t{\r\n");
								wspc.Write("\t\t\t\t\t\t\t");wspc.Write("\t\t\t\t\treturn true;\r\n");
								wspc.Write("\t\t\t\t}\r\n");
								wspc.Write("\t\t\t\telse\r\n");
								wspc.Write("\t\t\t\t{\r\n");
								wspc.Write("                            ");wspc.Write("\t\t\t\t\treturn false;\r\n");
								wspc.Write("\t\t\t\t}\r\n");
								wspc.Write("\t\t\t}\r\n");
								wspc.Write("\t\t\treturn false;\r\n");
								wspc.Write("\t\t}\r\n");
								wspc.Write("\t\telse\r\n");
								wspc.Write("\t\t{\r\n");
								wspc.Write("\t\t\treturn false;\r\n");
								wspc.Write("\t\t}\r\n");

							}			
						}

						wspc.Write("\r\n\t}\r\n");

						for(int counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
						{
							if(SysDic.Forms[i].Views[counter].Type=="SearchCriteria")
							{
								for(int z=0;z<SysDic.Forms[i].Views[counter].Fields.Count;z++)
								{
									if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView!=null)
									{
										// For each criteria field with a RelatedView,
										// _EnabledChanged mirrors the combo's disabled state onto
										// every control of the related view. The control prefix
										// follows the field: cmb for relational, txt for text and
										// numbers, chk for bit, dt for dates, imgCmd for images.
										wspc.Write("\r\n\t\t\tprotected void ");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write("_EnabledChanged(object sender,System.EventArgs e)\r\n");
										wspc.Write("\t\t{\r\n");
										for(int x=0;x<SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields.Count;x++)
										{
											if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].IsRelational)
											{
												// Disabling always cascades to the related controls.
												wspc.Write("\r\n\t\t\tif (cmb");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Enabled == false)\r\n");
												wspc.Write("\t\t\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = false;\r\n");
												// Re-enabling cascades only to Active related
												// fields. Inactive ones stay disabled once the
												// parent combo has been disabled.
												if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].FieldState=="Active")
												{
													wspc.Write("\r\n\t\t\telse\r\n");
													wspc.Write("\t\t\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = true;\r\n");
												}
											}
											else
											{
												switch(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].DataType)
												{
													case "Integer":
													case "String":
													case "SmallInteger":
													case "BigInteger":
													case "Float":
														wspc.Write("\r\n\t\t\tif (cmb");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Enabled == false)\r\n");
														wspc.Write("\t\t\t\t");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = false;\r\n");
														if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].FieldState=="Active")
														{
															wspc.Write("\r\n\t\t\telse\r\n");
															wspc.Write("\t\t\t\t");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = true;\r\n");
														}
														break;
													case "bit":
														wspc.Write("\r\n\t\t\tif (cmb");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Enabled == false)\r\n");
														wspc.Write("\t\t\t\t");wspc.EvaluateWrite("chk"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = false;\r\n");
														if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].FieldState=="Active")
														{
															wspc.Write("\r\n\t\t\telse\r\n");
															wspc.Write("\t\t\t\t");wspc.EvaluateWrite("chk"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = true;\r\n");
														}
														break;
													case "DateTime":
													case "Date":
													case "Time":
														wspc.Write("\r\n\t\t\tif (cmb");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Enabled == false)\r\n");
														wspc.Write("\t\t\t\t");wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = false;\r\n");
														if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].FieldState=="Active")
														{
															wspc.Write("\r\n\t\t\telse\r\n");
															wspc.Write("\t\t\t\t");wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = true;\r\n");
														}
														break;
													case "Image":
														wspc.Write("\r\n\t\t\tif (cmb");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Enabled == false)\r\n");
														wspc.Write("\t\t\t\t");wspc.EvaluateWrite("imgCmd"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = false;\r\n");
														if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].FieldState=="Active")
														{
															wspc.Write("\r\n\t\t\telse\r\n");
															wspc.Write("\t\t\t\t");wspc.EvaluateWrite("imgCmd"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = true;\r\n");
														}
														break;	
												}
											}				
										}
									
										wspc.Write("\r\n\t\t}\r\n");

										// The handler fetches the record matching the combo's
										// selected value and copies its first row into the related
										// view's controls, matching columns by related field name.
										// The try with an empty catch means any failure leaves the
										// controls unchanged.
										wspc.Write("\t\tprotected void ");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write("_SelectedIndexChanged(object sender,System.EventArgs e)\r\n");
										wspc.Write("\t\t{\r\n");
										wspc.Write("\t\t\ttry\r\n");
										wspc.Write("\t\t\t{\r\n");
										wspc.Write("\t\t\tDataSet ds = new DataSet();\r\n");
										wspc.Write("\t\t\t\tBL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write("();\r\n");
										// The lookup method name combines the related entity and
										// the field. For example, entity Address and field Home
										// give
										// bl.ViewAttachAddressWhereHome(cmbHome.SelectedValue.ToString()).
										wspc.Write("\t\t\t\tds = bl.ViewAttach");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedBizEntity.Name);wspc.Write("Where");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write("(");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".SelectedValue.ToString());\r\n");
										// Fields are copied only when the lookup returns at least
										// one row, and only row 0 is used.
										wspc.Write("\t\t\tif (ds.Tables[0].Rows.Count > 0)\r\n");
										wspc.Write("\t\t\t{\r\n");
										for(int x=0;x<SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields.Count;x++)
										{
											if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].IsRelational)
											{
												wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".SelectedValue = ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].ToString();\r\n");
											}
											else
											{
												switch(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].DataType)
												{
													case "Integer":
													case "String":
													case "SmallInteger":
													case "BigInteger":
													case "Float":
														wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Text =  ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].ToString();\r\n");
														break;
													case "bit":
														wspc.EvaluateWrite("chk"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Value = (bool) ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"];\r\n");
														break;
													case "DateTime":
													case "Date":
													case "Time":
														wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".SelectedDate= ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].ToString();\r\n");
														break;
													case "Image":
							
							
														wspc.Write("\r\n\ttry\r\n");
														wspc.Write("\t{\r\n");
														wspc.Write("\t\tMemoryStream ");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(" = new MemoryStream();\r\n");
														// For image fields the bytes are read from a table
														// named after the field, not from table 0, and
														// copied into a MemoryStream that the Bitmap is
														// built from.
														wspc.Write("\t\t");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Write((byte[])ds.Tables[\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"],0,(int)((byte[])ds.Tables[\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"]).Length);\r\n");
														wspc.Write("\t\tBitmap ");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(" = new Bitmap(");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(");\r\n");
														// The bitmap is saved as a JPEG under the
														// application path, and the image control points to
														// that saved file. If any step throws, the catch
														// clears ImageUrl instead.
														wspc.Write("\t\t");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Save (Server.MapPath(\"");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".jpeg\"), ImageFormat.Jpeg);\r\n");
														wspc.Write("\t\t");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".ImageUrl = Server.MapPath(\"");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".jpeg\");\r\n");
 
														wspc.Write("\t");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Close();\r\n");
														wspc.Write("\t\t//");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Image = Image.FromStream(");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(");\r\n");
														wspc.Write("\t//");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Close();\r\n");
														wspc.Write("\t}\r\n");
														wspc.Write("\tcatch\r\n");
														wspc.Write("\t{\r\n");
														wspc.Write("\t\t\t");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".ImageUrl = \"\";\r\n");
														wspc.Write("\t}\r\n");
		

														break;	
												}
											}				
										}

										wspc.Write("\r\n\t\t\t\t");wspc.Write("\t\t\t}\r\n");
										wspc.Write("\t\t\t}\r\n");
										// The outer catch is empty, so a failed lookup (for
										// example no table 0) leaves every related control as it
										// was.
										wspc.Write("\t\t\tcatch\r\n");
										wspc.Write("\t\t\t{\r\n");
										wspc.Write("\t\t\t}\r\n");
										wspc.Write("\t\t\t");wspc.Write("\t\t}\r\n");
								
										for(int x=0;x<SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields.Count;x++)
										{
											// Reverse handlers are emitted only for Active related
											// fields, so that editing a related control can select
											// the matching parent record.
											if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].FieldState=="Active")
											{
												if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].IsRelational==true)
												{
													switch(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].RelationType)
													{
														case "LookUp":
															// For a LookUp related field, its own
															// SelectedIndexChanged handler looks up the record
															// by that field's value, sets the parent combo to
															// the row's ID, and fills the other related
															// controls.
															wspc.Write("\r\n\t\t\tprotected void ");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("_SelectedIndexChanged(object sender,System.EventArgs e)\r\n");
															wspc.Write("\t\t{\r\n");
															wspc.Write("\t\t\ttry\r\n");
															wspc.Write("\t\t\t{\r\n");
															wspc.Write("\t\t\tDataSet ds = new DataSet();\r\n");
															wspc.Write("\t\t\t\tBL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.ViewBizEntity.Name);wspc.Write("();\r\n");
															wspc.Write("\t\t\t\tds = ViewAttach");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.ViewBizEntity.Name);wspc.Write("Where");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("(");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".SelectedValue);\r\n");
															wspc.Write("\t\t\tif (ds.Tables[0].Rows.Count > 0)\r\n");
															wspc.Write("\t\t\t{\r\n");
															wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".SelectedValue =  ds.Tables[0].Rows[0][\"ID\"].ToString();\r\n");
															for(int y=0;y<SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields.Count;y++)
															{
																// The x != y test skips the field that triggered the
																// lookup, so the control the user just changed is
																// not overwritten.
																if(x!=y)
																{
																	if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].IsRelational)
																	{
						
																		wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write(".SelectedValue = ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write("\"];\r\n");
						
																	}
																	else
																	{						
																		switch(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].DataType)
																		{
																			case "Integer":
																			case "String":
																			case "SmallInteger":
																			case "BigInteger":
																			case "Float":
																				wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write(".Text = ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write("\"].ToString();\r\n");
				
																				break;
																			case "bit":
																				wspc.EvaluateWrite("chk"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write(".Value = (bool) ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write("\"];\r\n");
				
																				break;
																			case "DateTime":
																			case "Date":
																			case "Time":
																				wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write(".SelectedDate= ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write("\"].ToString();\r\n");
				
																				break;
																			case "Image":
							
																				wspc.Write("\r\n\ttry\r\n");
																				wspc.Write("\t{\r\n");
																				wspc.Write("\t\tMemoryStream ");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(" = new MemoryStream();\r\n");
																				wspc.Write("\t\t");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Write((byte[])ds.Tables[\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"],0,(int)((byte[])ds.Tables[\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"]).Length);\r\n");
																				wspc.Write("\t\tBitmap ");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(" = new Bitmap(");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(");\r\n");
																				wspc.Write("\t\t");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Save (Server.MapPath(\"");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".jpeg\"), ImageFormat.Jpeg);\r\n");
																				wspc.Write("\t\t");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".ImageUrl = Server.MapPath(\"");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".jpeg\");\r\n");
 
																				wspc.Write("\t");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Close();\r\n");
																				wspc.Write("\t\t//");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Image = Image.FromStream(");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(");\r\n");
																				wspc.Write("\t//");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Close();\r\n");
																				wspc.Write("\t}\r\n");
																				wspc.Write("\tcatch\r\n");
																				wspc.Write("\t{\r\n");
																				wspc.Write("\t\t\t");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".ImageUrl = \"\";\r\n");
																				wspc.Write("\t}\r\n");
		

																				break;	
																		}
																	}
																}
															}
															wspc.Write("\r\n\t\t\t");wspc.Write("\t\t\t}\r\n");
															wspc.Write("\t\t\t}\r\n");
															wspc.Write("\t\t\tcatch\r\n");
															wspc.Write("\t\t\t{\r\n");
															wspc.Write("\t\t\t}\r\n");
															wspc.Write("\t\t}\r\n");
															break;
													}
												}
												else
												{
													switch(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].DataType)
													{
														case "Integer":
														case "String":
														case "SmallInteger":
														case "BigInteger":
														case "Float":
															// Text and numeric related fields get a TextChanged
															// handler. The lookup runs only when
															// bl.ValidateBy<Field> accepts the typed text;
															// otherwise the error call in the else branch is
															// emitted inside a comment, so nothing visible
															// happens.
															wspc.Write("\r\n\t\tprotected void ");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("_TextChanged(object sender,System.EventArgs e)\r\n");
															wspc.Write("\t\t{\r\n");
															wspc.Write("\t\t\tDataSet ds = new DataSet();\r\n");
															wspc.Write("\t\t\tBL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.ViewBizEntity.Name);wspc.Write("();\r\n");
															wspc.Write("\t\t\tif ((bl.ValidateBy");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("(");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Text)))\r\n");
															wspc.Write("\t\t\t{\r\n");
															wspc.Write("\t");wspc.Write("\t\t\tds = ViewAttach");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.ViewBizEntity.Name);wspc.Write("Where");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("(");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Text);\r\n");
															wspc.Write("\t\t\tif (ds.Tables[0].Rows.Count > 0)\r\n");
															wspc.Write("\t\t\t{\r\n");

															wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".SelectedValue =  ds.Tables[0].Rows[0][\"ID\"].ToString();\r\n");

															for(int y=0;y<SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields.Count;y++)
															{
																if(x!=y)
																{
																	if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].IsRelational)
																	{
						
																		wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write(".SelectedValue = ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write("\"];\r\n");
						
																	}
																	else
																	{						
																		switch(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].DataType)
																		{
																			case "Integer":
																			case "String":
																			case "SmallInteger":
																			case "BigInteger":
																			case "Float":
																				wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write(".Text = ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write("\"].ToString();\r\n");
				
																				break;
																			case "bit":
																				wspc.EvaluateWrite("chk"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write(".Value = (bool) ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write("\"];\r\n");
				
																				break;
																			case "DateTime":
																			case "Date":
																			case "Time":
																				wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write(".Value = (DateTime) ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write("\"];\r\n");
				
																				break;
																			case "Image":
							
																				wspc.Write("\r\n\ttry\r\n");
																				wspc.Write("\t{\r\n");
																				wspc.Write("\t\tMemoryStream ");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(" = new MemoryStream();\r\n");
																				wspc.Write("\t\t");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Write((byte[])ds.Tables[\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"],0,(int)((byte[])ds.Tables[\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"]).Length);\r\n");
																				wspc.Write("\t\tBitmap ");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(" = new Bitmap(");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(");\r\n");
																				wspc.Write("\t\t");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Save (Server.MapPath(\"");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".jpeg\"), ImageFormat.Jpeg);\r\n");
																				wspc.Write("\t\t");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".ImageUrl = Server.MapPath(\"");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".jpeg\");\r\n");
 
																				wspc.Write("\t");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Close();\r\n");
																				wspc.Write("\t\t//");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Image = Image.FromStream(");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(");\r\n");
																				wspc.Write("\t//");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Close();\r\n");
																				wspc.Write("\t}\r\n");
																				wspc.Write("\tcatch\r\n");
																				wspc.Write("\t{\r\n");
																				wspc.Write("\t\t\t");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".ImageUrl = \"\";\r\n");
																				wspc.Write("\t}\r\n");
		

																				break;	
																		}
																	}
																}
															}
															wspc.Write("\r\n\t\t\t");wspc.Write("\t\t\t}\r\n");
															wspc.Write("\t\t\telse\r\n");
															wspc.Write("\t\t\t{\r\n");
				
															// When the lookup returns no rows, a "does not
															// exist" message is emitted, with the text chosen by
															// RightToLeft at generation time.
															if(SystemDictionary.Internationalization.RightToLeft==1)
															{
																wspc.Write("\r\n\t\t\t\tMessageBox.Show(\" غير موجود \");\r\n");
															}
															else
															{
																wspc.Write("\r\n\t\t \t\tMessageBox.Show(\"Does not exsist.\");\r\n");
															}
															wspc.Write("\r\n\t\t\t}\r\n");
															wspc.Write("\t\t\t}\r\n");
															wspc.Write("\t\t\telse\r\n");
															wspc.Write("\t\t\t{\r\n");
															wspc.Write("\t\t\t\t\t//");wspc.EvaluateWrite("err"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".SetError(");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(",\"  \");\r\n");
															wspc.Write("\t\t\t}\r\n");
															wspc.Write("\t\t\t");wspc.Write("\t\t}\r\n");
															break;
		
														case "bit":
														case "Image":
														case "DateTime":
														case "Date":
														case "Time":
															break;
													}
												}
											}
										}


									}
								}
							}
					
						}
						// Default values from the model are written verbatim into
						// GetDefaultValues. Only fields whose DefaultValue differs from "" get a
						// line.
						wspc.Write("\r\nprivate void GetDefaultValues()\r\n");
						wspc.Write("\t{\r\n");

						for(int i1=0;i1<SysDic.Forms[i].Views.Count;i1++)
						{
							if(SysDic.Forms[i].Views[i1].Type=="SearchCriteria")
							{
								for(int aa=0;aa<SysDic.Forms[i].Views[i1].Fields.Count;aa++)
								{
									if(SysDic.Forms[i].Views[i1].Fields[aa].DefaultValue!="")
									{
										if(SysDic.Forms[i].Views[i1].Fields[aa].IsRelational)
										{
											switch(SysDic.Forms[i].Views[i1].Fields[aa].RelationType)
											{
												case "LookUp":
													// The lookup default is written unquoted, so
													// DefaultValue must already be a valid C# expression
													// for SelectedValue, for example "\"5\"".
													wspc.Write("\r\n\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[i1].Fields[aa].Name);wspc.Write(".SelectedValue = ");wspc.EvaluateWrite(SysDic.Forms[i].Views[i1].Fields[aa].DefaultValue);wspc.Write(";\r\n");
													break;
											}
										}
										else
										{
											switch(SysDic.Forms[i].Views[i1].Fields[aa].DataType)
											{
												case "String":
												case "Integer":
												case "Float":
												case "SmallInteger":
												case "BigInteger":
													// Text and number defaults are wrapped in quotes, so
													// a default of 10 becomes txtQty.Text = "10".
													wspc.Write("\r\n\t");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[i1].Fields[aa].Name);wspc.Write(".Text =  \"");wspc.EvaluateWrite(SysDic.Forms[i].Views[i1].Fields[aa].DefaultValue);wspc.Write("\";\r\n");
													break;
												case "bit":
													// The bit default is inserted raw, so it must read
													// true or false.
													wspc.Write("\r\n\t");wspc.EvaluateWrite("chk"+SysDic.Forms[i].Views[i1].Fields[aa].Name);wspc.Write(".Checked =  ");wspc.EvaluateWrite(SysDic.Forms[i].Views[i1].Fields[aa].DefaultValue);wspc.Write(";\r\n");
													break;
												case "DateTime":
												case "Date":
												case "Time":
													// Date defaults are inserted raw into both the From
													// and the To control, so the initial range covers
													// that single value.
													wspc.Write("\r\n\t");wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[i1].Fields[aa].Name+"From");wspc.Write(".Value =  ");wspc.EvaluateWrite(SysDic.Forms[i].Views[i1].Fields[aa].DefaultValue);wspc.Write(";\r\n");
													wspc.Write("\t");wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[i1].Fields[aa].Name+"To");wspc.Write(".Value =  ");wspc.EvaluateWrite(SysDic.Forms[i].Views[i1].Fields[aa].DefaultValue);wspc.Write(";\r\n");
													break;
												case "Image":
													break;
											}
										}
									}
								}
							}
						}
						wspc.Write("\t}\r\n");

						// cmdSelect_Click returns the chosen record ID to the opener window. It
						// does anything only in SelectMode.
						wspc.Write("\t protected void cmdSelect_Click(object sender, EventArgs e)\r\n");
						wspc.Write("        {\r\n");
						wspc.Write("            DataSet ds = new DataSet();\r\n");
						for(int counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
						{
							if(SysDic.Forms[i].Views[counter].Type=="SearchCriteria")
							{
								wspc.Write("\r\n            BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write("();\r\n");
								wspc.Write("            int intRow = 0;\r\n");
								// The cached session DataSet is preferred, as in PopulateGrid, so
								// the row indexes below refer to the table the grid was bound
								// from.
								wspc.Write("                if (flag == \"SelectMode\")\r\n");
								wspc.Write("                {\r\n");
								wspc.Write("                    if (Session[\"grdResult_DataSet\"] != null)\r\n");
								wspc.Write("                    {\r\n");
								wspc.Write("                        ds = (DataSet)Session[\"grdResult_DataSet\"];\r\n");
								wspc.Write("                    }\r\n");
								wspc.Write("                    else\r\n");
								wspc.Write("                    {\r\n");
								wspc.Write("                        string searchCriteriaString = \"\";\r\n");
								wspc.Write("                        searchCriteriaString = Build");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Name);wspc.Write("String();\r\n");
								wspc.Write("                        ds = bl.Get");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Name);wspc.Write("(searchCriteriaString);\r\n");						
								wspc.Write("                        Session[\"grdResult_DataSet\"] = ds;\r\n");
								wspc.Write("                    }\r\n");
								wspc.Write("                    foreach (GridViewRow dgi in this.grdResults.Rows)\r\n");
								wspc.Write("                    {\r\n");

								// DataItemIndex counts across all pages. With 10 rows per page,
								// the second row on the third page is 21, which indexes the full
								// table 0 directly.
								wspc.Write("                         intRow = dgi.DataItemIndex;\r\n");
								wspc.Write("                        if (dgi.Cells[0].Controls[1].GetType().ToString() == \"System.Web.UI.WebControls.CheckBox\")\r\n");
								wspc.Write("                        {\r\n");
								wspc.Write("                            System.Web.UI.WebControls.CheckBox chk = (System.Web.UI.WebControls.CheckBox)dgi.Cells[0].Controls[1];\r\n");
								wspc.Write("                            if (chk.Checked == true)\r\n");
								wspc.Write("\t\t\t\t\t\t\t{\r\n");
								// The emitted script focuses the opener, closes this window and
								// calls SetSelectValue(Tag, ID). Backslashes, single quotes and
								// "<" in Tag are escaped so that Tag stays inside the JavaScript
								// string literal.
								wspc.Write("                                Page.RegisterStartupScript(\"CloseWindow\", \"<script language=\\\"JavaScript\\\">var nWin = window.opener;nWin.focus();window.close();nWin.SetSelectValue('\"+Tag.Replace(\"\\\\\", \"\\\\\\\\\").Replace(\"'\", \"\\\\'\").Replace(\"<\", \"\\\\x3C\")+\"','\" + ds.Tables[0].Rows[intRow][\"ID\"].ToString() + \"');</script>\");\r\n");
								wspc.Write("\t\t\t\t\t\t\t\tbreak;\r\n");
								wspc.Write("\t\t\t\t\t\t\t}\r\n");
								wspc.Write("                        }\r\n");
								wspc.Write("                    }\r\n");

								wspc.Write("                                        ");wspc.Write("                }\r\n");
							}
						}
						wspc.Write("            }\r\n");
						wspc.Write("}\r\n");
						
						wspc.Write("}\r\n");

						// Closing the workspace ends this form's file. The next qualifying form
						// opens a new WorkSpace.
						wspc.Close();
					}	
				}
			}
		}
		/// <summary>
		/// Returns a two-element array: the number of rows needed when criteria are laid out three
		/// per row, and the criteria count as an int.
		/// </summary>
		private int [] GetRadControlsRowsNum(double searchCriteriasNum)
		{
			double searchCriteriasInRowNum = 3 ;	

			// Ceiling division: 7 criteria need ceil(7/3) = 3 rows, and 6 need exactly 2.
			int RowsNum = System.Convert.ToInt32(System.Math.Ceiling(searchCriteriasNum / searchCriteriasInRowNum));

			// Convert.ToInt32 on a double rounds to the nearest even integer on ties, so 2.5
			// becomes 2 and 3.5 becomes 4.
			int CDW = System.Convert.ToInt32(searchCriteriasNum);

			int [] intArray = new int[2];

			intArray[0] = RowsNum;
			intArray[1] = CDW;

			return intArray;
		}

		/// <summary>
		/// Maps a model type name to a C# type name through the two parallel arrays. For example,
		/// "BigInteger" sits at index 2 in cc and gives "long".
		/// </summary>
		private string GetSystemDataType2(string datatype)
		{
			string[] cc = new string[] {"Integer","SmallInteger", "BigInteger", "DateTime","Date" , "Time" ,"Float" ,"String","bit" }; 
			string[] vb = new string[] {"int",    "int",           "long",       "DateTime","DateTime","DateTime","double", "string","bool"  }; 
			
			// IndexOf is case-sensitive and returns -1 for an unknown name, which makes the vb
			// lookup throw IndexOutOfRangeException.
			return vb[System.Array.IndexOf(cc,datatype)];
		}
		/// <summary>
		/// Returns true when some form entry other than frm carries exactly the same Name, which is
		/// what makes the emitted Add button redirect instead of showing the design-error message.
		/// </summary>
		private bool FormExsist(CaltaVio.SystemDic sysDic,SystemDictionary.Form frm)
		{
			for(int i1=0;i1<sysDic.Forms.Count;i1++)
			{
				// The Equals test keeps frm from matching itself, so a single form with a unique
				// name returns false.
				if(!frm.Equals(sysDic.Forms[i1]))
				{
					if(frm.Name==sysDic.Forms[i1].Name)
					{
						return true;
					}
				}
			}
			return false;
		}
		//----------------------------------------------
		// The Method was writen Exactly like
		// the Method Above therfore its detailed 
		// information are missing inside this method
		//----------------------------------------------
		public System.Collections.ArrayList RunExe()	//it is the same as Run() Method
		{
            // Produces the same page text as Run, but into one in-memory EXEWorkSpace whose
            // OutputCode is returned. Each form starts a new workspace entry instead of a file,
            // and any exception replaces the result with a three-item list.
            CodeModifierLib.EXEWorkSpace wspc = new CodeModifierLib.EXEWorkSpace();
			int i;
			int counter;
			int counter2;
			int counter3;
			int jj;
			int x;
			int y;
			
			int a;
			int aa;
			int i1;
			int z;
			int kk;
			int ii;

			//----------------------------------------------
			// Remeber that this function will return 
			// array list to the form container
			System.Collections.ArrayList abc;
			//----------------------------------------------
			try
			{
				// The loop counters are declared at method level and reused by every block below,
				// so each for statement resets its counter before use.
				for(i=0;i<SysDic.Forms.Count;i++)
				{
					if(SysDic.Forms[i].Views.Count>0)
					{
						if(SysDic.Forms[i].Views[0].Type=="Search"||SysDic.Forms[i].Views[0].Type=="SearchCriteria")
						{
							// Only the file name is given, with no folder, unlike the path built
							// in Run.
							wspc.StartNewWorkSpace(SysDic.Forms[i].Name + "Search.aspx.cs");
							wspc.Write	("using System;\r\n");
							wspc.Write	("using System.Collections;\r\n");
							wspc.Write	("using System.ComponentModel;\r\n");
							wspc.Write	("using System.Data;\r\n");
							wspc.Write	("using System.Drawing;\r\n");
							wspc.Write	("using System.Web;\r\n");
							wspc.Write	("using System.Web.SessionState;\r\n");
							wspc.Write	("using System.Web.UI;\r\n");
							wspc.Write	("using System.Web.UI.WebControls;\r\n");
							wspc.Write	("using System.Web.UI.HtmlControls;\r\n");
							wspc.Write	("using BLProvider;\r\n");
							wspc.Write	("using System.IO;\r\n");
							wspc.Write	("using System.Drawing.Imaging;\r\n");
							wspc.Write	("using System.Globalization;\r\n");
							wspc.Write	("namespace WinForm\r\n");
							wspc.Write	("{\r\n");
							wspc.Write	("/// <summary>\r\n");
							wspc.Write	("/// Summary description for ");wspc.EvaluateWrite(SysDic.Forms[i].Name + "Search");wspc.Write(".\r\n");
							wspc.Write	("/// </summary>\r\n");
							wspc.Write	("public partial class ");wspc.EvaluateWrite(SysDic.Forms[i].Name + "Search");wspc.Write(" : System.Web.UI.Page\r\n");
							wspc.Write	("{\r\n");
							// The class header, static fields and link fields are emitted exactly
							// as in Run, so both generators produce matching pages for the same
							// model.
							wspc.Write	("        private static string UserID = \"1\";\r\n");
							wspc.Write	("        private static string userName = \"admin\";\r\n");
							wspc.Write	("        private static string id = \"0\";\r\n");
							wspc.Write	("        private static string flag = \"NormalMode\";\r\n");
							wspc.Write	("        private static string Tag = \"\";\r\n");
							wspc.Write	("\t\tprivate static string Value = \"\";\r\n");
			
							for(counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
							{
								if(SysDic.Forms[i].Views[counter].Type=="Search")
								{
									for(jj=0;jj<SysDic.Forms[i].Views[counter].SourceLinks.Count;jj++)
									{
										if(SysDic.Forms[i].Views[counter].SourceLinks[jj].Direction=="Bi-Directional"&&SysDic.Forms[i].Views[counter].SourceLinks[jj].LinkPoints.Count==0)
										{
											wspc.Write("\r\nprivate ArrayList  ");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].SourceLinks[jj].Name);wspc.Write("id = new ArrayList();\r\n");
										}
									}			
								}
							}
							wspc.Write("\r\n\tprivate void Page_Load(object sender, System.EventArgs e)\r\n");
							wspc.Write("\t{\r\n");
							wspc.Write("\t\tPage.RegisterStartupScript(\"AddStatus\", \"<script language=\\\"JavaScript\\\">SetStatus('\" + userName + \"');</script>\");\r\n");
							wspc.Write("\t\tif(!IsPostBack)\r\n");
							wspc.Write("\t\t{\r\n");

							wspc.Write("\t\t");
							wspc.Write("\t\tid = Request.Params[\"ID\"];\r\n");
							wspc.Write("\t\tflag = Request.Params[\"Flag\"];\r\n");
							wspc.Write("\t\tTag = Request.Params[\"Tag\"];\r\n");
							wspc.Write("\t\tValue = Request.Params[\"Value\"];\r\n");
							wspc.Write("\t\tif(id == null)\r\n");
							wspc.Write("\t\t{\r\n");
							wspc.Write("\t\t\tid=\"0\";\r\n");
							wspc.Write("\t\t}\r\n");
							wspc.Write("\t\tif(flag == null)\r\n");
							wspc.Write("\t\t{\r\n");
							wspc.Write("\t\t\tflag = \"NormalMode\";\r\n");
							wspc.Write("\t\t}\r\n");
							wspc.Write("                if (Tag == null)\r\n");
							wspc.Write("               {\r\n");
							wspc.Write("                     Tag = \"\";\r\n");
							wspc.Write("                 }\r\n");
							wspc.Write("               if (Value  == null)\r\n");
							wspc.Write("                 {\r\n");
							wspc.Write("                   Value  = \"\";\r\n");
							wspc.Write("                 }\r\n");

							wspc.Write("\t\tDataSet ds = new DataSet();\r\n");

							// First list-loading pass for SearchCriteria lookups, identical to
							// Run's, and it relies on the shared ds variable in the same way.
							for(a=0;a<SysDic.Forms[i].Views.Count;a++)
							{
								if(SysDic.Forms[i].Views[a].Type=="SearchCriteria")
								{
								
									wspc.Write("\r\n\t\tBL");wspc.EvaluateWrite(SysDic.Forms[i].Views[a].ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[a].ViewBizEntity.Name);wspc.Write("();\r\n");
									for(kk=0;kk<SysDic.Forms[i].Views[a].Fields.Count;kk++)
									{
							
										if(SysDic.Forms[i].Views[a].Fields[kk].IsRelational)
										{
											switch(SysDic.Forms[i].Views[a].Fields[kk].RelationType)
											{
												case "LookUp":
					
													wspc.Write("\r\n\t\tds = bl.GetAll");wspc.EvaluateWrite(SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write("();\r\n");
					
													if(SystemDictionary.Internationalization.RightToLeft==1)
													{
														wspc.Write("\r\n\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write(".DataSource = ProcessFilterSortDataTable(ds.Tables[0], \"---------الـكـل--------\", \"ID\", \"\");\r\n");
													}
													else
													{
														wspc.Write("\r\n        ");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write(".DataSource = ProcessFilterSortDataTable(ds.Tables[0], \"---------ALL---------\", \"ID\", \"\");\r\n");
													}
													if(SysDic.Forms[i].Views[a].Fields[kk].RelatedBizEntity.MainField!=null)
													{
														wspc.Write("\r\n\t\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write(".DataTextField= \"");wspc.EvaluateWrite(SysDic.Forms[i].Views[a].Fields[kk].RelatedBizEntity.MainField.Name);wspc.Write("\";\r\n");
													}
													else
													{
														wspc.Write("\r\n\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write(".DataTextField= \"ID\";\r\n");
													}
										
													wspc.Write("\r\n\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write(".DataValueField= \"ID\";\r\n");
													wspc.Write("\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write(".DataBind();\r\n");
													if(SysDic.Forms[i].Views[a].Fields[kk].FieldState=="Active")
													{
														wspc.Write("\r\n                 this.");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write("_SelectedIndexChanged(");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].Name);wspc.Write(",(EventArgs)e);\r\n");
													}
													break;
											}
										}
									}
								}
							}

							// Second loading pass over RelatedView fields, using per-field BL
							// variables named bl plus the field index.
							for(a=0;a<SysDic.Forms[i].Views.Count;a++)
							{
								if(SysDic.Forms[i].Views[a].Type=="SearchCriteria")
								{
									for(kk=0;kk<SysDic.Forms[i].Views[a].Fields.Count;kk++)
									{
										if(SysDic.Forms[i].Views[a].Fields[kk].RelatedView!=null)
										{
											wspc.Write("\r\n\t\t\tBL");wspc.EvaluateWrite(SysDic.Forms[i].Views[a].Fields[kk].RelatedView.ViewBizEntity.Name);wspc.Write(" bl");wspc.EvaluateWrite(kk);wspc.Write(" = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[a].Fields[kk].RelatedView.ViewBizEntity.Name);wspc.Write("();\r\n");
											for(ii=0;ii<SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields.Count;ii++)
											{
												if(SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].IsRelational)
												{
													wspc.Write("\r\n\t\tds =bl");wspc.EvaluateWrite(kk);wspc.Write(".GetAll");wspc.EvaluateWrite(SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write("();\r\n");
													if(SystemDictionary.Internationalization.RightToLeft==1)
													{																																																			
														wspc.Write("\r\n\t\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Name+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write(".DataSource =  ProcessFilterSortDataTable(ds.Tables[0], \"---------الـكـل---------\", \"ID\", \"\");\r\n");
													}
													else
													{
														wspc.Write("\r\n           ");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Name+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write(".DataSource = ProcessFilterSortDataTable(ds.Tables[0], \"---------ALL---------\", \"ID\", \"\");\r\n");
													}
													if(SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].RelatedBizEntity.MainField!=null)
													{
														wspc.Write("\r\n\t\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Name+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write(".DataTextField= \"");wspc.EvaluateWrite(SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].RelatedBizEntity.MainField.Name);wspc.Write("\";\r\n");					
													}
													else
													{
														wspc.Write("\r\n\t\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Name+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write(".DataTextField= \"ID\";\r\n");					
													}
													wspc.Write("\r\n\t\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Name+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write(".DataValueField= \"ID\";\r\n");
													wspc.Write("\t\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Name+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write(".DataBind();\r\n");
													if(SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].FieldState=="Active")
													{
														wspc.Write("\r\n\t          this.");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Name+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write("_SelectedIndexChanged(");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Name+SysDic.Forms[i].Views[a].Fields[kk].RelatedView.Fields[ii].Name);wspc.Write(",(EventArgs)e);\r\n");
													}
												}
											}
										}
									}
								}
							}

							// Defaults and the Tag/Value preselection keep the same order as in
							// Run, so passed values still override defaults.
							wspc.Write("\r\n\t\tGetDefaultValues();\r\n");
				
							wspc.Write("\t\tif (Tag != \"\" && Value != \"\")\r\n");
							wspc.Write("        {\r\n");
							wspc.Write("            ((DropDownList)this.FindControl(Tag)).SelectedValue = Value;\r\n");
							wspc.Write("                    ");
							wspc.Write("          }\r\n");
							wspc.Write("\t\tif (flag == \"SelectMode\")\r\n");
							wspc.Write("\t\t{\r\n");
							wspc.Write("\t\t\tcmdSelect.Enabled = true;\r\n");
				
							for(counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
							{
								if(SysDic.Forms[i].Views[counter].Type=="Search")
								{
									for(jj=0;jj<SysDic.Forms[i].Views[counter].SourceLinks.Count;jj++)
									{
										if(SysDic.Forms[i].Views[counter].SourceLinks[jj].LinkPoints.Count==0)
										{
											wspc.Write("\r\n\t\t\tcmd");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].SourceLinks[jj].Name);wspc.Write(".Enabled  = false;\r\n");
										}
									}			
								}
				
							}

							wspc.Write("\r\n\t\t\tcmdAdd.Enabled = false;\r\n");
							wspc.Write("                        grdResults.Columns[grdResults.Columns.Count -1].Visible = false;\r\n");
							wspc.Write("\t\t\t}\r\n");
							wspc.Write("\t\telse\r\n");
							wspc.Write("\t\t{\r\n");

							wspc.Write("\t\t\tcmdSelect.Enabled  = false;\r\n");
							wspc.Write("\t\t\tgrdResults.Columns[0].Visible = false ;\r\n");

							wspc.Write("\t\t}\r\n");
							wspc.Write("\t\t");
				
							wspc.Write("\t");
							wspc.Write("\t}\r\n");

							wspc.Write("\t\t\t\telse\r\n");
							wspc.Write("\t\t\t{\r\n");

							for(counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
							{
								if(SysDic.Forms[i].Views[counter].Type=="SearchCriteria")
								{
									for(z=0;z<SysDic.Forms[i].Views[counter].Fields.Count;z++)
									{
										if(!SysDic.Forms[i].Views[counter].Fields[z].IsRelational)
										{
											switch(SysDic.Forms[i].Views[counter].Fields[z].DataType)
											{
												case "DateTime":
												case "Date":
												case "Time":
												{
													wspc.Write("\r\n\t\t");wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write("From.Text = Request[\"");wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write("From\"].ToString();\r\n");
													wspc.Write("\t\t");wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write("To.Text = Request[\"");wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write("To\"].ToString();\r\n");
													break;
												}
											
											}
										}
									}
								}				
							}
						

							wspc.Write("\r\n\t\t\t}\r\n");

							wspc.Write("\t\t\t if (flag == \"SelectMode\")\r\n");
							wspc.Write("            {\r\n");
							wspc.Write("                Page.RegisterStartupScript(\"HideTables\", \"<script language=\\\"JavaScript\\\">HideTables();</script>\");\r\n");
							wspc.Write("            }\r\n");
							wspc.Write("            else\r\n");
							wspc.Write("            {\r\n");
							wspc.Write("                Page.RegisterStartupScript(\"MainMenu\", \"<script language=\\\"JavaScript\\\">MainMenu();</script>\");\r\n");
							wspc.Write("            }\r\n");
							wspc.Write("\t}\r\n");
							wspc.Write("\t  override protected void OnInit(EventArgs e)\r\n");
							wspc.Write("    {\r\n");
							wspc.Write("        //UserID = Session[\"UserID\"].ToString();\r\n");
							wspc.Write("        //userName = Session[\"UserName\"].ToString();\r\n");
							wspc.Write("        base.OnInit(e);\r\n");
							wspc.Write("    }\r\n");

							wspc.Write("    ");
							wspc.Write("    ");

							// Criteria builders follow the same @ParamN@ numbering by field index,
							// so the BL Get methods receive identical strings from both
							// generators.
							for(counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
							{
								if(SysDic.Forms[i].Views[counter].Type=="SearchCriteria")
								{
									wspc.Write("\r\n\t   private string Build");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Name);wspc.Write("String()\r\n");
									wspc.Write("    {\r\n");
					
									wspc.Write("       ");
					
									wspc.Write("\t\tstring searchCriteriaString=\"\";\r\n");
									wspc.Write("        DateTimeFormatInfo dateTimeFormat = new CultureInfo(\"en-US\", true).DateTimeFormat;\r\n");
									wspc.Write("\t\t");
									for(a=0;a<SysDic.Forms[i].Views[counter].Fields.Count;a++)
									{
										if(SysDic.Forms[i].Views[counter].Fields[a].IsRelational)
										{
											switch(SysDic.Forms[i].Views[counter].Fields[a].RelationType)
											{
												case "LookUp":
													wspc.Write("\r\n\t\tif (");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write(".SelectedValue.ToString() != \"0\")\r\n");
													wspc.Write("\t\t{\r\n");
													wspc.Write("\t\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ like \" + ");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write(".SelectedValue;\r\n");
													wspc.Write("\t\t}\r\n");
													break;
											}
										}
										else
										{
											switch(SysDic.Forms[i].Views[counter].Fields[a].DataType)
											{
												case "String":
												case "Integer":
												case "Float":
												case "SmallInteger":
												case "BigInteger":
													wspc.Write("\r\n\t\tif (");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write(".Text != \"\")\r\n");
													wspc.Write("\t\t{\r\n");
													wspc.Write("\t\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ like '\" + ");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write(".Text.Replace(\"'\", \"''\") + \"'\";\r\n");
													wspc.Write("\t\t}\r\n");
													break;
												case "bit":
													wspc.Write("\r\n\t\tif (");wspc.EvaluateWrite("chk"+SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write(".Checked != false)\r\n");
													wspc.Write("\t\t{\r\n");
													wspc.Write("\t\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ = '\" + Convert.ToInt32(");wspc.EvaluateWrite("chk"+SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write(".Checked) + \"'\";\r\n");
													wspc.Write("\t\t}\r\n");
													break;
												case "DateTime":
													wspc.Write("\r\n         if (dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("From.Text != \"\")\r\n");
													wspc.Write("\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ >= '\" + DateTime.Parse(dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("From.Text).ToString(\"dd-MMM-yyyy\",dateTimeFormat) + \"'\";\r\n");
													wspc.Write("\t\t if (dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("To.Text != \"\")\r\n");
													wspc.Write("\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ <= '\" + DateTime.Parse(dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("To.Text).ToString(\"dd-MMM-yyyy\",dateTimeFormat) + \"'\";\r\n");				break;
												case "Date":
													wspc.Write("\r\n        if (dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("From.Text != \"\")\r\n");
													wspc.Write("\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ >= '\" + DateTime.Parse(dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("From.Text).ToString(\"dd-MMM-yyyy\",dateTimeFormat) + \"'\";\r\n");
													wspc.Write("\t\t if (dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("To.Text != \"\")\r\n");
													wspc.Write("\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ <= '\" + DateTime.Parse(dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("To.Text).ToString(\"dd-MMM-yyyy\",dateTimeFormat) + \"'\";\r\n");				break;
												case "Time":
													wspc.Write("\r\n         if (dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("From.Text != \"\")\r\n");
													wspc.Write("\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ >= '\" + DateTime.Parse(dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("From.Text).ToString(\"dd-MMM-yyyy\",dateTimeFormat) + \"'\";\r\n");
													wspc.Write("\t\t if (dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("To.Text != \"\")\r\n");
													wspc.Write("\t\tsearchCriteriaString += \" and @Param");wspc.EvaluateWrite(a);wspc.Write("@ <= '\" + DateTime.Parse(dt");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[a].Name);wspc.Write("To.Text).ToString(\"dd-MMM-yyyy\",dateTimeFormat) + \"'\";\r\n");				break;
											}
										}				
									}
									wspc.Write("        return searchCriteriaString;\r\n");
									wspc.Write("    }\r\n");
								}
							}
				
							// Search handlers store results in Session["grdResult_DataSet"], which
							// PopulateGrid and cmdSelect_Click below read.
							for(counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
							{
								if(SysDic.Forms[i].Views[counter].Type=="SearchCriteria")
								{
									wspc.Write("\r\n    protected void cmdSearch_Click(object sender, EventArgs e)\r\n");
									wspc.Write("    {\r\n");
					
									wspc.Write("        ");

									wspc.Write("         DataSet ds = new DataSet();\r\n");
									wspc.Write("\t\t BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write("();\r\n");
									wspc.Write("         string searchCriteriaString = \"\";\r\n");
									wspc.Write("         searchCriteriaString = Build");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Name);wspc.Write("String();\r\n");
									wspc.Write("         ds = bl.Get");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Name);wspc.Write("(searchCriteriaString);\r\n");						
									wspc.Write("         Session[\"grdResult_DataSet\"] = ds;\r\n");
									wspc.Write("        grdResults.DataSource = ds.Tables[0].DefaultView;\r\n");
									wspc.Write("        grdResults.DataBind();\r\n");
									wspc.Write("       ");
									wspc.Write("        ");
									wspc.Write("    }\r\n");
									wspc.Write("\t");
								}
								wspc.Write("\r\n\t");
							}

							// FormExsist is consulted per form here too, choosing between a
							// redirect and the design-error message.
							wspc.Write("\r\n\tprotected void cmdAdd_Click(object sender, System.EventArgs e)\r\n");
							wspc.Write("\t{\r\n");
				
							if(FormExsist(SysDic,SysDic.Forms[i]))
							{
								wspc.Write("\r\n\t");
								wspc.Write("\t\tResponse.Redirect(\"");wspc.EvaluateWrite(SysDic.Forms[i].Name + ".aspx?ID=0&Flag=Add");wspc.Write("\");\r\n");
							}
							else
							{
								if(SystemDictionary.Internationalization.RightToLeft==1)
								{
									wspc.Write("\r\n\t\tMessageBox.Show(\"خطأ في التصميم,لا يوجد صفحة لهذة العملية\");\r\n");
								}
								else
								{
									wspc.Write("\r\n\t\tMessageBox.Show(\"Error In Design,There is no form belongs to this operation\");\r\n");
								}
							}
						
							wspc.Write("\r\n\t}\r\n");

							wspc.Write("\t protected void ddlPages_SelectedIndexChanged(object sender, EventArgs e)\r\n");
							wspc.Write("        {\r\n");
							wspc.Write("            GridViewRow gvrPager = grdResults.BottomPagerRow;\r\n");
							wspc.Write("            DropDownList ddlPages = (DropDownList)gvrPager.Cells[0].FindControl(\"ddlPages\");\r\n");
							wspc.Write("            grdResults.PageIndex = ddlPages.SelectedIndex;\r\n");
							wspc.Write("            PopulateGrid();\r\n");
							wspc.Write("        }\r\n");

							// PopulateGrid and the paging helpers are emitted with the same
							// session-first rule as in Run.
							wspc.Write("\t public void PopulateGrid()\r\n");
							wspc.Write("        {\r\n");
							wspc.Write("             DataSet ds = new DataSet();\r\n");
						
							for(counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
							{
								if(SysDic.Forms[i].Views[counter].Type=="SearchCriteria")
								{
									wspc.Write("\r\n             BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write("();\r\n");
									wspc.Write("           if (Session[\"grdResult_DataSet\"] != null)\r\n");
									wspc.Write("           {\r\n");
									wspc.Write("                    ds = (DataSet)Session[\"grdResult_DataSet\"];\r\n");
									wspc.Write("           }\r\n");
									wspc.Write("           else\r\n");
									wspc.Write("           {\r\n");
									wspc.Write("                  string searchCriteriaString = \"\";\r\n");
									wspc.Write("                  searchCriteriaString = Build");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Name);wspc.Write("String();\r\n");
									wspc.Write("                  ds = bl.Get");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Name);wspc.Write("(searchCriteriaString);\r\n");						
									wspc.Write("                  Session[\"grdResult_DataSet\"] = ds;\r\n");
									wspc.Write("                 ");
									wspc.Write("            }\r\n");
									wspc.Write("        grdResults.DataSource = ds.Tables[0].DefaultView;\r\n");
									wspc.Write("        grdResults.DataBind();\r\n");
								}
							}
							wspc.Write("\r\n        }\r\n");

							wspc.Write("\t//cutted code4\r\n");
							// The same placeholder-row helper is emitted, and it adds the ID "0"
							// row that the criteria builders treat as no filter.
							wspc.Write("    public DataTable ProcessFilterSortDataTable(DataTable dtStart, string AddedRecordName,string sortBy,string filterExpression)\r\n");
							wspc.Write("\t{\r\n");
							wspc.Write("\t\tif(dtStart.Columns.Count > 1)\r\n");
							wspc.Write("\t\t{\r\n");
							wspc.Write("\t\t\t// Add Record to the old DataTable\r\n");
							wspc.Write("\t\t\tdtStart.Rows.Add(new object[] { \"0\", AddedRecordName });\r\n");
							wspc.Write("\t\t}\r\n");
							wspc.Write("\t\telse\r\n");
							wspc.Write("\t\t{\r\n");
							wspc.Write("\t\t\tdtStart.Rows.Add(new object[] {\"0\"});\r\n");
							wspc.Write("\t\t}\r\n");
							wspc.Write("\t\tDataTable dt = dtStart.Clone();\r\n");
							wspc.Write("\t\tDataRow[] drs = dtStart.Select(filterExpression, sortBy);\r\n");
							wspc.Write("\t\tforeach (DataRow dr in drs)\r\n");
							wspc.Write("\t\t{\r\n");
							wspc.Write("\t\t\tdt.ImportRow(dr);\r\n");
							wspc.Write("\t\t}\r\n");
							wspc.Write("\t\treturn dt;\r\n");
							wspc.Write("\t}\r\n");
							wspc.Write(" protected void grdResults_DataBound(object sender, EventArgs e)\r\n");
							wspc.Write("        {\r\n");
							wspc.Write("            GridViewRow gvrPager = grdResults.BottomPagerRow;\r\n");
							wspc.Write("            if (gvrPager == null) return;\r\n");
							wspc.Write("            // get your controls from the gridview\r\n");
							wspc.Write("            DropDownList ddlPages =(DropDownList)gvrPager.Cells[0].FindControl(\"ddlPages\");\r\n");
							wspc.Write("            Label lblPageCount =(Label)gvrPager.Cells[0].FindControl(\"lblcount\");\r\n");
							wspc.Write("            if (ddlPages != null)\r\n");
							wspc.Write("            {\r\n");
							wspc.Write("                // populate pager\r\n");
							wspc.Write("                for (int i = 0; i < grdResults.PageCount; i++)\r\n");
							wspc.Write("                {\r\n");
							wspc.Write("                    int intPageNumber = i + 1;\r\n");
							wspc.Write("                    ListItem lstItem =new ListItem(intPageNumber.ToString());\r\n");
							wspc.Write("                    if (i == grdResults.PageIndex)\r\n");
							wspc.Write("                        lstItem.Selected = true;\r\n");
							wspc.Write("                    ddlPages.Items.Add(lstItem);\r\n");
							wspc.Write("                }\r\n");
							wspc.Write("            }\r\n");
							wspc.Write("            // populate page count\r\n");
							wspc.Write("            if (lblPageCount != null)\r\n");
							wspc.Write("\t\t\t");
							if(SystemDictionary.Internationalization.RightToLeft==1)
							{
								wspc.Write("\r\n                lblPageCount.Text = grdResults.PageIndex+1 + \"  مــن\"+grdResults.PageCount.ToString();\r\n");
								wspc.Write("\t\t\t");
							}
							else
							{
								wspc.Write("\r\n\t\t\t\tlblPageCount.Text = grdResults.PageIndex+1 + \" of \"+grdResults.PageCount.ToString();\r\n");
								wspc.Write("\t\t\t");
							}
							wspc.Write("\r\n            ((LinkButton)grdResults.BottomPagerRow.FindControl(\"lnkPrev\")).Visible = grdResults.PageIndex != 0;\r\n");
							wspc.Write("            ((LinkButton)grdResults.BottomPagerRow.FindControl(\"lnkNext\")).Visible =grdResults.PageCount != (grdResults.PageIndex + 1);\r\n");
							wspc.Write("              for (int k = 0; k < grdResults.Rows.Count; k++)\r\n");
							wspc.Write("            {\r\n");
							wspc.Write("                grdResults.Rows[k].Cells[2].Text = (k + 1).ToString();\r\n");
							wspc.Write("            }\r\n");
							wspc.Write("        }\r\n");
							wspc.Write(" protected void Links_Command(object sender, CommandEventArgs e)\r\n");
							wspc.Write("        {\r\n");
							wspc.Write("            // get the current page selected\r\n");
							wspc.Write("            int intCurIndex = grdResults.PageIndex;\r\n");
							wspc.Write("            switch (e.CommandArgument.ToString().ToLower())\r\n");
							wspc.Write("            {\r\n");
							wspc.Write("              ");
							wspc.Write("                case \"prev\":\r\n");
							wspc.Write("                    grdResults.PageIndex = intCurIndex - 1;\r\n");
							wspc.Write("                    break;\r\n");
							wspc.Write("                case \"next\":\r\n");
							wspc.Write("                    grdResults.PageIndex = intCurIndex + 1;\r\n");
							wspc.Write("                    break;\r\n");
							wspc.Write("                  ");
							wspc.Write("            }\r\n");
							wspc.Write("            // popultate the gridview control\r\n");
							wspc.Write("            PopulateGrid();\r\n");
							wspc.Write("        }\r\n");
				
							// Command handlers map parameters by exact BizFieldName as in Run: ID,
							// UserId, PermissionId, or a DisplayName column.
							for(counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
							{
								if(SysDic.Forms[i].Views[counter].Type=="Search")
								{
									for(counter2=0;counter2<SysDic.Forms[i].Views[counter].Commands.Count;counter2++)
									{
										wspc.Write("\r\n\tprotected void cmd");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Commands[counter2].Name);wspc.Write("_Click(object sender,System.EventArgs e)\r\n");
										wspc.Write("\t{\r\n");
										wspc.Write("\t\tif (ValidateSelection())\r\n");
										wspc.Write("\t\t{\r\n");
										wspc.Write("\t\t\tDataSet ds = new DataSet();\r\n");
										wspc.Write("\t\t\tBL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write("();\r\n");
										wspc.Write("\t\t\tds = bl.");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Commands[counter2].Name);
										wspc.Write("(\r\n");
										for(counter3=0;counter3<SysDic.Forms[i].Views[counter].Commands[counter2].Parameters.Count;counter3++)
										{
											if(SysDic.Forms[i].Views[counter].Commands[counter2].Parameters[counter3].BizFieldName=="ID")
											{
												if(counter3!=0)
												{wspc.Write(" , ");}wspc.Write("\r\n\t\t\tgrdResults.SelectedRow.Cells[1].Text.ToString()\r\n");
											}
											else if(SysDic.Forms[i].Views[counter].Commands[counter2].Parameters[counter3].BizFieldName=="UserId")
											{
												if(counter3!=0)
												{wspc.Write(" , ");}wspc.Write(" UserID\r\n");
											}
											else if(SysDic.Forms[i].Views[counter].Commands[counter2].Parameters[counter3].BizFieldName=="PermissionId")
											{
												if(counter3!=0)
												{wspc.Write(" , ");}wspc.Write(" ");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].CommandsPermissions[SysDic.Forms[i].Views[counter].Commands[counter2].Name].ID);
											}
											else
											{
												if(counter3!=0)
												{wspc.Write(" , ");}wspc.Write("  grdResults.SelectedItem.Cells[((DataView)grdResults.DataSource).Table.Columns.IndexOf(\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[SysDic.Forms[i].Views[counter].Commands[counter2].Parameters[counter3].BizFieldName].DisplayName);wspc.Write("\")].ToString()]\r\n");
											}
										}
										wspc.Write("\r\n\t\t\t\t\t\t);\r\n");
										wspc.Write("\t\t\tif (ds.Tables.Count == 0)\r\n");
										wspc.Write("\t\t\t{\r\n");
										wspc.Write("\t\t\t\tMessageBox.Show(\"تم بنجاح\");\r\n");
										wspc.Write("\t\t\t}\r\n");
										wspc.Write("\t\t\telse\r\n");
										wspc.Write("\t\t\t{\r\n");
										wspc.Write("\t\t\t\tMessageBox.Show(ds.Tables[0].Rows[0][\"Message\"].ToString());\r\n");
										wspc.Write("\t\t\t}\r\n");
										wspc.Write("\t\t\t");wspc.Write("\t\t\t");wspc.Write("\t\t}\r\n");
										wspc.Write("\t\telse\r\n");
										wspc.Write("\t\t{\r\n");
										wspc.Write("\t\t\tMessageBox.Show(\"خطأ في عملية الاختيار\");\r\n");
										wspc.Write("\t\t}\r\n");
										wspc.Write("\t}\r\n");
									}	
								}				
							}
				
							// ValidateSelection is emitted identically: it is true only when the
							// first checked row's cell 1 ID returns rows from GetPopulate.
							wspc.Write("\r\nprivate bool ValidateSelection()\r\n");
							wspc.Write("\t{\r\n");

							wspc.Write("\t\tDataSet ds = new DataSet();\r\n");
	
							for(counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
							{
								if(SysDic.Forms[i].Views[counter].Type=="Search")
								{
									wspc.Write("\r\n\t\tBL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write("();\r\n");
									wspc.Write("\t\tif (grdResults.Rows.Count > 0)\r\n");
									wspc.Write("\t\t{\r\n");
									wspc.Write("\t\t\tforeach ( GridViewRow dgi in this.grdResults.Rows)\r\n");
									wspc.Write("\t\t\t{\r\n");
									wspc.Write("\t\t\t\tint intRow = dgi.DataItemIndex;\r\n");
									wspc.Write("\t\t\t\tif (dgi.Cells[0].Controls[1].GetType().ToString() == \"System.Web.UI.WebControls.CheckBox\")\r\n");
									wspc.Write("\t\t\t\t{\r\n");
									wspc.Write("\t\t\t\t\tSystem.Web.UI.WebControls.CheckBox chk = (System.Web.UI.WebControls.CheckBox)dgi.Cells[0].Controls[1];\r\n");
									wspc.Write("\t\t\t\t\tif (chk.Checked == true)\r\n");
									wspc.Write("\t\t\t\t\t{\r\n");
									wspc.Write("\t\t\t\t\t\tds = bl.GetPopulate((long.Parse(dgi.Cells[1].Text.ToString())));\r\n");
									wspc.Write("\t\t\t\t\t\tbreak;\r\n");
									wspc.Write("\t\t\t\t\t}\r\n");
									wspc.Write("\t\t\t\t}\r\n");
									
									wspc.Write("\t\t\t\t\t\t");wspc.Write("\t\t\t}\r\n");
									wspc.Write("\t\t\tif (ds.Tables.Count != 0 )\r\n");
									wspc.Write("\t\t\t{\r\n");
									wspc.Write("\t\t\t\tif (ds.Tables[0].Rows.Count > 0)\r\n");
									wspc.Write("\t\t\t\t{\r\n");
									wspc.Write("\t\t\t\t\t\t\t");wspc.Write("\t\t\t\t\treturn true;\r\n");
									wspc.Write("\t\t\t\t}\r\n");
									wspc.Write("\t\t\t\telse\r\n");
									wspc.Write("\t\t\t\t{\r\n");
									wspc.Write("                            ");wspc.Write("\t\t\t\t\treturn false;\r\n");
									wspc.Write("\t\t\t\t}\r\n");
									wspc.Write("\t\t\t}\r\n");
									wspc.Write("\t\t\treturn false;\r\n");
									wspc.Write("\t\t}\r\n");
									wspc.Write("\t\telse\r\n");
									wspc.Write("\t\t{\r\n");
									wspc.Write("\t\t\treturn false;\r\n");
									wspc.Write("\t\t}\r\n");

								}			
							}

							wspc.Write("\r\n\t}\r\n");

							// Cascading _EnabledChanged, SelectedIndexChanged and TextChanged
							// handlers are emitted for criteria fields with a RelatedView, as in
							// Run.
							for(counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
							{
								if(SysDic.Forms[i].Views[counter].Type=="SearchCriteria")
								{
									for(z=0;z<SysDic.Forms[i].Views[counter].Fields.Count;z++)
									{
										if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView!=null)
										{
											wspc.Write("\r\n\t\t\tprotected void ");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write("_EnabledChanged(object sender,System.EventArgs e)\r\n");
											wspc.Write("\t\t{\r\n");
											for(x=0;x<SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields.Count;x++)
											{
												if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].IsRelational)
												{
													wspc.Write("\r\n\t\t\tif (cmb");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Enabled == false)\r\n");
													wspc.Write("\t\t\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = false;\r\n");
													if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].FieldState=="Active")
													{
														wspc.Write("\r\n\t\t\telse\r\n");
														wspc.Write("\t\t\t\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = true;\r\n");
													}
												}
												else
												{
													switch(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].DataType)
													{
														case "Integer":
														case "String":
														case "SmallInteger":
														case "BigInteger":
														case "Float":
															wspc.Write("\r\n\t\t\tif (cmb");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Enabled == false)\r\n");
															wspc.Write("\t\t\t\t");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = false;\r\n");
															if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].FieldState=="Active")
															{
																wspc.Write("\r\n\t\t\telse\r\n");
																wspc.Write("\t\t\t\t");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = true;\r\n");
															}
															break;
														case "bit":
															wspc.Write("\r\n\t\t\tif (cmb");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Enabled == false)\r\n");
															wspc.Write("\t\t\t\t");wspc.EvaluateWrite("chk"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = false;\r\n");
															if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].FieldState=="Active")
															{
																wspc.Write("\r\n\t\t\telse\r\n");
																wspc.Write("\t\t\t\t");wspc.EvaluateWrite("chk"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = true;\r\n");
															}
															break;
														case "DateTime":
														case "Date":
														case "Time":
															wspc.Write("\r\n\t\t\tif (cmb");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Enabled == false)\r\n");
															wspc.Write("\t\t\t\t");wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = false;\r\n");
															if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].FieldState=="Active")
															{
																wspc.Write("\r\n\t\t\telse\r\n");
																wspc.Write("\t\t\t\t");wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = true;\r\n");
															}
															break;
														case "Image":
															wspc.Write("\r\n\t\t\tif (cmb");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Enabled == false)\r\n");
															wspc.Write("\t\t\t\t");wspc.EvaluateWrite("imgCmd"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = false;\r\n");
															if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].FieldState=="Active")
															{
																wspc.Write("\r\n\t\t\telse\r\n");
																wspc.Write("\t\t\t\t");wspc.EvaluateWrite("imgCmd"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Enabled = true;\r\n");
															}
															break;	
													}
												}				
											}
									
											wspc.Write("\r\n\t\t}\r\n");

											wspc.Write("\t\tprotected void ");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write("_SelectedIndexChanged(object sender,System.EventArgs e)\r\n");
											wspc.Write("\t\t{\r\n");
											wspc.Write("\t\t\ttry\r\n");
											wspc.Write("\t\t\t{\r\n");
											wspc.Write("\t\t\tDataSet ds = new DataSet();\r\n");
											wspc.Write("\t\t\t\tBL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write("();\r\n");
											wspc.Write("\t\t\t\tds = bl.ViewAttach");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedBizEntity.Name);wspc.Write("Where");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write("(");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".SelectedValue.ToString());\r\n");
											wspc.Write("\t\t\tif (ds.Tables[0].Rows.Count > 0)\r\n");
											wspc.Write("\t\t\t{\r\n");
											for(x=0;x<SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields.Count;x++)
											{
												if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].IsRelational)
												{
													wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".SelectedValue = ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].ToString();\r\n");
												}
												else
												{
													switch(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].DataType)
													{
														case "Integer":
														case "String":
														case "SmallInteger":
														case "BigInteger":
														case "Float":
															wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Text =  ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].ToString();\r\n");
															break;
														case "bit":
															wspc.EvaluateWrite("chk"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Value = (bool) ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"];\r\n");
															break;
														case "DateTime":
														case "Date":
														case "Time":
															wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".SelectedDate= ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].ToString();\r\n");
															break;
														case "Image":
							
							
															wspc.Write("\r\n\ttry\r\n");
															wspc.Write("\t{\r\n");
															wspc.Write("\t\tMemoryStream ");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(" = new MemoryStream();\r\n");
															wspc.Write("\t\t");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Write((byte[])ds.Tables[\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"],0,(int)((byte[])ds.Tables[\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"]).Length);\r\n");
															wspc.Write("\t\tBitmap ");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(" = new Bitmap(");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(");\r\n");
															wspc.Write("\t\t");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Save (Server.MapPath(\"");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".jpeg\"), ImageFormat.Jpeg);\r\n");
															wspc.Write("\t\t");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".ImageUrl = Server.MapPath(\"");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".jpeg\");\r\n");
 
															wspc.Write("\t");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Close();\r\n");
															wspc.Write("\t\t//");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Image = Image.FromStream(");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(");\r\n");
															wspc.Write("\t//");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Close();\r\n");
															wspc.Write("\t}\r\n");
															wspc.Write("\tcatch\r\n");
															wspc.Write("\t{\r\n");
															wspc.Write("\t\t\t");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".ImageUrl = \"\";\r\n");
															wspc.Write("\t}\r\n");
		

															break;	
													}
												}				
											}

											wspc.Write("\r\n\t\t\t\t");wspc.Write("\t\t\t}\r\n");
											wspc.Write("\t\t\t}\r\n");
											wspc.Write("\t\t\tcatch\r\n");
											wspc.Write("\t\t\t{\r\n");
											wspc.Write("\t\t\t}\r\n");
											wspc.Write("\t\t\t");wspc.Write("\t\t}\r\n");
								
											for(x=0;x<SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields.Count;x++)
											{
												if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].FieldState=="Active")
												{
													if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].IsRelational==true)
													{
														switch(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].RelationType)
														{
															case "LookUp":
																wspc.Write("\r\n\t\t\tprotected void ");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("_SelectedIndexChanged(object sender,System.EventArgs e)\r\n");
																wspc.Write("\t\t{\r\n");
																wspc.Write("\t\t\ttry\r\n");
																wspc.Write("\t\t\t{\r\n");
																wspc.Write("\t\t\tDataSet ds = new DataSet();\r\n");
																wspc.Write("\t\t\t\tBL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.ViewBizEntity.Name);wspc.Write("();\r\n");
																wspc.Write("\t\t\t\tds = ViewAttach");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.ViewBizEntity.Name);wspc.Write("Where");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("(");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".SelectedValue);\r\n");
																wspc.Write("\t\t\tif (ds.Tables[0].Rows.Count > 0)\r\n");
																wspc.Write("\t\t\t{\r\n");
																wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".SelectedValue =  ds.Tables[0].Rows[0][\"ID\"].ToString();\r\n");
																for(y=0;y<SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields.Count;y++)
																{
																	if(x!=y)
																	{
																		if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].IsRelational)
																		{
						
																			wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write(".SelectedValue = ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write("\"];\r\n");
						
																		}
																		else
																		{						
																			switch(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].DataType)
																			{
																				case "Integer":
																				case "String":
																				case "SmallInteger":
																				case "BigInteger":
																				case "Float":
																					wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write(".Text = ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write("\"].ToString();\r\n");
				
																					break;
																				case "bit":
																					wspc.EvaluateWrite("chk"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write(".Value = (bool) ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write("\"];\r\n");
				
																					break;
																				case "DateTime":
																				case "Date":
																				case "Time":
																					wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write(".SelectedDate= ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write("\"].ToString();\r\n");
				
																					break;
																				case "Image":
							
																					wspc.Write("\r\n\ttry\r\n");
																					wspc.Write("\t{\r\n");
																					wspc.Write("\t\tMemoryStream ");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(" = new MemoryStream();\r\n");
																					wspc.Write("\t\t");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Write((byte[])ds.Tables[\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"],0,(int)((byte[])ds.Tables[\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"]).Length);\r\n");
																					wspc.Write("\t\tBitmap ");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(" = new Bitmap(");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(");\r\n");
																					wspc.Write("\t\t");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Save (Server.MapPath(\"");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".jpeg\"), ImageFormat.Jpeg);\r\n");
																					wspc.Write("\t\t");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".ImageUrl = Server.MapPath(\"");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".jpeg\");\r\n");
 
																					wspc.Write("\t");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Close();\r\n");
																					wspc.Write("\t\t//");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Image = Image.FromStream(");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(");\r\n");
																					wspc.Write("\t//");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Close();\r\n");
																					wspc.Write("\t}\r\n");
																					wspc.Write("\tcatch\r\n");
																					wspc.Write("\t{\r\n");
																					wspc.Write("\t\t\t");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".ImageUrl = \"\";\r\n");
																					wspc.Write("\t}\r\n");
		

																					break;	
																			}
																		}
																	}
																}
																wspc.Write("\r\n\t\t\t");wspc.Write("\t\t\t}\r\n");
																wspc.Write("\t\t\t}\r\n");
																wspc.Write("\t\t\tcatch\r\n");
																wspc.Write("\t\t\t{\r\n");
																wspc.Write("\t\t\t}\r\n");
																wspc.Write("\t\t}\r\n");
																break;
														}
													}
													else
													{
														switch(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].DataType)
														{
															case "Integer":
															case "String":
															case "SmallInteger":
															case "BigInteger":
															case "Float":
																wspc.Write("\r\n\t\tprotected void ");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("_TextChanged(object sender,System.EventArgs e)\r\n");
																wspc.Write("\t\t{\r\n");
																wspc.Write("\t\t\tDataSet ds = new DataSet();\r\n");
																wspc.Write("\t\t\tBL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.ViewBizEntity.Name);wspc.Write("();\r\n");
																wspc.Write("\t\t\tif ((bl.ValidateBy");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("(");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Text)))\r\n");
																wspc.Write("\t\t\t{\r\n");
																wspc.Write("\t");wspc.Write("\t\t\tds = ViewAttach");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.ViewBizEntity.Name);wspc.Write("Where");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("(");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Text);\r\n");
																wspc.Write("\t\t\tif (ds.Tables[0].Rows.Count > 0)\r\n");
																wspc.Write("\t\t\t{\r\n");

																wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".SelectedValue =  ds.Tables[0].Rows[0][\"ID\"].ToString();\r\n");

																for(y=0;y<SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields.Count;y++)
																{
																	if(x!=y)
																	{
																		if(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].IsRelational)
																		{
						
																			wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write(".SelectedValue = ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write("\"];\r\n");
						
																		}
																		else
																		{						
																			switch(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].DataType)
																			{
																				case "Integer":
																				case "String":
																				case "SmallInteger":
																				case "BigInteger":
																				case "Float":
																					wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write(".Text = ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write("\"].ToString();\r\n");
				
																					break;
																				case "bit":
																					wspc.EvaluateWrite("chk"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write(".Value = (bool) ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write("\"];\r\n");
				
																					break;
																				case "DateTime":
																				case "Date":
																				case "Time":
																					wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write(".Value = (DateTime) ds.Tables[0].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[y].Name);wspc.Write("\"];\r\n");
				
																					break;
																				case "Image":
							
																					wspc.Write("\r\n\ttry\r\n");
																					wspc.Write("\t{\r\n");
																					wspc.Write("\t\tMemoryStream ");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(" = new MemoryStream();\r\n");
																					wspc.Write("\t\t");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Write((byte[])ds.Tables[\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"],0,(int)((byte[])ds.Tables[\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"].Rows[0][\"");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write("\"]).Length);\r\n");
																					wspc.Write("\t\tBitmap ");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(" = new Bitmap(");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(");\r\n");
																					wspc.Write("\t\t");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Save (Server.MapPath(\"");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".jpeg\"), ImageFormat.Jpeg);\r\n");
																					wspc.Write("\t\t");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".ImageUrl = Server.MapPath(\"");wspc.EvaluateWrite("myBitMap"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".jpeg\");\r\n");
 
																					wspc.Write("\t");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".Close();\r\n");
																					wspc.Write("\t\t//");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Image = Image.FromStream(");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(");\r\n");
																					wspc.Write("\t//");wspc.EvaluateWrite("MS"+SysDic.Forms[i].Views[counter].Fields[z].Name);wspc.Write(".Close();\r\n");
																					wspc.Write("\t}\r\n");
																					wspc.Write("\tcatch\r\n");
																					wspc.Write("\t{\r\n");
																					wspc.Write("\t\t\t");wspc.EvaluateWrite("img"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".ImageUrl = \"\";\r\n");
																					wspc.Write("\t}\r\n");
		

																					break;	
																			}
																		}
																	}
																}
																wspc.Write("\r\n\t\t\t");wspc.Write("\t\t\t}\r\n");
																wspc.Write("\t\t\telse\r\n");
																wspc.Write("\t\t\t{\r\n");
				
																if(SystemDictionary.Internationalization.RightToLeft==1)
																{
																	wspc.Write("\r\n\t\t\t\tMessageBox.Show(\" غير موجود \");\r\n");
																}
																else
																{
																	wspc.Write("\r\n\t\t \t\tMessageBox.Show(\"Does not exsist.\");\r\n");
																}
																wspc.Write("\r\n\t\t\t}\r\n");
																wspc.Write("\t\t\t}\r\n");
																wspc.Write("\t\t\telse\r\n");
																wspc.Write("\t\t\t{\r\n");
																wspc.Write("\t\t\t\t\t//");wspc.EvaluateWrite("err"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(".SetError(");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Name+SysDic.Forms[i].Views[counter].Fields[z].RelatedView.Fields[x].Name);wspc.Write(",\"  \");\r\n");
																wspc.Write("\t\t\t}\r\n");
																wspc.Write("\t\t\t");wspc.Write("\t\t}\r\n");
																break;
		
															case "bit":
															case "Image":
															case "DateTime":
															case "Date":
															case "Time":
																break;
														}
													}
												}
											}


										}
									}
								}
					
							}
							// GetDefaultValues writes model defaults verbatim, quoting only the
							// text and number types.
							wspc.Write("\r\nprivate void GetDefaultValues()\r\n");
							wspc.Write("\t{\r\n");

							for(i1=0;i1<SysDic.Forms[i].Views.Count;i1++)
							{
								if(SysDic.Forms[i].Views[i1].Type=="SearchCriteria")
								{
									for(aa=0;aa<SysDic.Forms[i].Views[i1].Fields.Count;aa++)
									{
										if(SysDic.Forms[i].Views[i1].Fields[aa].DefaultValue!="")
										{
											if(SysDic.Forms[i].Views[i1].Fields[aa].IsRelational)
											{
												switch(SysDic.Forms[i].Views[i1].Fields[aa].RelationType)
												{
													case "LookUp":
														wspc.Write("\r\n\t");wspc.EvaluateWrite("cmb"+SysDic.Forms[i].Views[i1].Fields[aa].Name);wspc.Write(".SelectedValue = ");wspc.EvaluateWrite(SysDic.Forms[i].Views[i1].Fields[aa].DefaultValue);wspc.Write(";\r\n");
														break;
												}
											}
											else
											{
												switch(SysDic.Forms[i].Views[i1].Fields[aa].DataType)
												{
													case "String":
													case "Integer":
													case "Float":
													case "SmallInteger":
													case "BigInteger":
														wspc.Write("\r\n\t");wspc.EvaluateWrite("txt"+SysDic.Forms[i].Views[i1].Fields[aa].Name);wspc.Write(".Text =  \"");wspc.EvaluateWrite(SysDic.Forms[i].Views[i1].Fields[aa].DefaultValue);wspc.Write("\";\r\n");
														break;
													case "bit":
														wspc.Write("\r\n\t");wspc.EvaluateWrite("chk"+SysDic.Forms[i].Views[i1].Fields[aa].Name);wspc.Write(".Checked =  ");wspc.EvaluateWrite(SysDic.Forms[i].Views[i1].Fields[aa].DefaultValue);wspc.Write(";\r\n");
														break;
													case "DateTime":
													case "Date":
													case "Time":
														wspc.Write("\r\n\t");wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[i1].Fields[aa].Name+"From");wspc.Write(".Value =  ");wspc.EvaluateWrite(SysDic.Forms[i].Views[i1].Fields[aa].DefaultValue);wspc.Write(";\r\n");
														wspc.Write("\t");wspc.EvaluateWrite("dt"+SysDic.Forms[i].Views[i1].Fields[aa].Name+"To");wspc.Write(".Value =  ");wspc.EvaluateWrite(SysDic.Forms[i].Views[i1].Fields[aa].DefaultValue);wspc.Write(";\r\n");
														break;
													case "Image":
														break;
												}
											}
										}
									}
								}
							}
							wspc.Write("\t}\r\n");

							// cmdSelect_Click is emitted last. Its closing braces are followed by
							// the class and namespace braces.
							wspc.Write("\t protected void cmdSelect_Click(object sender, EventArgs e)\r\n");
							wspc.Write("        {\r\n");
							wspc.Write("            DataSet ds = new DataSet();\r\n");
							for(counter=0;counter<SysDic.Forms[i].Views.Count;counter++)
							{
								if(SysDic.Forms[i].Views[counter].Type=="SearchCriteria")
								{
									wspc.Write("\r\n            BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write(" bl = new BL");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].ViewBizEntity.Name);wspc.Write("();\r\n");
									wspc.Write("            int intRow = 0;\r\n");
									wspc.Write("                if (flag == \"SelectMode\")\r\n");
									wspc.Write("                {\r\n");
									wspc.Write("                    if (Session[\"grdResult_DataSet\"] != null)\r\n");
									wspc.Write("                    {\r\n");
									wspc.Write("                        ds = (DataSet)Session[\"grdResult_DataSet\"];\r\n");
									wspc.Write("                    }\r\n");
									wspc.Write("                    else\r\n");
									wspc.Write("                    {\r\n");
									wspc.Write("                        string searchCriteriaString = \"\";\r\n");
									wspc.Write("                        searchCriteriaString = Build");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Name);wspc.Write("String();\r\n");
									wspc.Write("                        ds = bl.Get");wspc.EvaluateWrite(SysDic.Forms[i].Views[counter].Name);wspc.Write("(searchCriteriaString);\r\n");						
									wspc.Write("                        Session[\"grdResult_DataSet\"] = ds;\r\n");
									wspc.Write("                    }\r\n");
									wspc.Write("                    foreach (GridViewRow dgi in this.grdResults.Rows)\r\n");
									wspc.Write("                    {\r\n");

									wspc.Write("                         intRow = dgi.DataItemIndex;\r\n");
									wspc.Write("                        if (dgi.Cells[0].Controls[1].GetType().ToString() == \"System.Web.UI.WebControls.CheckBox\")\r\n");
									wspc.Write("                        {\r\n");
									wspc.Write("                            System.Web.UI.WebControls.CheckBox chk = (System.Web.UI.WebControls.CheckBox)dgi.Cells[0].Controls[1];\r\n");
									wspc.Write("                            if (chk.Checked == true)\r\n");
									wspc.Write("\t\t\t\t\t\t\t{\r\n");
									wspc.Write("                                Page.RegisterStartupScript(\"CloseWindow\", \"<script language=\\\"JavaScript\\\">var nWin = window.opener;nWin.focus();window.close();nWin.SetSelectValue('\"+Tag.Replace(\"\\\\\", \"\\\\\\\\\").Replace(\"'\", \"\\\\'\").Replace(\"<\", \"\\\\x3C\")+\"','\" + ds.Tables[0].Rows[intRow][\"ID\"].ToString() + \"');</script>\");\r\n");
									wspc.Write("\t\t\t\t\t\t\t\tbreak;\r\n");
									wspc.Write("\t\t\t\t\t\t\t}\r\n");
									wspc.Write("                        }\r\n");
									wspc.Write("                    }\r\n");

									wspc.Write("                                        ");wspc.Write("                }\r\n");
								}
							}
							wspc.Write("            }\r\n");
							wspc.Write("}\r\n");
							wspc.Write("}\r\n");
							// Closing finishes this form's entry in the EXEWorkSpace; its text
							// becomes part of OutputCode.
							wspc.Close();
						}	
					}
				}
			}
			catch (Exception exp)
			{
                abc = new System.Collections.ArrayList();  
				//----------------------------------------------
				// Alarm Exceptional 
				// and also writing The StackTrace if any without 
				// worrying about the OS path;
                abc.Add("#$* Exception Occured *$#");
				// The list holds three items in fixed order: the marker string, the message and
				// the stack trace. Callers can detect a failure by checking the first item for the
				// marker.
				abc.Add(exp.Message);
				abc.Add(exp.StackTrace);
				return (abc);
			}
			// Reached only when no exception was thrown. The caller then receives the workspace's
			// accumulated output for every generated form.
			return wspc.OutputCode;
		}
	}
}
