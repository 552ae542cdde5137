/*
 * Generates one T-SQL script of stored procedures, DataBase.Sql, in the given folder from the
 * model held in SysDic. Run walks SysDic.BizEntities and, for each entity, scans SysDic.Forms and
 * their views, the entity's fields and its links. For each match it writes a drop-if-exists, GO,
 * CREATE PROCEDURE, GO block covering add, edit, delete, search, lookup, tree, report and
 * link-populating procedures. All text goes to one WorkSpace opened at the start and closed at the
 * end: fixed SQL through Write and model values through EvaluateWrite. GetFieldType, GetFormType
 * and ProcessLinkCondition supply parameter type text, the form kind and link condition text.
 */
using System;
using SystemDictionary;
using Invokers2005;
using Utility;
using CodeModifierLib;

namespace QualeZo
{
	public partial class BizForgeStoredProceduresTemplate
	{
		/// <summary>
		/// Takes the output folder and writes the whole script in one pass, returning nothing.
		/// Everything is read from SysDic, so that model has to be loaded before Run is called.
		/// Each procedure block has the same shape: a check of dbo.sysobjects for a procedure of
		/// that name, a drop, GO, CREATE PROCEDURE and a closing GO. That shape lets the script run
		/// again over a database that already holds the procedures.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			// k and j are shared by all sections of the loop body. In the Data, Structure and
			// Master blocks k counts the items already written, so only items after the first get
			// a leading comma, and it is reset to 0 before each list. Later sections reuse k as a
			// plain loop index. j indexes fields in most loops.
			int k,j;
			// A separator is appended so the file lands inside the given folder: C:\out becomes
			// C:\out\ and the script path becomes C:\out\DataBase.Sql.
			generation_path_to_go += "\\";
			// One WorkSpace is opened for the whole run, with true as its second argument. Every
			// later write goes to it until Close after the entity loop, so all entities share this
			// single script file.
			WorkSpace workplace = new WorkSpace(generation_path_to_go + "DataBase.Sql",true);
			// The script begins by switching to the database named by the second entry of
			// SysDic.TemplateSettings, so every later CREATE PROCEDURE targets that database. The
			// value goes through ToString, so its text must be the database name.
			workplace.Write("use ");
			workplace.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
			workplace.Write(";\r\n");
			// Main loop, producing each section once per business entity in a fixed order:
			// add/edit/delete procedures for bound Data, Structure and Master views, search
			// procedures, the select-list procedure, the view-by-ID procedure, attach views,
			// foreign-key getters, the tree getter, report procedures, destination-link populators
			// and master source-link getters.
			for (int i = 0 ; i < SysDic.BizEntities.Count; i++){
				workplace.Write("\r\n\r\n");
				// t and n walk forms and their views. zz walks the fields of a SearchCriteria
				// view, because one View...By procedure is written per field.
				int t ; int n ; int zz;
				// Every form is scanned, not just forms tied to this entity. A view is matched to
				// entity i by comparing ViewBizEntity.ID, so views of one entity spread over
				// several forms each get their own procedures, named after the view.
				for (t = 0 ; t < SysDic.Forms.Count ; t++ ){
					for (n = 0 ; n < SysDic.Forms[t].Views.Count ; n++ ){
						// Data and Structure views share one template for Add, Edit and Delete.
						// Structure views differ only in the parent handling further down.
						if (SysDic.Forms[t].Views[n].Type == "Data" || SysDic.Forms[t].Views[n].Type == "Structure"){
							if (SysDic.Forms[t].Views[n].ViewBizEntity.ID == SysDic.BizEntities[i].ID){
								workplace.Write("\r\n\r\n");
								// The header looks up a procedure named Add followed by the view's
								// Name and drops it if present. GO ends the batch here because
								// T-SQL requires CREATE PROCEDURE to be the first statement of its
								// batch.
								workplace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Add");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
								workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
								workplace.Write("drop procedure [dbo].[Add");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
								workplace.Write("]\r\n");
								workplace.Write("GO\r\n");
								k = 0;
								workplace.Write("\r\nCREATE PROCEDURE dbo.Add");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
								// Each view field becomes one parameter. Relational fields are
								// bigint because they carry the ID of a related row. Other fields
								// take the type text GetFieldType returns for the field's DataType
								// and Size. The comma precedes every item after the first: for
								// fields CustomerID (relational) and Title the list reads '
								// @CustomerID bigint' then ', @Title ' plus the type text.
								for (j = 0 ; j < SysDic.Forms[t].Views[n].Fields.Count ; j++ ){
									if (SysDic.Forms[t].Views[n].Fields[j].IsRelational){
										if (k != 0){ workplace.Write(","); }
										workplace.Write(" @");
										workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[j].Name);
										workplace.Write(" bigint\r\n");
										k++;
									} else {
										if (k != 0){ workplace.Write(","); }
										workplace.Write(" @");
										workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[j].Name);
										workplace.Write(" ");
										workplace.EvaluateWrite(GetFieldType(SysDic.Forms[t].Views[n].Fields[j].DataType,SysDic.Forms[t].Views[n].Fields[j].Size));
										k++;
									}
								}
								// For Structure views the code checks whether any view field is a
								// LookUp relation pointing back at the view's own entity. Only
								// when none is found is a separate @ParentID bigint parameter
								// added, so a view that already carries its self-link as a field
								// gets no second parent parameter.
								if (SysDic.Forms[t].Views[n].Type == "Structure"){
									// The same scan over the same view fields is repeated in each
									// of the three Structure branches, so the parameter, column
									// and values lists make the same decision about the parent
									// slot.
									int isSelfLinked = 0;
									for (j = 0 ; j < SysDic.Forms[t].Views[n].Fields.Count ; j++ ){
										if (SysDic.Forms[t].Views[n].Fields[j].IsRelational && SysDic.Forms[t].Views[n].Fields[j].RelationType == "LookUp" && SysDic.Forms[t].Views[n].Fields[j].RelatedBizEntity.ID == SysDic.Forms[t].Views[n].ViewBizEntity.ID){
											isSelfLinked = 1;
											break;
										}
									}
									if (isSelfLinked != 1){
										workplace.Write("\r\n\t\t\t\t,@ParentID bigint\r\n");
									}
								}
								// The insert runs inside an explicit transaction, which is
								// committed before the new identity is selected.
								workplace.Write("\r\nAs\r\n");
								workplace.Write("Begin Transaction\r\n");
								k = 0;
								// Column list: one bracketed column per view field, in view order.
								// The Values list below uses the same order, and that is what
								// pairs each column with its @parameter.
								workplace.Write("\r\nInsert Into [");
								workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
								workplace.Write("](\r\n");
								for (j = 0 ; j < SysDic.Forms[t].Views[n].Fields.Count ; j++ ){
									if (k != 0){ workplace.Write(","); }
									workplace.Write("[");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[j].Name);
									workplace.Write("]\r\n");
									k++;
								}
								if (SysDic.Forms[t].Views[n].Type == "Structure"){
									int isSelfLinked = 0;
									for (j = 0 ; j < SysDic.Forms[t].Views[n].Fields.Count ; j++ ){
										if (SysDic.Forms[t].Views[n].Fields[j].IsRelational && SysDic.Forms[t].Views[n].Fields[j].RelationType == "LookUp" && SysDic.Forms[t].Views[n].Fields[j].RelatedBizEntity.ID == SysDic.Forms[t].Views[n].ViewBizEntity.ID){
											isSelfLinked = 1;
											break;
										}
									}
									if (isSelfLinked != 1){
										// When the parent parameter is used, the receiving column
										// comes from the entity itself, not from the view. Each
										// entity field that is a LookUp relation to its own entity
										// is named here, and the values list adds @ParentID after
										// the field values.
										for (j = 0 ; j < SysDic.Forms[t].Views[n].ViewBizEntity.Fields.Count ; j++ ){
											if (SysDic.Forms[t].Views[n].ViewBizEntity.Fields[j].IsRelational && SysDic.Forms[t].Views[n].ViewBizEntity.Fields[j].RelationType == "LookUp" && SysDic.Forms[t].Views[n].ViewBizEntity.Fields[j].RelatedBizEntity.ID == SysDic.Forms[t].Views[n].ViewBizEntity.ID){
												workplace.Write("\r\n\t,[");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[n].ViewBizEntity.Fields[j].Name);
												workplace.Write("]\r\n");
											}
										}
									}
								}
								workplace.Write("\r\n)\r\n");
								k = 0;
								workplace.Write("\r\nValues(\r\n");
								// The Values list mirrors the column list: @ plus each field name,
								// with a comma before every item from the second on.
								for (j = 0 ; j < SysDic.Forms[t].Views[n].Fields.Count ; j++ ){
									if (k != 0){ workplace.Write(","); }
									workplace.Write("@");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[j].Name);
									k++;
								}
								if (SysDic.Forms[t].Views[n].Type == "Structure"){
									int isSelfLinked = 0;
									for (j = 0 ; j < SysDic.Forms[t].Views[n].Fields.Count ; j++ ){
										if (SysDic.Forms[t].Views[n].Fields[j].IsRelational && SysDic.Forms[t].Views[n].Fields[j].RelationType == "LookUp" && SysDic.Forms[t].Views[n].Fields[j].RelatedBizEntity.ID == SysDic.Forms[t].Views[n].ViewBizEntity.ID){
											isSelfLinked = 1;
											break;
										}
									}
									if (isSelfLinked != 1){
										workplace.Write("\r\n\t\t\t\t,@ParentID\r\n");
									}
								}
								workplace.Write("\r\n)\r\n");
								workplace.Write("Commit\r\n");
								// After Commit the procedure returns the new row's key as a
								// one-row result with column ID. The value comes from @@Identity,
								// which holds the last identity value generated in the session.
								workplace.Write("select @@Identity as ID\r\n");
								workplace.Write("GO\r\n");
								workplace.Write("\r\n");
								workplace.Write("\r\n");
								workplace.Write("--------------------------------------------------------------------------------------------------------------\r\n");
								// The Edit procedure for the same view has the same drop/GO/CREATE
								// shape and is named Edit plus the view name.
								workplace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Edit");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
								workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
								workplace.Write("drop procedure [dbo].[Edit");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
								workplace.Write("]\r\n");
								workplace.Write("GO\r\n");
								workplace.Write("\r\n");
								workplace.Write("CREATE PROCEDURE dbo.Edit");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
								// @ID is always the first parameter, so every field parameter can
								// carry a leading comma and no counter is needed here, unlike the
								// Add list.
								workplace.Write("\r\n\t@ID bigint\r\n");
								for (j = 0 ; j < SysDic.Forms[t].Views[n].Fields.Count ; j++ ){
									if (SysDic.Forms[t].Views[n].Fields[j].IsRelational){
										workplace.Write("\r\n\t,@");
										workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[j].Name);
										workplace.Write(" bigint\r\n");
									}else{
										workplace.Write("\r\n\t,@");
										workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[j].Name);
										workplace.Write(" ");
										workplace.EvaluateWrite(GetFieldType(SysDic.Forms[t].Views[n].Fields[j].DataType,SysDic.Forms[t].Views[n].Fields[j].Size));
									}
								}
								workplace.Write("\r\nAs\r\n");
								k = 0;
								workplace.Write("\r\nBegin Transaction\r\n");
								workplace.Write("Update [");
								workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
								workplace.Write("] Set\r\n");
								// Each view field is set from the parameter of the same name. Rows
								// are matched only on the [ID] column, so the entity's table needs
								// an ID column. The Structure parent value takes no part in Edit.
								for (j = 0 ; j < SysDic.Forms[t].Views[n].Fields.Count ; j++ ){
									if (k != 0){ workplace.Write(","); }
									workplace.Write("[");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[j].Name);
									workplace.Write("] = @");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[j].Name);
									k++;
								}
								workplace.Write("\r\nWhere [ID] = @ID\r\n");
								workplace.Write("Commit\r\n");
								workplace.Write("Return\r\n");
								workplace.Write("GO\r\n");
								workplace.Write("\r\n");
								workplace.Write("---------------------------------------------------------------------------------------------------------------\r\n");
								// The Delete procedure takes only @ID and removes that row from
								// the entity's table inside a transaction.
								workplace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Delete");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
								workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
								workplace.Write("drop procedure [dbo].[Delete");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
								workplace.Write("]\r\n");
								workplace.Write("GO\r\n");
								workplace.Write("\r\n");
								workplace.Write("CREATE PROCEDURE dbo.Delete");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
								workplace.Write("\r\n\t@ID bigint\r\n");
								workplace.Write("As\r\n");
								workplace.Write("Begin Transaction\r\n");
								workplace.Write("Delete From [");
								workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
								workplace.Write("] Where  [ID] = @ID\r\n");
								workplace.Write("Commit\r\n");
								workplace.Write("Return\r\n");
								workplace.Write("GO\r\n");
								workplace.Write("---------------------------------------------------------------------------------------------------------------\r\n");
							}
						}
						// Master views use a different template. The master row and its detail
						// rows are written by one procedure, with the detail rows passed as XML
						// text in the ntext parameter @DetailXml.
						if (SysDic.Forms[t].Views[n].Type == "Master" && SysDic.Forms[t].Views[n].ViewBizEntity.ID == SysDic.BizEntities[i].ID){
							workplace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Add");
							workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
							workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
							workplace.Write("drop procedure [dbo].[Add");
							workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
							workplace.Write("]\r\n");
							workplace.Write("GO\r\n");
							workplace.Write("\r\n");
							workplace.Write("CREATE PROCEDURE dbo.Add");
							workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
							// Every field parameter here ends with a comma. That works because
							// @DetailXml is always written after the last field, so the list never
							// ends on a comma.
							for (j = 0 ; j < SysDic.Forms[t].Views[n].Fields.Count ; j++ ) {
								if (SysDic.Forms[t].Views[n].Fields[j].IsRelational){
									workplace.Write("\r\n\t@");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[j].Name);
									workplace.Write(" bigint,\r\n");
								}else{
									workplace.Write("\r\n\t\t@");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[j].Name);
									workplace.Write(" ");
									workplace.EvaluateWrite(GetFieldType(SysDic.Forms[t].Views[n].Fields[j].DataType,SysDic.Forms[t].Views[n].Fields[j].Size));
									workplace.Write(",\r\n");
								}
							}
							workplace.Write("\r\n\t@DetailXml ntext\r\n");
							workplace.Write("As\r\n");
							workplace.Write("Begin Transaction\r\n");
							// @ID keeps the new master key for the detail inserts, and @idoc holds
							// the handle of the parsed XML document.
							workplace.Write("\tdeclare @ID bigint\r\n");
							workplace.Write("\tdeclare @idoc int\r\n");
							k = 0;
							workplace.Write("\r\nInsert Into [");
							workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
							workplace.Write("](\r\n");
							for (j = 0 ; j < SysDic.Forms[t].Views[n].Fields.Count ; j++ ){
								if (k != 0){ workplace.Write(","); }
								workplace.Write("[");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[j].Name);
								workplace.Write("]\r\n");
								k++;
							}
							workplace.Write(")\r\n");
							k = 0;
							workplace.Write("\r\nValues(\r\n");
							for (j = 0 ; j < SysDic.Forms[t].Views[n].Fields.Count ; j++ ){
								if (k != 0){ workplace.Write(","); }
								workplace.Write("@");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[j].Name);
								k++;
							}
							workplace.Write(")\r\n");
							// @@IDENTITY is copied into @ID right after the master insert because
							// any later insert that generates an identity value replaces
							// @@IDENTITY. Without the copy, detail rows and the final result could
							// carry another key instead of the master's.
							workplace.Write("SET @ID = @@IDENTITY\r\n");
							int n1,j1,k1;
							// Each Detail view of the same form gets its own insert block. Every
							// block parses @DetailXml again with sp_xml_preparedocument and frees
							// it with sp_xml_removedocument, so blocks never share a handle.
							for (n1 = 0 ; n1 < SysDic.Forms[t].Views.Count ; n1++ ){
								if (SysDic.Forms[t].Views[n1].Type == "Detail"){
									workplace.Write("\r\nEXEC sp_xml_preparedocument @idoc OUTPUT, @DetailXml\r\n");
									workplace.Write("Insert Into [");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n1].ViewBizEntity.Name);
									workplace.Write("](\r\n");
									for (j1 = 0 ; j1 < SysDic.Forms[t].Views[n1].ViewBizEntity.Fields.Count; j1++){
										// The detail table's foreign-key column is the one that is
										// a MasterDetail relation to this entity. The comparison
										// here uses the entity object itself rather than its ID.
										// The column is written first because its value is the
										// leading Select @ID below.
										if (SysDic.Forms[t].Views[n1].ViewBizEntity.Fields[j1].IsRelational && SysDic.Forms[t].Views[n1].ViewBizEntity.Fields[j1].RelationType == "MasterDetail" && SysDic.Forms[t].Views[n1].ViewBizEntity.Fields[j1].RelatedBizEntity == SysDic.BizEntities[i]){
											workplace.Write("\r\n[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[n1].ViewBizEntity.Fields[j1].Name);
											workplace.Write("]\r\n");
										}
									}
									// After the foreign key, each detail view field is added with
									// a leading comma, giving the column order that the Select
									// below fills.
									for (k1 = 0 ; k1 < SysDic.Forms[t].Views[n1].Fields.Count ; k1++){
										workplace.Write("\r\n  ,[");
										workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Form.Views[n1].Fields[k1].Name);
										workplace.Write("]\r\n");
										k++;
									}
									workplace.Write("\r\n)\r\n");
									// Insert...Select gives every row read from the XML @ID as its
									// first value, followed by the detail fields in column-list
									// order.
									workplace.Write("Select @ID\r\n");
									for (j = 0 ; j < SysDic.Forms[t].Views[n].Form.Views[n1].Fields.Count ; j++ ){
										workplace.Write("\r\n\t,[");
										workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Form.Views[n1].Fields[j].Name);
										workplace.Write("]\r\n");
									}
									workplace.Write("\r\n\r\n");
									// OPENXML reads the rows under /NewDataSet/ followed by the
									// detail entity's name, with flags value 2. WITH [table] takes
									// the row shape from the detail table's own column
									// definitions, so the names in the XML have to match that
									// table's column names.
									workplace.Write("FROM OPENXML (@idoc, '/NewDataSet/");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Form.Views[n1].ViewBizEntity.Name);
									workplace.Write("', 2)\r\n");
									workplace.Write("WITH [");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Form.Views[n1].ViewBizEntity.Name);
									workplace.Write("]\r\n");
									// The parsed document is released before the next Detail view
									// prepares its own, so only one handle is live at a time.
									workplace.Write("EXEC sp_xml_removedocument @idoc\r\n");
									workplace.Write("\r\n");
									workplace.Write("\r\n");
								}
							}
							workplace.Write("\r\n\r\n");
							// One Commit covers the master insert and all detail inserts, and the
							// master key is then returned as column ID.
							workplace.Write("Commit\r\n");
							workplace.Write("select @ID as ID\r\n");
							workplace.Write("GO\r\n");
							workplace.Write("\r\n");
							workplace.Write("\r\n");
							workplace.Write("--------------------------------------------------------------------------------------------------------------\r\n");
							// The Edit procedure for a master view, named Edit plus the view name.
							workplace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Edit");
							workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
							workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
							workplace.Write("drop procedure [dbo].[Edit");
							workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
							workplace.Write("]\r\n");
							workplace.Write("GO\r\n");
							workplace.Write("\r\n");
							workplace.Write("CREATE PROCEDURE dbo.Edit");
							workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
							workplace.Write("\r\n\t@ID bigint,\r\n");
							for (j = 0 ; j < SysDic.Forms[t].Views[n].Fields.Count ; j++ ){
								if (SysDic.Forms[t].Views[n].Fields[j].IsRelational){
									workplace.Write("\r\n\t@");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[j].Name);
									workplace.Write(" bigint,\r\n");
								}else{
									workplace.Write("\r\n\t\t@");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[j].Name);
									workplace.Write(" ");
									workplace.EvaluateWrite(GetFieldType(SysDic.Forms[t].Views[n].Fields[j].DataType,SysDic.Forms[t].Views[n].Fields[j].Size));
									workplace.Write(",\r\n");
								}
							}
							// @DetailXml is again the last parameter, so each field parameter
							// before it ends with a comma.
							workplace.Write("\r\n\t@DetailXml ntext\r\n");
							workplace.Write("As\r\n");
							workplace.Write("Begin Transaction\r\n");
							workplace.Write("\tdeclare @idoc int\r\n");
							k = 0;
							workplace.Write("\r\nUpdate [");
							workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
							workplace.Write("] Set\r\n");
							// The master row is updated field by field from the same-named
							// parameters, matched on [ID].
							for (j = 0 ; j < SysDic.Forms[t].Views[n].Fields.Count ; j++ ){
								if (k != 0){ workplace.Write(","); }
								workplace.Write("[");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[j].Name);
								workplace.Write("] = @");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[j].Name);
								k++;
							}
							workplace.Write("\r\nWhere [ID] = @ID\r\n");
							// Detail rows are replaced rather than merged. For each Detail view of
							// the form, rows whose MasterDetail column points at @ID are deleted,
							// and the block below inserts them again from @DetailXml. A detail row
							// left out of the XML is therefore gone after Edit.
							for (n1 = 0 ; n1 < SysDic.Forms[t].Views.Count ; n1++ ){
								if (SysDic.Forms[t].Views[n1].Type == "Detail"){
									workplace.Write("\r\nDelete From [");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n1].ViewBizEntity.Name);
									workplace.Write("]\r\n");
									// A MasterDetail column pointing at this entity ties the
									// delete to the master key, using the same object comparison
									// as the insert.
									for (j1 = 0 ; j1 < SysDic.Forms[t].Views[n1].ViewBizEntity.Fields.Count; j1++){
										if (SysDic.Forms[t].Views[n1].ViewBizEntity.Fields[j1].IsRelational && SysDic.Forms[t].Views[n1].ViewBizEntity.Fields[j1].RelationType == "MasterDetail" && SysDic.Forms[t].Views[n1].ViewBizEntity.Fields[j1].RelatedBizEntity == SysDic.BizEntities[i]){
											workplace.Write("\r\nWhere [");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[n1].ViewBizEntity.Name);
											workplace.Write("].[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[n1].ViewBizEntity.Fields[j1].Name);
											workplace.Write("] = @ID\r\n");
										}
									}
								}
							}
							workplace.Write("\r\n\r\n");
							int n2,j2,k2;
							// Reinsertion mirrors the Add procedure's detail block, with n2, j2
							// and k2 as its own counters. Each Detail view again prepares and
							// removes its own XML handle.
							for (n2 = 0 ; n2 < SysDic.Forms[t].Views.Count ; n2++ ){
								if (SysDic.Forms[t].Views[n2].Type == "Detail"){
									workplace.Write("\r\nEXEC sp_xml_preparedocument @idoc OUTPUT, @DetailXml\r\n");
									workplace.Write("Insert Into [");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n2].ViewBizEntity.Name);
									workplace.Write("](\r\n");
									for (j2 = 0 ; j2 < SysDic.Forms[t].Views[n2].ViewBizEntity.Fields.Count; j2++){
										if (SysDic.Forms[t].Views[n2].ViewBizEntity.Fields[j2].IsRelational && SysDic.Forms[t].Views[n2].ViewBizEntity.Fields[j2].RelationType == "MasterDetail" && SysDic.Forms[t].Views[n2].ViewBizEntity.Fields[j2].RelatedBizEntity == SysDic.BizEntities[i]){
											workplace.Write("\r\n[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[n2].ViewBizEntity.Fields[j2].Name);
											workplace.Write("]\r\n");
										}
									}
									for (k2 = 0 ; k2 < SysDic.Forms[t].Views[n2].Fields.Count ; k2++){
										workplace.Write("\r\n\t,[");
										workplace.EvaluateWrite(SysDic.Forms[t].Views[n2].Fields[k2].Name);
										workplace.Write("]\r\n");
									}
									workplace.Write("\r\n)\r\n");
									workplace.Write("Select @ID\r\n");
									for (j = 0 ; j < SysDic.Forms[t].Views[n2].Fields.Count ; j++ ){
										workplace.Write("\r\n\t,[");
										workplace.EvaluateWrite(SysDic.Forms[t].Views[n2].Fields[j].Name);
										workplace.Write("]\r\n");
									}
									workplace.Write("\r\n\r\n");
									workplace.Write("FROM OPENXML (@idoc, '/NewDataSet/");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n2].ViewBizEntity.Name);
									workplace.Write("', 2)\r\n");
									workplace.Write("WITH [");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n2].ViewBizEntity.Name);
									workplace.Write("]\r\n");
									workplace.Write("EXEC sp_xml_removedocument @idoc\r\n");
									workplace.Write("\r\n");
									workplace.Write("\r\n");
								}
							}
							// The update, the detail deletes and the reinserts are committed
							// together.
							workplace.Write("\r\nCommit\r\n");
							workplace.Write("Return\r\n");
							workplace.Write("GO\r\n");
							workplace.Write("\r\n");
							workplace.Write("---------------------------------------------------------------------------------------------------------------\r\n");
							workplace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Delete");
							workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
							workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
							workplace.Write("drop procedure [dbo].[Delete");
							workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
							workplace.Write("]\r\n");
							workplace.Write("GO\r\n");
							workplace.Write("\r\n");
							workplace.Write("CREATE PROCEDURE dbo.Delete");
							workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
							// The master's Delete procedure deletes the master row first. It then
							// deletes, for each Detail view of the form reached through the view's
							// Form property, the detail rows that reference @ID. All of this runs
							// in one transaction.
							workplace.Write("\r\n\t@ID bigint\r\n");
							workplace.Write("As\r\n");
							workplace.Write("Begin Transaction\r\n");
							workplace.Write("Delete From [");
							workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
							workplace.Write("] Where  [ID] = @ID\r\n");
							workplace.Write("\r\n");
							for (n1 = 0 ; n1 < SysDic.Forms[t].Views[n].Form.Views.Count ; n1++ ){
								if (SysDic.Forms[t].Views[n].Form.Views[n1].Type == "Detail"){
									workplace.Write("\r\nDelete From [");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Form.Views[n1].ViewBizEntity.Name);
									workplace.Write("]\r\n");
									for (j1 = 0 ; j1 < SysDic.Forms[t].Views[n].Form.Views[n1].ViewBizEntity.Fields.Count; j1++){
										if (SysDic.Forms[t].Views[n].Form.Views[n1].ViewBizEntity.Fields[j1].IsRelational && SysDic.Forms[t].Views[n].Form.Views[n1].ViewBizEntity.Fields[j1].RelationType == "MasterDetail" && SysDic.Forms[t].Views[n].Form.Views[n1].ViewBizEntity.Fields[j1].RelatedBizEntity == SysDic.BizEntities[i]){
											workplace.Write("\r\nWhere [");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Form.Views[n1].ViewBizEntity.Name);
											workplace.Write("].[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Form.Views[n1].ViewBizEntity.Fields[j1].Name);
											workplace.Write("] = @ID\r\n");
										}
									}
								}
							}
							workplace.Write("\r\nCommit\r\n");
							workplace.Write("Return\r\n");
							workplace.Write("GO\r\n");
							workplace.Write("---------------------------------------------------------------------------------------------------------------\r\n");
							workplace.Write("\r\n");
						}
					}
				}
				workplace.Write("\r\n\r\n");
				// Second pass over the forms. Each SearchCriteria view bound to this entity yields
				// three kinds of procedure: the plain listing View<name>, the dynamic
				// ViewMultiSearch<name>, and one View<name>By<field> per criteria field.
				for (t = 0 ; t < SysDic.Forms.Count ; t++ ){
					for (n = 0 ; n < SysDic.Forms[t].Views.Count ; n++ ){
						if (SysDic.Forms[t].Views[n].Type == "SearchCriteria" && SysDic.Forms[t].Views[n].ViewBizEntity.ID == SysDic.BizEntities[i].ID){
							workplace.Write("\r\n\r\n");
							workplace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[View");
							workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
							workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
							workplace.Write("drop procedure [dbo].[View");
							workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
							workplace.Write("]\r\n");
							workplace.Write("GO\r\n");
							workplace.Write("\r\n");
							workplace.Write("CREATE PROCEDURE dbo.View");
							workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
							workplace.Write("\r\nAs\r\n");
							// The select list always starts with the entity's [ID]. Its other
							// columns come from the Search views of the same form bound to this
							// entity: the SearchCriteria view decides which procedures exist, and
							// the Search views decide what they return.
							workplace.Write("Select [");
							workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
							workplace.Write("].[ID]\r\n");
							for (k = 0 ; k < SysDic.Forms[t].Views.Count ; k++){
								if (SysDic.Forms[t].Views[k].Type == "Search" && SysDic.Forms[t].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID){
									for (j = 0 ; j < SysDic.Forms[t].Views[k].Fields.Count ; j++){
										// A relational field is shown through its related table,
										// joined under an alias made of the related entity's name
										// plus the field index j. With a MainField, that field is
										// shown under the foreign-key column's name; without one,
										// the related ID is shown. Example: field 2 pointing at
										// Customer with main field Name gives Customer2.[Name].
										// The index keeps aliases apart when two fields point at
										// the same entity.
										if (SysDic.Forms[t].Views[k].Fields[j].IsRelational){
											if (SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.MainField != null){
												workplace.Write("\r\n,");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.Name);
												workplace.EvaluateWrite(j);
												workplace.Write(".[");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.MainField.Name);
												workplace.Write("] As [");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
												workplace.Write("]\r\n");
											}else{
												workplace.Write("\r\n,");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.Name);
												workplace.EvaluateWrite(j);
												workplace.Write(".[ID] As [");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
												workplace.Write("]\r\n");
											}
										}
										else if (SysDic.Forms[t].Views[k].Fields[j].DataType == "Date") {
											workplace.Write("\r\n,Convert(char,[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].FieldBizEntity.Name);
											workplace.Write("].[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
											workplace.Write("],103) As [");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
											workplace.Write("]\r\n");
										}
										else if (SysDic.Forms[t].Views[k].Fields[j].DataType == "Time"){
											workplace.Write("\r\n,Convert(char,[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].FieldBizEntity.Name);
											workplace.Write("].[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
											workplace.Write("],108) As [");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
											workplace.Write("]\r\n");
										}
										else {
											workplace.Write("\r\n,[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].FieldBizEntity.Name);
											workplace.Write("].[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
											workplace.Write("]\r\n");
										}
									}
								}
							}
							workplace.Write("\r\nFrom [");
							workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
							workplace.Write("]\r\n");
							// The joins repeat the same field walk with the same j, so each alias
							// defined here matches the one in the select list. Because the joins
							// are inner joins, a row whose relational column has no matching ID in
							// the related table is left out.
							for (k = 0 ; k < SysDic.Forms[t].Views.Count ; k++){
								if (SysDic.Forms[t].Views[k].Type == "Search" && SysDic.Forms[t].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID){
									for (j = 0 ; j < SysDic.Forms[t].Views[k].Fields.Count ; j++){
										if (SysDic.Forms[t].Views[k].Fields[j].IsRelational){
											workplace.Write("\r\nInner Join [");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.Name);
											workplace.Write("] ");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.Name);
											workplace.EvaluateWrite(j);
											workplace.Write(" ON [");
											workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
											workplace.Write("].[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
											workplace.Write("] = ");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.Name);
											workplace.EvaluateWrite(j);
											workplace.Write(".[ID]\r\n");
										}
									}
								}
							}
							workplace.Write("\r\n\r\n");
							workplace.Write("Return\r\n");
							workplace.Write("GO\r\n");
							workplace.Write("-----------------------------------------------------------------------------------------------------------------\r\n");
							workplace.Write("\r\n");
							workplace.Write("\r\n");
							workplace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewMultiSearch");
							workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
							workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
							workplace.Write("drop procedure [dbo].[ViewMultiSearch");
							workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
							workplace.Write("]\r\n");
							workplace.Write("GO\r\n");
							workplace.Write("\r\n");
							workplace.Write("CREATE PROCEDURE dbo.ViewMultiSearch");
							workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
							// The multi-search procedure builds its query as text in @scs and runs
							// it with Execute, so the caller can supply any predicate. Each
							// fragment is written as a quoted string appended to @scs and
							// reproduces the columns and joins of the plain View procedure.
							workplace.Write("\r\n\t\t@SearchCriteriaString nvarchar(4000)\r\n");
							workplace.Write("As\r\n");
							workplace.Write("\r\n");
							// @scs is nvarchar(4000), so the composed statement is cut off at 4000
							// characters when assigned.
							workplace.Write("declare @scs nvarchar(4000)\r\n");
							workplace.Write("set @scs = 'select '\r\n");
							workplace.Write("set @scs = @scs + ' [");
							workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
							workplace.Write("].[ID]\t'\r\n");
							for (k = 0 ; k < SysDic.Forms[t].Views.Count ; k++){
								if (SysDic.Forms[t].Views[k].Type == "Search" && SysDic.Forms[t].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID){
									for (j = 0 ; j < SysDic.Forms[t].Views[k].Fields.Count ; j++){
										if (SysDic.Forms[t].Views[k].Fields[j].IsRelational){
											if (SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.MainField != null){
												workplace.Write("\r\nset @scs = @scs + ', ");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.Name);
												workplace.EvaluateWrite(j);
												workplace.Write(".[");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.MainField.Name);
												workplace.Write("] As [");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
												workplace.Write("]  '\r\n");
											}else{
												workplace.Write("\r\nset @scs = @scs + ', ");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.Name);
												workplace.EvaluateWrite(j);
												workplace.Write(".[ID] As [");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
												workplace.Write("] '\r\n");
											}
										}
										else if (SysDic.Forms[t].Views[k].Fields[j].DataType == "Date") {
											workplace.Write("\r\nset @scs = @scs + ', Convert(char,[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].FieldBizEntity.Name);
											workplace.Write("].[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
											workplace.Write("],103) As [");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
											workplace.Write("] '\r\n");
										}
										else if (SysDic.Forms[t].Views[k].Fields[j].DataType == "Time"){
											workplace.Write("\r\nset @scs = @scs + ', Convert(char,[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].FieldBizEntity.Name);
											workplace.Write("].[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
											workplace.Write("],108) As [");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
											workplace.Write("] '\r\n");
										}
										else {
											workplace.Write("\r\nset @scs = @scs + ', [");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].FieldBizEntity.Name);
											workplace.Write("].[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
											workplace.Write("] '\r\n");
										}
									}
								}
							}
							// From and the joins are appended as text in the same order, with the
							// same j-based aliases, as in the plain View procedure.
							workplace.Write("\r\nset @scs = @scs + ' From [");
							workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
							workplace.Write("] '\r\n");
							for (k = 0 ; k < SysDic.Forms[t].Views.Count ; k++){
								if (SysDic.Forms[t].Views[k].Type == "Search" && SysDic.Forms[t].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID){
									for (j = 0 ; j < SysDic.Forms[t].Views[k].Fields.Count ; j++){
										if (SysDic.Forms[t].Views[k].Fields[j].IsRelational){
											workplace.Write("\r\nset @scs = @scs + ' Inner Join [");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.Name);
											workplace.Write("] ");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.Name);
											workplace.EvaluateWrite(j);
											workplace.Write(" ON [");
											workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
											workplace.Write("].[");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
											workplace.Write("] = ");
											workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.Name);
											workplace.EvaluateWrite(j);
											workplace.Write(".[ID] '\r\n");
										}
									}
								}
							}
							workplace.Write("\r\n\r\n");
							// The criteria string is appended after ' where ' exactly as passed,
							// so it must be a valid predicate over the bracketed table and alias
							// names above, for example [Order].[Total] > 100. A NULL argument
							// makes the test unknown, so, like an empty string, it adds no Where
							// clause and all joined rows come back.
							workplace.Write("if not @SearchCriteriaString = ''\r\n");
							workplace.Write("begin\r\n");
							workplace.Write("\tset @scs = @scs + ' where ' + @SearchCriteriaString\r\n");
							workplace.Write("end\r\n");
							workplace.Write("\r\n");
							// Execute runs @scs as its own batch, and its result set is what the
							// procedure returns.
							workplace.Write("Execute(@scs)\r\n");
							workplace.Write("\r\n");
							workplace.Write("Return\r\n");
							workplace.Write("GO\r\n");
							workplace.Write("-----------------------------------------------------------------------------------------------------------------\r\n");
							workplace.Write("\r\n");
							workplace.Write("\r\n");
							// One procedure per field of the SearchCriteria view, named
							// View<view>By<field>, each filtering on that one field.
							for (zz = 0 ; zz < SysDic.Forms[t].Views[n].Fields.Count ; zz++ ){
								workplace.Write("\r\n\r\n");
								workplace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[View");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
								workplace.Write("By");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[zz].Name);
								workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
								workplace.Write("drop procedure [dbo].[View");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
								workplace.Write("By");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[zz].Name);
								workplace.Write("]\r\n");
								workplace.Write("GO\r\n");
								workplace.Write("\r\n");
								workplace.Write("CREATE PROCEDURE dbo.View");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Name);
								workplace.Write("By");
								workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[zz].Name);
								// DateTime, Date and Time fields become a range: two datetime
								// parameters, <field>From and <field>To, compared inclusively with
								// >= and <= below. A relational field takes one bigint ID. Any
								// other field takes one parameter of its GetFieldType type,
								// compared with =.
								if (SysDic.Forms[t].Views[n].Fields[zz].DataType == "DateTime" || SysDic.Forms[t].Views[n].Fields[zz].DataType == "Date" || SysDic.Forms[t].Views[n].Fields[zz].DataType == "Time"){
									workplace.Write("\r\n\t@");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[zz].Name);
									workplace.Write("From datetime,\r\n");
									workplace.Write("\t@");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[zz].Name);
									workplace.Write("To  datetime\r\n");
								}else if (SysDic.Forms[t].Views[n].Fields[zz].IsRelational){
									workplace.Write("\r\n\t@");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[zz].Name);
									workplace.Write(" bigint\r\n");
								}else{
									workplace.Write("\r\n\t@");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[zz].Name);
									workplace.Write(" ");
									workplace.EvaluateWrite(GetFieldType(SysDic.Forms[t].Views[n].Fields[zz].DataType,SysDic.Forms[t].Views[n].Fields[zz].Size));
								}
								workplace.Write("\r\nAs\r\n");
								workplace.Write("Select [");
								workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
								workplace.Write("].[ID]\r\n");
								// The select list and joins match the plain View procedure for
								// this SearchCriteria view and are built from the form's Search
								// views.
								for (k = 0 ; k < SysDic.Forms[t].Views.Count ; k++){
									if (SysDic.Forms[t].Views[k].Type == "Search" && SysDic.Forms[t].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID){
										for (j = 0 ; j < SysDic.Forms[t].Views[k].Fields.Count ; j++){
											if (SysDic.Forms[t].Views[k].Fields[j].IsRelational){
												if (SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.MainField != null){
													workplace.Write("\r\n,");
													workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.Name);
													workplace.EvaluateWrite(j);
													workplace.Write(".[");
													workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.MainField.Name);
													workplace.Write("] As [");
													workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
													workplace.Write("]\r\n");
												}else{
													workplace.Write("\r\n,");
													workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.Name);
													workplace.EvaluateWrite(j);
													workplace.Write(".[ID] As [");
													workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
													workplace.Write("]\r\n");
												}
											}
											else if (SysDic.Forms[t].Views[k].Fields[j].DataType == "Date") {
												workplace.Write("\r\n,Convert(char,[");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].FieldBizEntity.Name);
												workplace.Write("].[");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
												workplace.Write("],103) As [");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
												workplace.Write("]\r\n");
											}
											else if (SysDic.Forms[t].Views[k].Fields[j].DataType == "Time"){
												workplace.Write("\r\n,Convert(char,[");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].FieldBizEntity.Name);
												workplace.Write("].[");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
												workplace.Write("],108) As [");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
												workplace.Write("]\r\n");
											}
											else {
												workplace.Write("\r\n,[");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].FieldBizEntity.Name);
												workplace.Write("].[");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
												workplace.Write("]\r\n");
											}
										}
									}
								}
								workplace.Write("\r\nFrom [");
								workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
								workplace.Write("]\r\n");
								for (k = 0 ; k < SysDic.Forms[t].Views.Count ; k++){
									if (SysDic.Forms[t].Views[k].Type == "Search" && SysDic.Forms[t].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID){
										for (j = 0 ; j < SysDic.Forms[t].Views[k].Fields.Count ; j++){
											if (SysDic.Forms[t].Views[k].Fields[j].IsRelational){
												workplace.Write("\r\nInner Join [");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.Name);
												workplace.Write("] ");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.Name);
												workplace.EvaluateWrite(j);
												workplace.Write(" ON [");
												workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
												workplace.Write("].[");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].Name);
												workplace.Write("] = ");
												workplace.EvaluateWrite(SysDic.Forms[t].Views[k].Fields[j].RelatedBizEntity.Name);
												workplace.EvaluateWrite(j);
												workplace.Write(".ID\r\n");
											}
										}
									}
								}
								// The filter always names the column on the entity's own table, so
								// each criteria field has to be a column of this entity. A row
								// equal to either range bound is included.
								workplace.Write("\r\nWhere\r\n");
								if (SysDic.Forms[t].Views[n].Fields[zz].DataType == "DateTime" || SysDic.Forms[t].Views[n].Fields[zz].DataType == "Date" || SysDic.Forms[t].Views[n].Fields[zz].DataType == "Time"){
									workplace.Write("\r\n\t[");
									workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
									workplace.Write("].[");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[zz].Name);
									workplace.Write("] >= @");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[zz].Name);
									workplace.Write("From\r\n");
									workplace.Write("\tAND [");
									workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
									workplace.Write("].[");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[zz].Name);
									workplace.Write("] <= @");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[zz].Name);
									workplace.Write("To\r\n");
								}else{
									workplace.Write("\r\n\t[");
									workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
									workplace.Write("].[");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[zz].Name);
									workplace.Write("] = @");
									workplace.EvaluateWrite(SysDic.Forms[t].Views[n].Fields[zz].Name);
								}
								workplace.Write("\r\n\r\n");
								workplace.Write("Return\r\n");
								workplace.Write("GO\r\n");
								workplace.Write("----------------------------------------------------------------------------------------------------------------\r\n");
							}
						}
					}
				}
				workplace.Write("\r\n\r\n");
				// Lookup list. With a MainField the procedure is Select<main field>From<entity>
				// and returns ID plus that field. Without one it is SelectIDFrom<entity> and
				// returns ID only. An entity Customer with main field Name gives
				// SelectNameFromCustomer.
				if (SysDic.BizEntities[i].MainField != null){
					workplace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Select");
					workplace.EvaluateWrite(SysDic.BizEntities[i].MainField.Name);
					workplace.Write("From");
					workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
					workplace.Write("drop procedure [dbo].[Select");
					workplace.EvaluateWrite(SysDic.BizEntities[i].MainField.Name);
					workplace.Write("From");
					workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workplace.Write("]\r\n");
				}else{
					workplace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectIDFrom");
					workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
					workplace.Write("drop procedure [dbo].[SelectIDFrom");
					workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workplace.Write("]\r\n");
				}
				// This one GO follows both naming branches, ending the drop batch before the
				// CREATE.
				workplace.Write("\r\nGO\r\n");
				if (SysDic.BizEntities[i].MainField != null){
					workplace.Write("\r\nCREATE PROCEDURE dbo.Select");
					workplace.EvaluateWrite(SysDic.BizEntities[i].MainField.Name);
					workplace.Write("From");
					workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
				}else{
					workplace.Write("\r\nCREATE PROCEDURE dbo.SelectIDFrom");
					workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
				}
				workplace.Write("\r\nAs\r\n");
				workplace.Write("Select [ID]");
				if (SysDic.BizEntities[i].MainField != null){
					workplace.Write(",[");
					workplace.EvaluateWrite(SysDic.BizEntities[i].MainField.Name);
					workplace.Write("]");
				}
				workplace.Write("\r\n\tFrom [");
				workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
				workplace.Write("]\r\n");
				workplace.Write("Return\r\n");
				workplace.Write("GO\r\n");
				workplace.Write("\r\n");
				workplace.Write("--------------------------------------------------------------------------------------------------------------\r\n");
				workplace.Write("\r\n");
				workplace.Write("\r\n");
				workplace.Write("\r\n");
				workplace.Write("\r\n");
				// v becomes 1 when any Detail view in any form is bound to this entity. The break
				// leaves only the inner loop, but nothing in these loops resets v, so the outcome
				// is the same.
				int v = 0;
				for (t = 0 ; t < SysDic.Forms.Count ; t++ ){
					for (n = 0 ; n < SysDic.Forms[t].Views.Count ; n++ ){
						if (SysDic.Forms[t].Views[n].Type == "Detail" && SysDic.Forms[t].Views[n].ViewBizEntity.ID == SysDic.BizEntities[i].ID){
							v = 1;
							break;
						}
					}
				}
				workplace.Write("\r\n\r\n");
				// An entity used as a detail gets View<entity>Detail, listing the rows whose first
				// MasterDetail column equals @ID; the break keeps only the first such column. If
				// the entity has no MasterDetail field, no Where clause is written and every row
				// is returned. Any other entity gets View<entity>, which returns the row with that
				// ID.
				if (v == 1){
					workplace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[View");
					workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workplace.Write("Detail]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
					workplace.Write("drop procedure [dbo].[View");
					workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workplace.Write("Detail]\r\n");
					workplace.Write("GO\r\n");
					workplace.Write("\r\n");
					workplace.Write("CREATE PROCEDURE dbo.View");
					workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workplace.Write("Detail\r\n");
					workplace.Write("\t@ID bigint\r\n");
					workplace.Write("As\r\n");
					workplace.Write("Select *\r\n");
					workplace.Write("From [");
					workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workplace.Write("]\r\n");
					for (n = 0 ; n < SysDic.BizEntities[i].Fields.Count ; n++ ){
						if (SysDic.BizEntities[i].Fields[n].IsRelational && SysDic.BizEntities[i].Fields[n].RelationType == "MasterDetail"){
							workplace.Write("\r\nWhere [");
							workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
							workplace.Write("].[");
							workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].Name);
							workplace.Write("] = @ID\r\n");
							break;
						}
					}
					workplace.Write("\r\nReturn\r\n");
					workplace.Write("GO\r\n");
				}else{
					workplace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[View");
					workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
					workplace.Write("drop procedure [dbo].[View");
					workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workplace.Write("]\r\n");
					workplace.Write("GO\r\n");
					workplace.Write("\r\n");
					workplace.Write("CREATE PROCEDURE dbo.View");
					workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workplace.Write("\r\n\t@ID bigint\r\n");
					workplace.Write("As\r\n");
					workplace.Write("Select * From [");
					workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
					workplace.Write("]\r\n");
					workplace.Write("Where [ID] = @ID\r\n");
					workplace.Write("Return\r\n");
					workplace.Write("GO\r\n");
				}
				workplace.Write("\r\n--------------------------------------------------------------------------------------------------------------\r\n");
				// Attach views. For every view in any form bound to this entity, each Active field
				// yields one ViewAttach procedure with that field as its only parameter; the null
				// check skips views without an entity. A field name seen in several views produces
				// the same procedure more than once, and each later copy replaces the earlier one
				// when the script runs.
				int q,p;
				for(q = 0 ; q < SysDic.Forms.Count ; q++ ){
					for(p = 0 ; p < SysDic.Forms[q].Views.Count ; p++ ){
						if (SysDic.Forms[q].Views[p].ViewBizEntity != null && SysDic.Forms[q].Views[p].ViewBizEntity.ID == SysDic.BizEntities[i].ID ){
							for(k = 0 ; k < SysDic.Forms[q].Views[p].Fields.Count; k++ ){
								// The test is a case-sensitive string comparison, so only a
								// FieldState of exactly Active counts.
								if (SysDic.Forms[q].Views[p].Fields[k].FieldState == "Active"){
									// Without a RelatedView, the procedure is named after this
									// entity. It returns the entity's rows whose column for the
									// field equals the parameter, with every relational column
									// shown through its related table.
									if (SysDic.Forms[q].Views[p].Fields[k].RelatedView == null){
										workplace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewAttach");
										workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
										workplace.Write("Where");
										workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].Name);
										workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
										workplace.Write("drop procedure [dbo].[ViewAttach");
										workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
										workplace.Write("Where");
										workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].Name);
										workplace.Write("]\r\n");
										workplace.Write("GO\r\n");
										workplace.Write("\r\n");
										workplace.Write("CREATE PROCEDURE dbo.ViewAttach");
										workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
										workplace.Write("Where");
										workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].Name);
										// The single parameter is named after the field and is
										// bigint for a relational field, otherwise the type
										// GetFieldType returns.
										if (SysDic.Forms[q].Views[p].Fields[k].IsRelational){
											workplace.Write("\r\n\t@");
											workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].Name);
											workplace.Write(" bigint\r\n");
										}else{
											workplace.Write("\r\n\t@");
											workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].Name);
											workplace.Write(" ");
											workplace.EvaluateWrite(GetFieldType(SysDic.Forms[q].Views[p].Fields[k].DataType,SysDic.Forms[q].Views[p].Fields[k].Size));
										}
										workplace.Write("\r\nAs\r\n");
										workplace.Write("Select\r\n");
										// All of the entity's fields are listed, not only the
										// view's. Relational fields use the alias
										// related-entity-name plus index n. The comma test uses n
										// itself, so the entity's first field never gets a leading
										// comma, whatever its kind.
										for(n = 0 ; n < SysDic.BizEntities[i].Fields.Count ; n++){
											if (SysDic.BizEntities[i].Fields[n].IsRelational){
												if (SysDic.BizEntities[i].Fields[n].RelatedBizEntity.MainField != null){
													if (n != 0) { workplace.Write(" , "); }
													workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Name);
													workplace.EvaluateWrite(n);
													workplace.Write(".[");
													workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.MainField.Name);
													workplace.Write("] As [");
													workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].Name);
													workplace.Write("]\r\n");
												}else{
													if (n != 0) { workplace.Write(" , "); }
													workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Name);
													workplace.EvaluateWrite(n);
													workplace.Write(".[ID] As [");
													workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].Name);
													workplace.Write("]\r\n");
												}
											}else{
												if (n != 0) { workplace.Write(" , "); }
												workplace.Write("[");
												workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
												workplace.Write("].[");
												workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].Name);
												workplace.Write("]\r\n");
											}
										}
										// The joins walk the fields again with the same index n,
										// so an alias such as Customer3 defined here matches the
										// one in the select list.
										workplace.Write("\r\n From [");
										workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
										workplace.Write("]\r\n");
										for (n = 0 ; n < SysDic.BizEntities[i].Fields.Count ; n++){
											if (SysDic.BizEntities[i].Fields[n].IsRelational){
												workplace.Write("\r\n Inner join [");
												workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Name);
												workplace.Write("] ");
												workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Name);
												workplace.EvaluateWrite(n);
												workplace.Write(" on ");
												workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Name);
												workplace.EvaluateWrite(n);
												workplace.Write(".[ID] = [");
												workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
												workplace.Write("].[");
												workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].Name);
												workplace.Write("]\r\n");
											}
										}
										workplace.Write("\r\nWhere\r\n");
										workplace.Write("[");
										workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
										workplace.Write("].[");
										workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].Name);
										workplace.Write("] = @");
										workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].Name);
										workplace.Write("\r\nReturn\r\n");
										workplace.Write("GO\r\n");
									}else{
										workplace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewAttach");
										workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Name);
										workplace.Write("Where");
										workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].Name);
										workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
										workplace.Write("drop procedure [dbo].[ViewAttach");
										workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Name);
										workplace.Write("Where");
										workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].Name);
										workplace.Write("]\r\n");
										workplace.Write("GO\r\n");
										workplace.Write("\r\n");
										workplace.Write("CREATE PROCEDURE dbo.ViewAttach");
										workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Name);
										workplace.Write("Where");
										workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].Name);
										if (SysDic.Forms[q].Views[p].Fields[k].IsRelational){
											workplace.Write("\r\n\t@");
											workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].Name);
											workplace.Write(" bigint\r\n");
										}else{
											workplace.Write("\r\n\t@");
											workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].Name);
											workplace.Write(" ");
											workplace.EvaluateWrite(GetFieldType(SysDic.Forms[q].Views[p].Fields[k].DataType,SysDic.Forms[q].Views[p].Fields[k].Size));
										}
										workplace.Write("\r\nAs\r\n");
										workplace.Write("Select\r\n");
										// Same pattern as above, applied to all fields of the
										// related view's entity, with relational ones shown
										// through aliases built from the related entity name and
										// index n.
										for(n = 0 ; n < SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Fields.Count ; n++){
											if (SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Fields[n].IsRelational){
												if (SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Fields[n].RelatedBizEntity.MainField != null){
													if (n != 0) { workplace.Write(" , "); }
													workplace.Write(" ");
													workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Fields[n].RelatedBizEntity.Name);
													workplace.EvaluateWrite(n);
													workplace.Write(".[");
													workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Fields[n].RelatedBizEntity.MainField.Name);
													workplace.Write("] As [");
													workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Fields[n].Name);
													workplace.Write("]\r\n");
												}else{
													if (n != 0) { workplace.Write(" , "); }
													workplace.Write(" ");
													workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Fields[n].RelatedBizEntity.Name);
													workplace.EvaluateWrite(n);
													workplace.Write(".[ID] As [");
													workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Fields[n].Name);
													workplace.Write("]\r\n");
												}
											}else{
												if (n != 0) { workplace.Write(" , "); }
												workplace.Write(" [");
												workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Name);
												workplace.Write("].[");
												workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Fields[n].Name);
												workplace.Write("]\r\n");
											}
										}
										workplace.Write("\r\nFrom [");
										workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Name);
										workplace.Write("]\r\n");
										// Joins for the related entity's relational fields reuse
										// index n, matching the aliases in its select list.
										for (n = 0 ; n < SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Fields.Count ; n++){
											if (SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Fields[n].IsRelational){
												workplace.Write("\r\n inner join\t\t[");
												workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Fields[n].RelatedBizEntity.Name);
												workplace.Write("] ");
												workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Fields[n].RelatedBizEntity.Name);
												workplace.EvaluateWrite(n);
												workplace.Write(" on ");
												workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Fields[n].RelatedBizEntity.Name);
												workplace.EvaluateWrite(n);
												workplace.Write(".[ID] = [");
												workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Name);
												workplace.Write("].[");
												workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Fields[n].Name);
												workplace.Write("]\r\n");
											}
										}
										workplace.Write("\r\nWhere\r\n");
										workplace.Write("[");
										workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].RelatedView.ViewBizEntity.Name);
										workplace.Write("].[ID] = @");
										workplace.EvaluateWrite(SysDic.Forms[q].Views[p].Fields[k].Name);
										workplace.Write("\r\nReturn\r\n");
										workplace.Write("GO\r\n");
									}
								}
							}
						}
					}
				}
				workplace.Write("\r\n----------------------------------------------------------------------------------------------------------------------\r\n");
				// Foreign-key getters. Each relational field of the entity that is not a
				// MasterDetail link gets Get<field>From<entity>, which returns all rows whose
				// column equals the given ID. A field CustomerID on Order gives
				// GetCustomerIDFromOrder.
				for (k = 0; k < SysDic.BizEntities[i].Fields.Count ; k++){
					if (SysDic.BizEntities[i].Fields[k].IsRelational && SysDic.BizEntities[i].Fields[k].RelationType != "MasterDetail" ){
						workplace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Get");
						workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
						workplace.Write("From");
						workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
						workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
						workplace.Write("drop procedure [dbo].[Get");
						workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
						workplace.Write("From");
						workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
						workplace.Write("]\r\n");
						workplace.Write("GO\r\n");
						workplace.Write("\r\n");
						workplace.Write("CREATE PROCEDURE dbo.Get");
						workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
						workplace.Write("From");
						workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
						workplace.Write("\r\n\r\n");
						workplace.Write("\t@");
						workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
						workplace.Write(" bigint\r\n");
						workplace.Write("As\r\n");
						workplace.Write("Select * From [");
						workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
						workplace.Write("] Where [");
						workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
						workplace.Write("] = @");
						workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
						workplace.Write("\r\nReturn\r\n");
						workplace.Write("GO\r\n");
					}
				}
				workplace.Write("\r\n------------------------------------------------------------------------------------------------------------------------\r\n");
				workplace.Write("\r\n");
				// Tree getter. A relational field pointing at its own entity makes GetTree<entity>
				// return the child rows whose self-link column equals @ParentID. The name depends
				// only on the entity, so two self-referencing fields write two procedures of the
				// same name, and the later one replaces the earlier when the script runs.
				for (k = 0; k < SysDic.BizEntities[i].Fields.Count ; k++){
					if (SysDic.BizEntities[i].Fields[k].IsRelational && SysDic.BizEntities[i].Fields[k].RelatedBizEntity.ID == SysDic.BizEntities[i].ID){
						workplace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetTree");
						workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
						workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
						workplace.Write("drop procedure [dbo].[GetTree");
						workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
						workplace.Write("]\r\n");
						workplace.Write("GO\r\n");
						workplace.Write("\r\n");
						workplace.Write("CREATE PROCEDURE dbo.GetTree");
						workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
						workplace.Write("\r\n\t\t@ParentID bigint\r\n");
						workplace.Write("As\r\n");
						workplace.Write("\r\n");
						workplace.Write("Select * From [");
						workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
						workplace.Write("] Where [");
						workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[k].Name);
						workplace.Write("] = @ParentID\r\n");
						workplace.Write("\r\n");
						workplace.Write("Return\r\n");
						workplace.Write("GO\r\n");
					}
				}
				workplace.Write("\r\n-------------------------------------------------------------------------------------------------\r\n");
				int c,l;
				// Report procedures are written for every form, whichever entity it belongs to.
				// This loop runs once per pass of the entity loop, so each form's report block
				// appears once for every entity, and the drop-if-exists header lets each repeat
				// replace the previous one.
				for (c=0 ; c < SysDic.Forms.Count ; c++){
					// A form that GetFormType classes as Data reports on its first view: one row
					// of that view's entity selected by @ID, with relational fields resolved
					// through aliased joins and Date and Time fields converted to text.
					if (GetFormType(SysDic.Forms[c]) == "Data"){
						workplace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[");
						// The name is the first view's Name followed by _ReportPrint; a first view
						// named OrderView gives OrderView_ReportPrint.
						workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Name);
						workplace.Write("_ReportPrint]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
						workplace.Write("drop procedure [dbo].[");
						workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Name);
						workplace.Write("_ReportPrint]\r\n");
						workplace.Write("GO\r\n");
						workplace.Write("\r\n");
						workplace.Write("CREATE PROCEDURE dbo.");
						workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Name);
						workplace.Write("_ReportPrint\r\n");
						workplace.Write("\t\t@ID bigint\r\n");
						workplace.Write("As\r\n");
						workplace.Write("\t\tSelect\r\n");
						for (j = 0; j < SysDic.Forms[c].Views[0].Fields.Count ; j++ ){
							if (SysDic.Forms[c].Views[0].Fields[j].IsRelational){
								if (SysDic.Forms[c].Views[0].Fields[j].RelatedBizEntity.MainField != null ){
									// The comma test uses the field index j, so the first field
									// gets no leading comma and every later one does.
									if (j != 0){ workplace.Write(","); }
									workplace.Write(" ");
									workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].RelatedBizEntity.Name);
									workplace.EvaluateWrite(j);
									workplace.Write(".[");
									workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].RelatedBizEntity.MainField.Name);
									workplace.Write("] As [");
									workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].Name);
									workplace.Write("]\r\n");
								}else{
									if (j != 0){ workplace.Write(","); }
									workplace.Write(" ");
									workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].RelatedBizEntity.Name);
									workplace.EvaluateWrite(j);
									workplace.Write(".[ID] As [");
									workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].Name);
									workplace.Write("]\r\n");
								}
							}else if (SysDic.Forms[c].Views[0].Fields[j].DataType == "Date") {
								if (j != 0){ workplace.Write(","); }
								workplace.Write(" convert(char,[");
								workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].FieldBizEntity.Name);
								workplace.Write("].[");
								workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].Name);
								workplace.Write("],103) As [");
								workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].Name);
								workplace.Write("]\r\n");
							}else if (SysDic.Forms[c].Views[0].Fields[j].DataType == "Time") {
								if (j != 0){ workplace.Write(","); }
								workplace.Write(" convert(char,[");
								workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].FieldBizEntity.Name);
								workplace.Write("].[");
								workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].Name);
								workplace.Write("],108) As [");
								workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].Name);
								workplace.Write("]\r\n");
							}else{
								if (j != 0){ workplace.Write(","); }
								workplace.Write(" [");
								workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].FieldBizEntity.Name);
								workplace.Write("].[");
								workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].Name);
								workplace.Write("] As [");
								workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].Name);
								workplace.Write("]\r\n");
							}
						}
						workplace.Write("\r\n\r\n");
						workplace.Write("\t\tFrom [");
						workplace.EvaluateWrite(SysDic.Forms[c].Views[0].ViewBizEntity.Name);
						workplace.Write("]\r\n");
						// Joins use the same index j as the select list, so the aliases line up.
						for (j = 0; j < SysDic.Forms[c].Views[0].Fields.Count ; j++ ){
							if (SysDic.Forms[c].Views[0].Fields[j].IsRelational){
								workplace.Write("\r\n\t\t\tinner join [");
								workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].RelatedBizEntity.Name);
								workplace.Write("] ");
								workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].RelatedBizEntity.Name);
								workplace.EvaluateWrite(j);
								workplace.Write(" on [");
								workplace.EvaluateWrite(SysDic.Forms[c].Views[0].ViewBizEntity.Name);
								workplace.Write("].[");
								workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].Name);
								workplace.Write("] = ");
								workplace.EvaluateWrite(SysDic.Forms[c].Views[0].Fields[j].RelatedBizEntity.Name);
								workplace.EvaluateWrite(j);
								workplace.Write(".[ID]\r\n");
							}
						}
						workplace.Write("\r\n\t\tWhere [");
						workplace.EvaluateWrite(SysDic.Forms[c].Views[0].ViewBizEntity.Name);
						workplace.Write("].[ID] = @ID\r\n");
						workplace.Write("Return\r\n");
						workplace.Write("GO\r\n");
					}else if (GetFormType(SysDic.Forms[c]) == "MasterDetail"){
						SystemDictionary.View v1, v2;
						v1 = null;
						v2 = null;
						if (SysDic.Forms[c].Views[0].Type == "Master"){
							v1 = SysDic.Forms[c].Views[0];
							v2 = SysDic.Forms[c].Views[1];
						}else{
							v1 = SysDic.Forms[c].Views[1];
							v2 = SysDic.Forms[c].Views[0];
						}
						workplace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[");
						workplace.EvaluateWrite(v1.Name);
						workplace.Write("_ReportPrint]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
						workplace.Write("drop procedure [dbo].[");
						workplace.EvaluateWrite(v1.Name);
						workplace.Write("_ReportPrint]\r\n");
						workplace.Write("GO\r\n");
						workplace.Write("\r\n");
						workplace.Write("CREATE PROCEDURE dbo.");
						workplace.EvaluateWrite(v1.Name);
						workplace.Write("_ReportPrint\r\n");
						workplace.Write("\t\t@ID bigint\r\n");
						workplace.Write("As\r\n");
						// The master result set starts with the master entity's [ID], and each
						// view field follows with a leading comma, so no first-item test is
						// needed.
						workplace.Write("\t\tSelect [");
						workplace.EvaluateWrite(v1.ViewBizEntity.Name);
						workplace.Write("].[ID]\r\n");
						for (j = 0; j < v1.Fields.Count ; j++ ){
							if (v1.Fields[j].IsRelational){
								if (v1.Fields[j].RelatedBizEntity.MainField != null ){
									workplace.Write("\r\n,");
									workplace.EvaluateWrite(v1.Fields[j].RelatedBizEntity.Name);
									workplace.EvaluateWrite(j);
									workplace.Write(".[");
									workplace.EvaluateWrite(v1.Fields[j].RelatedBizEntity.MainField.Name);
									workplace.Write("] As [");
									workplace.EvaluateWrite(v1.Fields[j].Name);
									workplace.Write("]\r\n");
								}else{
									workplace.Write("\r\n,");
									workplace.EvaluateWrite(v1.Fields[j].RelatedBizEntity.Name);
									workplace.EvaluateWrite(j);
									workplace.Write(".[ID] As [");
									workplace.EvaluateWrite(v1.Fields[j].Name);
									workplace.Write("]\r\n");
								}
							}else if (v1.Fields[j].DataType == "Date") {
								workplace.Write("\r\n,convert(char,[");
								workplace.EvaluateWrite(v1.ViewBizEntity.Name);
								workplace.Write("].[");
								workplace.EvaluateWrite(v1.Fields[j].Name);
								workplace.Write("],103) As [");
								workplace.EvaluateWrite(v1.Fields[j].Name);
								workplace.Write("]\r\n");
							}else if (v1.Fields[j].DataType == "Time") {
								workplace.Write("\r\n,convert(char,[");
								workplace.EvaluateWrite(v1.ViewBizEntity.Name);
								workplace.Write("].[");
								workplace.EvaluateWrite(v1.Fields[j].Name);
								workplace.Write("],108) As [");
								workplace.EvaluateWrite(v1.Fields[j].Name);
								workplace.Write("]\r\n");
							}else{
								workplace.Write("\r\n,[");
								workplace.EvaluateWrite(v1.ViewBizEntity.Name);
								workplace.Write("].[");
								workplace.EvaluateWrite(v1.Fields[j].Name);
								workplace.Write("] As [");
								workplace.EvaluateWrite(v1.Fields[j].Name);
								workplace.Write("]\r\n");
							}
						}
						workplace.Write("\r\n\t\tFrom ");
						workplace.EvaluateWrite(v1.ViewBizEntity.Name);
						for (j = 0; j < v1.Fields.Count ; j++ ){
							if (v1.Fields[j].IsRelational){
								workplace.Write("\r\n\t\t\tinner join [");
								workplace.EvaluateWrite(v1.Fields[j].RelatedBizEntity.Name);
								workplace.Write("] ");
								workplace.EvaluateWrite(v1.Fields[j].RelatedBizEntity.Name);
								workplace.EvaluateWrite(j);
								workplace.Write(" on [");
								workplace.EvaluateWrite(v1.ViewBizEntity.Name);
								workplace.Write("].[");
								workplace.EvaluateWrite(v1.Fields[j].Name);
								workplace.Write("] = ");
								workplace.EvaluateWrite(v1.Fields[j].RelatedBizEntity.Name);
								workplace.EvaluateWrite(j);
								workplace.Write(".[ID]\r\n");
							}
						}
						workplace.Write("\r\n\t\tWhere [");
						workplace.EvaluateWrite(v1.ViewBizEntity.Name);
						workplace.Write("].[ID] = @ID\r\n");
						workplace.Write("\r\n");
						// i1 receives the detail entity's MasterDetail column that points at the
						// master entity. The loop does not stop at a match, so with several such
						// columns the last one wins. i1 is both the first column of the detail
						// result set and the column compared with @ID.
						string i1 = "";
						for (j = 0 ; j < v2.ViewBizEntity.Fields.Count ; j++){
							if (v2.ViewBizEntity.Fields[j].IsRelational && v2.ViewBizEntity.Fields[j].RelationType == "MasterDetail" && v2.ViewBizEntity.Fields[j].RelatedBizEntity.ID == v1.ViewBizEntity.ID ){
								workplace.Write("\r\n\t");
								i1 = v2.ViewBizEntity.Fields[j].Name;
							}
						}
						workplace.Write("\r\n\t\tSelect [");
						workplace.EvaluateWrite(v2.ViewBizEntity.Name);
						workplace.Write("].[");
						workplace.EvaluateWrite(i1);
						workplace.Write("]\r\n");
						// Detail fields follow the same rules as the master's. The detail aliases
						// restart at index 0, which does not clash because the two Select
						// statements are separate queries.
						for (j = 0; j < v2.Fields.Count ; j++ ){
							if (v2.Fields[j].IsRelational){
								if (v2.Fields[j].RelatedBizEntity.MainField != null ){
									workplace.Write("\r\n,");
									workplace.EvaluateWrite(v2.Fields[j].RelatedBizEntity.Name);
									workplace.EvaluateWrite(j);
									workplace.Write(".[");
									workplace.EvaluateWrite(v2.Fields[j].RelatedBizEntity.MainField.Name);
									workplace.Write("] As [");
									workplace.EvaluateWrite(v2.Fields[j].Name);
									workplace.Write("]\r\n");
								}else{
									workplace.Write("\r\n,");
									workplace.EvaluateWrite(v2.Fields[j].RelatedBizEntity.Name);
									workplace.EvaluateWrite(j);
									workplace.Write(".[ID] As [");
									workplace.EvaluateWrite(v2.Fields[j].Name);
									workplace.Write("]\r\n");
								}
							}else if (v2.Fields[j].DataType == "Date") {
								workplace.Write("\r\n,convert(char,[");
								workplace.EvaluateWrite(v2.Fields[j].FieldBizEntity.Name);
								workplace.Write("].[");
								workplace.EvaluateWrite(v2.Fields[j].Name);
								workplace.Write("],103) As [");
								workplace.EvaluateWrite(v2.Fields[j].Name);
								workplace.Write("]\r\n");
							}else if (v2.Fields[j].DataType == "Time") {
								workplace.Write("\r\n,convert(char,[");
								workplace.EvaluateWrite(v2.Fields[j].FieldBizEntity.Name);
								workplace.Write("].[");
								workplace.EvaluateWrite(v2.Fields[j].Name);
								workplace.Write("],108) As [");
								workplace.EvaluateWrite(v2.Fields[j].Name);
								workplace.Write("]\r\n");
							}else{
								workplace.Write("\r\n,[");
								workplace.EvaluateWrite(v2.Fields[j].FieldBizEntity.Name);
								workplace.Write("].[");
								workplace.EvaluateWrite(v2.Fields[j].Name);
								workplace.Write("] As [");
								workplace.EvaluateWrite(v2.Fields[j].Name);
								workplace.Write("]\r\n");
							}
						}
						workplace.Write("\r\n\t   From [");
						workplace.EvaluateWrite(v2.ViewBizEntity.Name);
						workplace.Write("]\r\n");
						for (j = 0; j < v2.Fields.Count ; j++ ){
							if (v2.Fields[j].IsRelational){
								workplace.Write("\r\n\t\t  inner join [");
								workplace.EvaluateWrite(v2.Fields[j].RelatedBizEntity.Name);
								workplace.Write("] ");
								workplace.EvaluateWrite(v2.Fields[j].RelatedBizEntity.Name);
								workplace.EvaluateWrite(j);
								workplace.Write(" on [");
								workplace.EvaluateWrite(v2.ViewBizEntity.Name);
								workplace.Write("].[");
								workplace.EvaluateWrite(v2.Fields[j].Name);
								workplace.Write("] = ");
								workplace.EvaluateWrite(v2.Fields[j].RelatedBizEntity.Name);
								workplace.EvaluateWrite(j);
								workplace.Write(".[ID]\r\n");
							}
						}
						// Detail rows are those whose i1 column equals the report's @ID.
						workplace.Write("\r\n\t   Where [");
						workplace.EvaluateWrite(v2.ViewBizEntity.Name);
						workplace.Write("].[");
						workplace.EvaluateWrite(i1);
						workplace.Write("] = @ID\r\n");
						workplace.Write("\r\n");
						workplace.Write("Return\r\n");
						workplace.Write("GO\r\n");
					}
				}
				workplace.Write("\r\n------------------------------------------------------------------------------------------------------------------------\r\n");
				// Destination links. Each link whose LinkMappings include a Home mapping gets one
				// GetPopulate<link> procedure. The break after the first Home mapping ends the
				// foreach, so a link yields at most one procedure however many Home mappings it
				// has.
				for (k = 0; k < SysDic.BizEntities[i].DestinationLinks.Count ; k++){
					foreach (LinkMapping o in SysDic.BizEntities[i].DestinationLinks[k].LinkMappings){
						if (o.Place == "Home"){
							// A link with no LinkPoints looks up the source row by ID and takes
							// @ID bigint. A link with LinkPoints produces a procedure only when
							// its Direction is Bi-Directional; otherwise nothing is written for
							// it, but the break still ends the foreach.
							if(SysDic.BizEntities[i].DestinationLinks[k].LinkPoints.Count == 0){
								workplace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetPopulate");
								workplace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[k].Name);
								workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
								workplace.Write("drop procedure [dbo].[GetPopulate");
								workplace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[k].Name);
								workplace.Write("]\r\n");
								workplace.Write("GO\r\n");
								workplace.Write("\r\n");
								workplace.Write("CREATE PROCEDURE GetPopulate");
								workplace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[k].Name);
								workplace.Write("\r\n\t@ID bigint\r\n");
								workplace.Write("As\r\n");
								workplace.Write("\r\n");
								workplace.Write("Select\r\n");
								// For the ordinals One To One and One To Many, TOP 1 is added here
								// and Order By [ID] Desc at the end, so only the qualifying source
								// row with the highest ID comes back. Rows with IDs 4, 9 and 7
								// give the row with ID 9.
								if(SysDic.BizEntities[i].DestinationLinks[k].Ordinal == "One To One" || SysDic.BizEntities[i].DestinationLinks[k].Ordinal == "One To Many"){ workplace.Write(" TOP 1 "); }
								// v, done with its Detail role above, is reused as a first-item
								// flag. It starts at 0 and turns 1 after the first Home mapping,
								// so every later mapping gets a leading comma.
								v = 0;
								for (l = 0 ; l < SysDic.BizEntities[i].DestinationLinks[k].LinkMappings.Count ; l++){
									if(SysDic.BizEntities[i].DestinationLinks[k].LinkMappings[l].Place == "Home"){
										if (v != 0) { workplace.Write(" , "); }
										v = 1;
										workplace.Write(" ");
										// Each Home mapping writes its Source unbracketed, as SQL
										// text over the source table, aliased with the bracketed
										// Destination name.
										workplace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[k].LinkMappings[l].Source);
										workplace.Write(" As [");
										workplace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[k].LinkMappings[l].Destination);
										workplace.Write("]\r\n");
									}
								}
								// The query reads the link's SourceBizEntity table, while the link
								// itself comes from this entity's DestinationLinks.
								workplace.Write("\r\nFrom [");
								workplace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[k].SourceBizEntity.Name);
								workplace.Write("]\r\n");
								workplace.Write("Where [ID] = @ID\r\n");
								// A SourceCondition that is not "" is passed through
								// ProcessLinkCondition and added as an extra AND clause in
								// parentheses, so an OR inside it cannot loosen the ID filter.
								if (SysDic.BizEntities[i].DestinationLinks[k].SourceCondition != ""){
									workplace.Write("\r\nAND (");
									workplace.EvaluateWrite(ProcessLinkCondition(SysDic.BizEntities[i].DestinationLinks[k].SourceCondition));
									workplace.Write(")\r\n");
								}
								if (SysDic.BizEntities[i].DestinationLinks[k].Ordinal == "One To One" || SysDic.BizEntities[i].DestinationLinks[k].Ordinal == "One To Many"){ workplace.Write(" Order By [ID] Desc "); }
								workplace.Write("\r\nReturn\r\n");
								workplace.Write("GO\r\n");
							}else if (SysDic.BizEntities[i].DestinationLinks[k].Direction == "Bi-Directional"){
								workplace.Write("\r\n\r\n");
								workplace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetPopulate");
								workplace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[k].Name);
								workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
								workplace.Write("drop procedure [dbo].[GetPopulate");
								workplace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[k].Name);
								workplace.Write("]\r\n");
								workplace.Write("GO\r\n");
								workplace.Write("\r\n");
								workplace.Write("CREATE PROCEDURE GetPopulate");
								workplace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[k].Name);
								// Parameters come from the link points: each SourceFieldName names
								// a parameter and is used as a key into the source entity's Fields
								// to get the DataType and Size for GetFieldType. Parameters are
								// separated with ' , ' from the second on.
								for (l = 0 ; l < SysDic.BizEntities[i].DestinationLinks[k].LinkPoints.Count ; l++){
									if (l != 0){ workplace.Write(" , "); }
									workplace.Write(" @");
									workplace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[k].LinkPoints[l].SourceFieldName);
									workplace.Write(" ");
									workplace.EvaluateWrite(GetFieldType(SysDic.BizEntities[i].DestinationLinks[k].SourceBizEntity.Fields[SysDic.BizEntities[i].DestinationLinks[k].LinkPoints[l].SourceFieldName].DataType,SysDic.BizEntities[i].DestinationLinks[k].SourceBizEntity.Fields[SysDic.BizEntities[i].DestinationLinks[k].LinkPoints[l].SourceFieldName].Size));
								}
								workplace.Write("\r\n\r\n");
								workplace.Write("As\r\n");
								workplace.Write("Select\r\n");
								if(SysDic.BizEntities[i].DestinationLinks[k].Ordinal == "One To One" || SysDic.BizEntities[i].DestinationLinks[k].Ordinal == "One To Many"){ workplace.Write(" TOP 1 "); }
								v = 0;
								for (l = 0 ; l < SysDic.BizEntities[i].DestinationLinks[k].LinkMappings.Count ; l++){
									if(SysDic.BizEntities[i].DestinationLinks[k].LinkMappings[l].Place == "Home"){
										if (v != 0) { workplace.Write(" , "); }
										v = 1;
										workplace.Write(" ");
										workplace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[k].LinkMappings[l].Source);
										workplace.Write(" As [");
										workplace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[k].LinkMappings[l].Destination);
										workplace.Write("]\r\n");
									}
								}
								workplace.Write("\r\nFrom [");
								workplace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[k].SourceBizEntity.Name);
								workplace.Write("]\r\n");
								workplace.Write("Where\r\n");
								// Each link point matches one source column to its parameter, and
								// the points are joined with AND, so a row has to match all of
								// them.
								for (l = 0 ; l < SysDic.BizEntities[i].DestinationLinks[k].LinkPoints.Count ; l++){
									if (l != 0){ workplace.Write(" AND "); }
									workplace.Write(" [");
									workplace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[k].LinkPoints[l].SourceFieldName);
									workplace.Write("]  = @");
									workplace.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[k].LinkPoints[l].SourceFieldName);
								}
								// The processed SourceCondition is added in parentheses here too,
								// followed by the same TOP 1 ordering for the single-row ordinals.
								if (SysDic.BizEntities[i].DestinationLinks[k].SourceCondition != ""){
									workplace.Write("\r\n AND (");
									workplace.EvaluateWrite(ProcessLinkCondition(SysDic.BizEntities[i].DestinationLinks[k].SourceCondition));
									workplace.Write(")\r\n");
								}
								if (SysDic.BizEntities[i].DestinationLinks[k].Ordinal == "One To One" || SysDic.BizEntities[i].DestinationLinks[k].Ordinal == "One To Many"){ workplace.Write(" Order By [ID] Desc "); }
								workplace.Write("\r\nReturn\r\n");
								workplace.Write("GO\r\n");
							}
							break;
						}
					}
				}
				workplace.Write("\r\n------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
				workplace.Write("\r\n");
				// Master source links seen from a detail entity. For each Detail view in the
				// entity's own Views list, each MasterDetail field leads to the master entity. If
				// that entity has a Master view, each of its source links with an Away mapping
				// gets a Get<link> procedure. Nothing is tracked between iterations, so several
				// Detail or Master views write the same procedure again, each copy replacing the
				// last when the script runs.
				for (t = 0 ; t < SysDic.BizEntities[i].Views.Count ; t++ ){
					if (SysDic.BizEntities[i].Views[t].Type == "Detail"){
						for (n = 0 ; n < SysDic.BizEntities[i].Fields.Count ; n++ ){
							if (SysDic.BizEntities[i].Fields[n].IsRelational && SysDic.BizEntities[i].Fields[n].RelationType == "MasterDetail"){
								for (j = 0 ; j < SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Views.Count ; j++ ){
									if (SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Views[j].Type == "Master"){
										for (k = 0 ; k < SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks.Count ; k++){
											foreach (LinkMapping o in SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkMappings){
												if (o.Place == "Away"){
													// Without LinkPoints, the procedure takes @ID, a
													// master key. It joins the master table to this
													// detail table on the MasterDetail column and
													// filters detail rows whose column equals @ID. The
													// result is one row per detail row of that master,
													// each carrying the master's mapped values.
													if(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkPoints.Count == 0){
														workplace.Write("\r\n\r\n");
														workplace.Write("\r\n");
														workplace.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Get");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].Name);
														workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
														workplace.Write("drop procedure [dbo].[Get");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].Name);
														workplace.Write("]\r\n");
														workplace.Write("GO\r\n");
														workplace.Write("\r\n");
														workplace.Write("CREATE PROCEDURE Get");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].Name);
														workplace.Write("\r\n\t@ID bigint\r\n");
														workplace.Write("As\r\n");
														workplace.Write("\r\n");
														workplace.Write("Select\r\n");
														// v again guards the commas and is set after the
														// first Away mapping is written.
														v = 0;
														for (l = 0 ; l < SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkMappings.Count ; l++){
															if (SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkMappings[l].Place == "Away"){
																if (v != 0) { workplace.Write(" , "); }
																workplace.Write(" ");
																workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkMappings[l].Source);
																workplace.Write(" As [");
																workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkMappings[l].Destination);
																workplace.Write("]\r\n");
																v = 1;
															}
														}
														workplace.Write("\r\nFrom [");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Name);
														workplace.Write("] inner join [");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
														workplace.Write("] on [");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Name);
														workplace.Write("].[ID] = [");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
														workplace.Write("].[");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].Name);
														workplace.Write("]\r\n");
														workplace.Write("Where [");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
														workplace.Write("].[");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].Name);
														workplace.Write("] = @ID\r\n");
														if (SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].SourceCondition != ""){
															workplace.Write("\r\nAND (");
															workplace.EvaluateWrite(ProcessLinkCondition(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].SourceCondition));
															workplace.Write(")\r\n");
														}
														workplace.Write("\r\nReturn\r\n");
														workplace.Write("GO\r\n");
													}else if (SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].Direction == "Bi-Directional"){
														workplace.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Get");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].Name);
														workplace.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
														workplace.Write("drop procedure [dbo].[Get");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].Name);
														workplace.Write("]\r\n");
														workplace.Write("GO\r\n");
														workplace.Write("\r\n");
														workplace.Write("CREATE PROCEDURE Get");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].Name);
														// With LinkPoints and a Bi-Directional direction,
														// parameters are named after the master entity's
														// fields found through each SourceFieldName and
														// typed through GetFieldType.
														for(l = 0 ; l < SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkPoints.Count ; l++){
															workplace.Write("\r\n\t\t@");
															workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkPoints[l].SourceFieldName].Name);
															workplace.Write(" ");
															workplace.EvaluateWrite(GetFieldType(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkPoints[l].SourceFieldName].DataType,SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkPoints[l].SourceFieldName].Size));
														}
														workplace.Write("\r\nAs\r\n");
														workplace.Write("\r\n");
														workplace.Write("Select\r\n");
														v = 0;
														for (l = 0 ; l < SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkMappings.Count ; l++){
															if (SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkMappings[l].Place == "Away"){
																if (v != 0) { workplace.Write(" , "); }
																workplace.Write(" ");
																workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkMappings[l].Source);
																workplace.Write(" As [");
																workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkMappings[l].Destination);
																workplace.Write("]\r\n");
																v = 1;
															}
														}
														// The select list and join are the same as in the
														// case without link points; only the filter changes.
														workplace.Write("\r\nFrom [");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Name);
														workplace.Write("] inner join [");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
														workplace.Write("] on [");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Name);
														workplace.Write("].[ID] = [");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Name);
														workplace.Write("].[");
														workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].Name);
														workplace.Write("]\r\n");
														workplace.Write("Where\r\n");
														// Each link point compares a master column with its
														// parameter, joined with AND.
														for (l = 0 ; l < SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkPoints.Count ; l++){
															if (l != 0){ workplace.Write(" AND "); }
															workplace.Write("\t[");
															workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Name);
															workplace.Write("].[");
															workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkPoints[l].SourceFieldName].Name);
															workplace.Write("] = @");
															workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkPoints[l].SourceFieldName].Name);
															workplace.Write("\r\n");
														}
														workplace.Write("\r\n");
														// For One To Many and One To One links, an extra
														// condition keeps only the master row with the
														// highest ID among those matching all link points,
														// through IN over Select Max([ID]). If master rows 3
														// and 8 both match, only row 8 remains, repeated
														// once per joined detail row.
														if (SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].Ordinal == "One To Many" || SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].Ordinal == "One To One"){
															workplace.Write("\r\n\tAND [");
															workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Name);
															workplace.Write("].[ID] in (Select Max([");
															workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Name);
															workplace.Write("].[ID]) From [");
															workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Name);
															workplace.Write("] Where ");
															for (l = 0 ; l < SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkPoints.Count ; l++){
																if (l != 0){ workplace.Write(" AND "); }
																workplace.Write("[");
																workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkPoints[l].SourceFieldName].Name);
																workplace.Write("] = @");
																workplace.EvaluateWrite(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].LinkPoints[l].SourceFieldName].Name);
															}
															workplace.Write(")\r\n");
														}
														workplace.Write("\r\n\r\n");
														// The processed SourceCondition is added in
														// parentheses, as in the GetPopulate procedures.
														if (SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].SourceCondition != ""){
															workplace.Write("\r\n AND (");
															workplace.EvaluateWrite(ProcessLinkCondition(SysDic.BizEntities[i].Fields[n].RelatedBizEntity.SourceLinks[k].SourceCondition));
															workplace.Write(")\r\n");
														}
														workplace.Write("\r\n\r\n");
														workplace.Write("Return\r\n");
														workplace.Write("GO\r\n");
													}
													break;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// Close runs once after the entity loop, so the file holds the script for every
			// entity.
			workplace.Close();
		}
	}
}
