/*
 * Builds one SQL Server script of stored procedures from the model held in SysDic and returns it
 * as an ArrayList. RunExe walks every business entity in turn and, for each, scans all forms and
 * their views: Data, Structure and Master views get insert, update and delete procedures, and
 * SearchCriteria views get listing and search procedures. It then adds lookup, detail, dropdown,
 * foreign-key, tree, report and link-populate procedures. Each procedure is written as an
 * existence check and drop, a GO, a CREATE PROCEDURE and a closing GO, so the script can run again
 * over an existing database. All text goes through one EXEWorkSpace, which is started first and
 * closed before its OutputCode is returned; any exception instead yields a three-item list with a
 * marker, the message and the stack trace.
 */
namespace QualeZo
{
    using System;
    using System.Collections;
    using SystemDictionary;
    using CodeModifierLib;

    public partial class BizForgeStoredProceduresTemplate
    {
        /// <summary>
        /// Returns the generated script, or on failure a list whose first element is a fixed marker
        /// string. Each call starts a fresh workspace and no shown line stores anything on the
        /// instance, so repeated calls depend only on the current SysDic model and on the helpers
        /// GetFieldType, GetFormType and ProcessLinkCondition.
        /// </summary>
        public ArrayList RunExe()
        {
            // One try block covers the whole generation. A failure anywhere, for example a null
            // ViewBizEntity, RelatedBizEntity or MainField reached below, discards all partial
            // output and falls through to the catch, which returns the error list instead of a
            // partial script.
            try
            {
                // Every Write and EvaluateWrite below goes through this one object, in the order
                // the calls are made. The order of the calls in this method is therefore the order
                // of the statements in the resulting script, and moving a block moves its SQL.
                EXEWorkSpace ProcessCode = new EXEWorkSpace();
                // The workspace is started here, with the name DataBase.Sql and the flag true,
                // before anything is written. It is closed after the last entity has been
                // processed, and only then is its OutputCode read and returned.
                ProcessCode.StartNewWorkSpace("DataBase.Sql", true);

                // The script opens with a use statement, so every following batch runs in the
                // database named by TemplateSettings[1]. That entry is converted with ToString, so
                // a null entry throws here and the method returns the error list.
                ProcessCode.Write("use ");
                ProcessCode.EvaluateWrite(SysDic.TemplateSettings[1].ToString());
                ProcessCode.Write(";\r\n");
                // Outer loop with one pass per business entity. Each section below is emitted
                // again for entity i and mostly filters forms, views, fields and links by
                // comparing their entity with entity i. Sections that do not filter on i, such as
                // the report procedures, repeat their output on every pass.
                for (int i = 0; i < SysDic.BizEntities.Count; i++)
                {
                    // Blank lines only space the script between entities; SQL ignores them.
                    ProcessCode.Write("\r\n\r\n");

                    // Scans every view of every form, not only the entity's own view list, and
                    // keeps the views whose ViewBizEntity.ID equals the ID of entity i. Views
                    // bound to any other entity are skipped on this pass and handled on that
                    // entity's pass.
                    for (int j = 0; j < SysDic.Forms.Count; j++)
                    {
                        for (int k = 0; k < SysDic.Forms[j].Views.Count; k++)
                        {
                            // Data and Structure views share one Add/Edit/Delete shape, and
                            // Structure views additionally get a parent column when they lack one.
                            // Because of the short-circuit &&, ViewBizEntity is read only once the
                            // view's Type has matched, so views of other types are never touched
                            // here.
                            if ((SysDic.Forms[j].Views[k].Type == "Data" || SysDic.Forms[j].Views[k].Type == "Structure") && SysDic.Forms[j].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
                            {
                                // c counts the parameters or columns written so far in the current
                                // list and decides whether a comma goes before the next one. It is
                                // reset to 0 before each new list.
                                int c;
                                // l is declared outside its loops because both the Add and the
                                // Edit parameter loops below reuse it.
                                int l;
                                #region Insert
                                // Two blank lines separate this view's procedures from whatever
                                // was written before them.
                                ProcessCode.Write("\r\n\r\n");
                                // Drop-if-exists guard: sysobjects is searched for the object_id
                                // of dbo.Add<view name>, and OBJECTPROPERTY confirms the object is
                                // a procedure. Running the script twice therefore replaces the
                                // procedure instead of failing on CREATE because the name already
                                // exists.
                                ProcessCode.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Add");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                                // The drop uses exactly the same bracketed name as the existence
                                // test, so both must change together if the naming scheme changes.
                                ProcessCode.Write("drop procedure [dbo].[Add");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("]\r\n");
                                // GO ends the batch. In SQL Server, CREATE PROCEDURE has to be the
                                // first statement of its batch, which is why every drop is
                                // followed by GO before the matching CREATE.
                                ProcessCode.Write("GO\r\n");
                                c = 0;
                                // The procedure is named Add plus the view name, not the entity
                                // name. Two Data views on one entity therefore get two separate
                                // Add procedures, each taking only its own view's fields.
                                ProcessCode.Write("\r\nCREATE PROCEDURE dbo.Add");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                // One parameter per view field, in view order. Relational fields
                                // are always bigint because they hold the ID of the related row;
                                // other fields take whatever SQL type GetFieldType returns for
                                // their DataType and Size. For fields Name (text) and CityID
                                // (relational) this gives @Name followed by its type, then ,
                                // @CityID bigint.
                                for (l = 0; l < SysDic.Forms[j].Views[k].Fields.Count; l++)
                                {
                                    #region FieldValue
                                    if (SysDic.Forms[j].Views[k].Fields[l].IsRelational)
                                    {
                                        // The comma goes before every parameter except the first,
                                        // because c is 0 only for the first field. This way no
                                        // trailing comma is left before As.
                                        if (c != 0)
                                            ProcessCode.Write(",");
                                        ProcessCode.Write(" @");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        // Relational parameters are typed bigint regardless of the
                                        // field's DataType, matching the bigint ID key used by
                                        // every procedure in this script.
                                        ProcessCode.Write(" bigint\r\n");
                                        c++;
                                    }
                                    else
                                    {
                                        // Non-relational fields use the same comma rule as
                                        // relational ones, and both branches increment c, so the
                                        // comma logic does not depend on the field kind.
                                        if (c != 0)
                                            ProcessCode.Write(",");
                                        ProcessCode.Write(" @");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        ProcessCode.Write(" ");
                                        // GetFieldType receives the field's DataType and Size, and
                                        // its result is written directly after the parameter name
                                        // as the SQL type text.
                                        ProcessCode.EvaluateWrite(GetFieldType(SysDic.Forms[j].Views[k].Fields[l].DataType, SysDic.Forms[j].Views[k].Fields[l].Size));
                                        c++;
                                    }
                                    #endregion
                                }
                                // Structure views: scan for a field that is a LookUp onto the
                                // view's own entity. If the view already carries such a
                                // self-reference, it is passed like any other field. If it does
                                // not, an extra @ParentID bigint parameter is added so the caller
                                // can still place the new row under a parent.
                                if (SysDic.Forms[j].Views[k].Type == "Structure")
                                {
                                    int f = 0;
                                    for (int m = 0; m < SysDic.Forms[j].Views[k].Fields.Count; m++)
                                    {

                                        // All three parts must hold: the field is relational, its
                                        // RelationType is LookUp, and its related entity has the
                                        // same ID as the view's entity, which makes it a
                                        // self-reference.
                                        if (SysDic.Forms[j].Views[k].Fields[m].IsRelational && SysDic.Forms[j].Views[k].Fields[m].RelationType == "LookUp" && SysDic.Forms[j].Views[k].Fields[m].RelatedBizEntity.ID == SysDic.Forms[j].Views[k].ViewBizEntity.ID)
                                        {
                                            // f becomes 1 at the first match and break stops the
                                            // scan, since only whether a match exists matters
                                            // here.
                                            f = 1;
                                            break;
                                        }
                                    }
                                    // No self-lookup field on the view, so @ParentID is appended.
                                    // It is written with a leading comma and follows the view's
                                    // own parameters.
                                    if (f != 1)
                                    {
                                        ProcessCode.Write("\r\n" + "\t\t\t\t,@ParentID bigint\r\n");
                                    }
                                }
                                // Procedure body starts here. The insert runs inside a transaction
                                // that is committed before the new ID is selected.
                                ProcessCode.Write("\r\nAs\r\n");
                                ProcessCode.Write("Begin Transaction\r\n");
                                // c is reset so the column list gets its own comma count.
                                c = 0;

                                // Column list: one bracketed column per view field in the same
                                // order as the parameters. Column g therefore lines up with @field
                                // g in the Values list below, and the two loops must keep the same
                                // order.
                                ProcessCode.Write("\r\nInsert Into [");
                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                ProcessCode.Write("](\r\n");
                                for (int g = 0; g < SysDic.Forms[j].Views[k].Fields.Count; g++)
                                {
                                    // The same first-item rule as the parameter list: a comma
                                    // before every column except the first.
                                    if (c != 0)
                                        ProcessCode.Write(",");
                                    ProcessCode.Write("[");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[g].Name);
                                    ProcessCode.Write("]\r\n");
                                    c++;
                                }
                                // The same self-lookup test as above, repeated here. When
                                // @ParentID was added to the parameters, the column list gets the
                                // matching parent column.
                                if (SysDic.Forms[j].Views[k].Type == "Structure")
                                {
                                    int s = 0;
                                    for (int y = 0; y < SysDic.Forms[j].Views[k].Fields.Count; y++)
                                    {

                                        if (SysDic.Forms[j].Views[k].Fields[y].IsRelational && SysDic.Forms[j].Views[k].Fields[y].RelationType == "LookUp" && SysDic.Forms[j].Views[k].Fields[y].RelatedBizEntity.ID == SysDic.Forms[j].Views[k].ViewBizEntity.ID)
                                        {
                                            s = 1;
                                            break;
                                        }
                                    }
                                    if (s != 1)
                                    {
                                        // When @ParentID was added, each field of the view's
                                        // entity that is a LookUp onto that same entity is written
                                        // as an extra column, so its value comes from @ParentID.
                                        // For an entity Category with a lookup field
                                        // ParentCategory not shown on the view, the column list
                                        // ends with ,[ParentCategory].
                                        for (int z = 0; z < SysDic.Forms[j].Views[k].ViewBizEntity.Fields.Count; z++)
                                        {
                                            // This scans the entity's full field list, not the
                                            // view's fields, because the parent column is by
                                            // definition absent from the view.
                                            if (SysDic.Forms[j].Views[k].ViewBizEntity.Fields[z].IsRelational && SysDic.Forms[j].Views[k].ViewBizEntity.Fields[z].RelationType == "LookUp" && SysDic.Forms[j].Views[k].ViewBizEntity.Fields[z].RelatedBizEntity.ID == SysDic.Forms[j].Views[k].ViewBizEntity.ID)
                                            {
                                                ProcessCode.Write("\r\n\t");
                                                ProcessCode.Write(",[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].ViewBizEntity.Fields[z].Name);
                                                ProcessCode.Write("]\r\n");
                                            }
                                        }
                                    }
                                }
                                // Closes the column list before Values starts.
                                ProcessCode.Write("\r\n)\r\n");
                                c = 0;
                                // The Values list mirrors the column list: @ plus each field name,
                                // separated by commas with the same c rule, so the values line up
                                // with the columns position by position.
                                ProcessCode.Write("\r\nValues(\r\n");
                                for (int g = 0; g < SysDic.Forms[j].Views[k].Fields.Count; g++)
                                {
                                    if (c != 0)
                                        ProcessCode.Write(",");
                                    ProcessCode.Write("@");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[g].Name);
                                    c++;
                                }
                                // Third copy of the self-lookup test. @ParentID is appended to
                                // Values exactly when it was appended to the parameters, so the
                                // three lists stay in step.
                                if (SysDic.Forms[j].Views[k].Type == "Structure")
                                {
                                    int q = 0;
                                    for (int r = 0; r < SysDic.Forms[j].Views[k].Fields.Count; r++)
                                    {

                                        if (SysDic.Forms[j].Views[k].Fields[r].IsRelational && SysDic.Forms[j].Views[k].Fields[r].RelationType == "LookUp" && SysDic.Forms[j].Views[k].Fields[r].RelatedBizEntity.ID == SysDic.Forms[j].Views[k].ViewBizEntity.ID)
                                        {
                                            q = 1;
                                            break;
                                        }
                                    }
                                    if (q != 1)
                                    {
                                        // Same leading-comma form as the parameter line above.
                                        ProcessCode.Write("\r\n" + "\t\t\t\t,@ParentID\r\n");
                                    }
                                }
                                ProcessCode.Write("\r\n)\r\n");
                                // Commit comes before the select, so the caller's result arrives
                                // after the row is committed.
                                ProcessCode.Write("Commit\r\n");
                                // @@Identity gives the last identity value created in the session,
                                // so this one-row result with column ID carries the key of the row
                                // just inserted.
                                ProcessCode.Write("select @@Identity as ID\r\n");
                                ProcessCode.Write("GO\r\n");
                                ProcessCode.Write("\r\n");
                                ProcessCode.Write("\r\n");
                                // Dashed lines only separate procedures in the script; SQL treats
                                // text after -- as a comment.
                                ProcessCode.Write("--------------------------------------------------------------------------------------------------------------\r\n");
                                #endregion

                                #region Edit
                                // Edit procedure for the same view, built with the same drop, GO,
                                // CREATE pattern under the name Edit<view name>.
                                ProcessCode.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Edit");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                                ProcessCode.Write("drop procedure [dbo].[Edit");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("]\r\n");
                                ProcessCode.Write("GO\r\n");
                                ProcessCode.Write("\r\n");
                                // The Edit procedure is named after the view, like Add, so each
                                // Data or Structure view gets its own update procedure.
                                ProcessCode.Write("CREATE PROCEDURE dbo.Edit");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                // @ID comes first and identifies the row to update. Every field
                                // parameter below then starts with its own comma, so no counter is
                                // needed for this list.
                                ProcessCode.Write("\r\n\t@ID bigint\r\n");

                                // Parameters follow the same typing rule as the Add procedure:
                                // bigint for relational fields, GetFieldType otherwise. No
                                // @ParentID is added for Structure views, so the parent column is
                                // only changed when it is one of the view's own fields.
                                for (l = 0; l < SysDic.Forms[j].Views[k].Fields.Count; l++)
                                {
                                    #region FieldValue
                                    if (SysDic.Forms[j].Views[k].Fields[l].IsRelational)
                                    {
                                        // Each parameter opens with a newline, a tab and a comma,
                                        // placing it after @ID.
                                        ProcessCode.Write("\r\n\t,@");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        ProcessCode.Write(" bigint\r\n");
                                    }
                                    else
                                    {
                                        ProcessCode.Write("\r\n\t,@");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        ProcessCode.Write(" ");
                                        // Same GetFieldType call as in Add, so both procedures
                                        // declare a field with the same SQL type.
                                        ProcessCode.EvaluateWrite(GetFieldType(SysDic.Forms[j].Views[k].Fields[l].DataType, SysDic.Forms[j].Views[k].Fields[l].Size));
                                    }
                                    #endregion
                                }
                                ProcessCode.Write("\r\nAs\r\n");
                                c = 0;
                                ProcessCode.Write("\r\nBegin Transaction\r\n");
                                // The update targets the table of entity i, which on this branch
                                // is the view's entity.
                                ProcessCode.Write("Update [");
                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                ProcessCode.Write("] Set\r\n");
                                // Sets each view field to its parameter as [f] = @f, separated by
                                // commas with the c rule. Only fields on the view are set; other
                                // columns keep their stored values.
                                for (int g = 0; g < SysDic.Forms[j].Views[k].Fields.Count; g++)
                                {
                                    if (c != 0)
                                        ProcessCode.Write(",");
                                    ProcessCode.Write("[");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[g].Name);
                                    ProcessCode.Write("] = @");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[g].Name);
                                    c++;
                                }
                                // Where [ID] = @ID limits the update to one row. Every generated
                                // procedure keys rows on a column named ID.
                                ProcessCode.Write("\r\nWhere [ID] = @ID\r\n");
                                ProcessCode.Write("Commit\r\n");
                                // Return ends the procedure without a result set, unlike Add,
                                // which selects the new ID.
                                ProcessCode.Write("Return\r\n");
                                ProcessCode.Write("GO\r\n");
                                ProcessCode.Write("\r\n");
                                ProcessCode.Write("---------------------------------------------------------------------------------------------------------------\r\n");
                                #endregion

                                #region Delete
                                // Delete procedure for the view: the same guard pattern, named
                                // Delete<view name>.
                                ProcessCode.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Delete");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                                ProcessCode.Write("drop procedure [dbo].[Delete");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("]\r\n");
                                ProcessCode.Write("GO\r\n");
                                ProcessCode.Write("\r\n");
                                ProcessCode.Write("CREATE PROCEDURE dbo.Delete");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                // Only the key is needed; the view's fields play no part in
                                // deleting.
                                ProcessCode.Write("\r\n\t@ID bigint\r\n");
                                ProcessCode.Write("As\r\n");
                                ProcessCode.Write("Begin Transaction\r\n");
                                ProcessCode.Write("Delete From [");
                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                // Removes the single row of entity i's table whose ID equals @ID,
                                // inside its own transaction. Rows in other tables that point at
                                // it are not touched by this procedure.
                                ProcessCode.Write("] Where  [ID] = @ID\r\n");
                                ProcessCode.Write("Commit\r\n");
                                ProcessCode.Write("Return\r\n");
                                ProcessCode.Write("GO\r\n");
                                ProcessCode.Write("---------------------------------------------------------------------------------------------------------------\r\n");
                                #endregion
                            }
                            else if (SysDic.Forms[j].Views[k].Type == "Master" && SysDic.Forms[j].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
                            {
                                #region Master
                                // c is redeclared for this branch, and the loop variables here are
                                // scoped to their own for statements.
                                int c;
                                // Same drop-if-exists guard as above, for Add<master view name>.
                                ProcessCode.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Add");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                                ProcessCode.Write("drop procedure [dbo].[Add");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("]\r\n");

                                // The GO again separates the drop from the CREATE, which must open
                                // its own batch.
                                ProcessCode.Write("GO\r\n");
                                ProcessCode.Write("\r\n");
                                ProcessCode.Write("CREATE PROCEDURE dbo.Add");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                // Master Add parameters: every field parameter ends with a comma
                                // because @DetailXml is always written last, so the list never
                                // ends with a trailing comma. Relational fields are bigint; others
                                // use GetFieldType.
                                for (int l = 0; l < SysDic.Forms[j].Views[k].Fields.Count; l++)
                                {
                                    #region FieldValue
                                    if (SysDic.Forms[j].Views[k].Fields[l].IsRelational)
                                    {
                                        // Relational parameters are written with one tab, others
                                        // with two; the difference is only layout.
                                        ProcessCode.Write("\r\n\t@");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        ProcessCode.Write(" bigint,\r\n");
                                    }
                                    else
                                    {
                                        ProcessCode.Write("\r\n\t\t@");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        ProcessCode.Write(" ");
                                        ProcessCode.EvaluateWrite(GetFieldType(SysDic.Forms[j].Views[k].Fields[l].DataType, SysDic.Forms[j].Views[k].Fields[l].Size));
                                        ProcessCode.Write(",\r\n");
                                    }
                                    #endregion
                                }
                                // @DetailXml ntext carries all detail rows as one XML document,
                                // which is parsed below with sp_xml_preparedocument.
                                ProcessCode.Write("\r\n\t@DetailXml ntext\r\n");
                                ProcessCode.Write("As\r\n");
                                ProcessCode.Write("Begin Transaction\r\n");
                                // @ID receives the new master key and is reused as the foreign key
                                // value of every detail row.
                                ProcessCode.Write("\tdeclare @ID bigint\r\n");
                                // @idoc holds the document handle returned by
                                // sp_xml_preparedocument, which is then passed to OPENXML.
                                ProcessCode.Write("\tdeclare @idoc int\r\n");
                                c = 0;

                                // Inserts the master row from the view fields. The column list and
                                // Values list are built with the same comma counter as for Data
                                // views, so they stay aligned.
                                ProcessCode.Write("\r\nInsert Into [");
                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                ProcessCode.Write("](\r\n");
                                for (int g = 0; g < SysDic.Forms[j].Views[k].Fields.Count; g++)
                                {
                                    if (c != 0)
                                        ProcessCode.Write(",");
                                    ProcessCode.Write("[");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[g].Name);
                                    ProcessCode.Write("]\r\n");
                                    c++;
                                }
                                // Unlike the Data-view insert, no parent column is added here,
                                // since Master views have no Structure handling.
                                ProcessCode.Write(")\r\n");
                                c = 0;
                                ProcessCode.Write("\r\nValues(\r\n");
                                // Values list uses @field in the same order as the column list
                                // above.
                                for (int g = 0; g < SysDic.Forms[j].Views[k].Fields.Count; g++)
                                {
                                    if (c != 0)
                                        ProcessCode.Write(",");
                                    ProcessCode.Write("@");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[g].Name);
                                    c++;
                                }
                                ProcessCode.Write(")\r\n");
                                // The master identity is captured before any detail insert. A
                                // later insert into a table with an identity column would change
                                // @@IDENTITY.
                                ProcessCode.Write("SET @ID = @@IDENTITY\r\n");
                                // For every Detail view on the same form, the XML is parsed and
                                // its rows are inserted. Each Detail view prepares @DetailXml
                                // again and frees it afterwards, so a form with two Detail views
                                // parses the document twice.
                                for (int g = 0; g < SysDic.Forms[j].Views.Count; g++)
                                {
                                    if (SysDic.Forms[j].Views[g].Type == "Detail")
                                    {
                                        // sp_xml_preparedocument parses @DetailXml and returns a
                                        // handle in @idoc, which the OPENXML call below reads.
                                        ProcessCode.Write("\r\nEXEC sp_xml_preparedocument @idoc OUTPUT, @DetailXml\r\n");
                                        ProcessCode.Write("Insert Into [");
                                        // The insert targets the Detail view's entity table, not
                                        // the master table.
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].ViewBizEntity.Name);
                                        ProcessCode.Write("](\r\n");


                                        // The detail column list starts with the foreign key: each
                                        // field of the detail entity that is a MasterDetail
                                        // relation to this master entity. This test compares
                                        // RelatedBizEntity with == on the objects themselves,
                                        // while most other tests in this file compare IDs.
                                        for (int h = 0; h < SysDic.Forms[j].Views[g].ViewBizEntity.Fields.Count; h++)
                                        {
                                            if (SysDic.Forms[j].Views[g].ViewBizEntity.Fields[h].IsRelational && SysDic.Forms[j].Views[g].ViewBizEntity.Fields[h].RelationType == "MasterDetail" && SysDic.Forms[j].Views[g].ViewBizEntity.Fields[h].RelatedBizEntity == SysDic.BizEntities[i])
                                            {
                                                ProcessCode.Write("\r\n");
                                                ProcessCode.Write("[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].ViewBizEntity.Fields[h].Name);
                                                ProcessCode.Write("]\r\n");
                                            }
                                        }


                                        // Then one column per field on the Detail view, each with
                                        // a leading comma after the foreign-key column.
                                        for (int h = 0; h < SysDic.Forms[j].Views[g].Fields.Count; h++)
                                        {
                                            ProcessCode.Write("\r\n");
                                            ProcessCode.Write("  ,[");
                                            // The name is read through Views[k].Form.Views[g],
                                            // while the loop bound uses
                                            // Forms[j].Views[g].Fields.Count.
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Form.Views[g].Fields[h].Name);
                                            ProcessCode.Write("]\r\n");
                                            c++;
                                        }
                                        // Closes the detail column list.
                                        ProcessCode.Write("\r\n)\r\n");
                                        // The rows come from a select whose first item is @ID. It
                                        // fills the foreign key with the new master key for every
                                        // detail row, followed by the detail field columns in the
                                        // same order as the column list.
                                        ProcessCode.Write("Select @ID\r\n");
                                        // The selected columns follow the same order as the
                                        // insert's column list, so each XML value lands in the
                                        // column of the same name.
                                        for (int h = 0; h < SysDic.Forms[j].Views[k].Form.Views[g].Fields.Count; h++)
                                        {
                                            ProcessCode.Write("\r\n");
                                            ProcessCode.Write("\t,[");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Form.Views[g].Fields[h].Name);
                                            ProcessCode.Write("]\r\n");
                                        }
                                        ProcessCode.Write("\r\n");
                                        ProcessCode.Write("\r\n");
                                        // OPENXML with flag 2 maps child elements to columns
                                        // (element-centric mapping). The row path is
                                        // /NewDataSet/<detail entity name>, which matches the
                                        // default root of a .NET DataSet's XML. The caller's XML
                                        // therefore needs one element per detail row named after
                                        // the entity, with child elements named after the columns.
                                        ProcessCode.Write("FROM OPENXML (@idoc, '/NewDataSet/");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Form.Views[g].ViewBizEntity.Name);
                                        ProcessCode.Write("', 2)\r\n");
                                        // WITH [table] takes the column names and types from the
                                        // detail table itself, so no column list has to be written
                                        // for the rowset.
                                        ProcessCode.Write("WITH [");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Form.Views[g].ViewBizEntity.Name);
                                        ProcessCode.Write("]\r\n");
                                        // sp_xml_removedocument frees the parsed document for this
                                        // Detail view before the next one prepares it again.
                                        ProcessCode.Write("EXEC sp_xml_removedocument @idoc\r\n");
                                        ProcessCode.Write("\r\n");
                                        ProcessCode.Write("\r\n");
                                    }
                                }
                                ProcessCode.Write("\r\n\r\n");
                                // Commit covers both the master insert and all detail inserts, so
                                // they are committed together.
                                ProcessCode.Write("Commit\r\n");
                                // Returns the new master key as column ID, the same column name
                                // that the Data-view Add procedures return.
                                ProcessCode.Write("select @ID as ID\r\n");
                                ProcessCode.Write("GO\r\n");
                                ProcessCode.Write("\r\n");
                                ProcessCode.Write("\r\n");
                                ProcessCode.Write("--------------------------------------------------------------------------------------------------------------\r\n");
                                // Master Edit procedure: updates the master row, deletes its
                                // detail rows and re-inserts them from @DetailXml, all inside one
                                // transaction.
                                ProcessCode.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Edit");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                                ProcessCode.Write("drop procedure [dbo].[Edit");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("]\r\n");
                                ProcessCode.Write("GO\r\n");
                                ProcessCode.Write("\r\n");
                                ProcessCode.Write("CREATE PROCEDURE dbo.Edit");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                // @ID bigint is followed by a comma because field parameters and
                                // @DetailXml come after it.
                                ProcessCode.Write("\r\n\t@ID bigint,\r\n");
                                for (int l = 0; l < SysDic.Forms[j].Views[k].Fields.Count; l++)
                                {
                                    #region FieldValue
                                    if (SysDic.Forms[j].Views[k].Fields[l].IsRelational)
                                    {
                                        ProcessCode.Write("\r\n\t@");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        // Same trailing-comma form as the Master Add parameters,
                                        // with @DetailXml closing the list.
                                        ProcessCode.Write(" bigint,\r\n");
                                    }
                                    else
                                    {
                                        ProcessCode.Write("\r\n\t\t@");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        ProcessCode.Write(" ");
                                        ProcessCode.EvaluateWrite(GetFieldType(SysDic.Forms[j].Views[k].Fields[l].DataType, SysDic.Forms[j].Views[k].Fields[l].Size));
                                        ProcessCode.Write(",\r\n");
                                    }
                                    #endregion
                                }
                                // As in Add, the XML parameter is last and carries no trailing
                                // comma.
                                ProcessCode.Write("\r\n\t@DetailXml ntext\r\n");
                                ProcessCode.Write("As\r\n");
                                ProcessCode.Write("Begin Transaction\r\n");
                                // Only @idoc is declared here. @ID is already a parameter and is
                                // reused as the foreign key value for the re-inserted details.
                                ProcessCode.Write("\tdeclare @idoc int\r\n");

                                c = 0;

                                // Updates the master row field by field, limited to @ID by the
                                // Where clause written after the loop.
                                ProcessCode.Write("\r\nUpdate [");
                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                ProcessCode.Write("] Set\r\n");
                                for (int g = 0; g < SysDic.Forms[j].Views[k].Fields.Count; g++)
                                {
                                    if (c != 0)
                                        ProcessCode.Write(",");
                                    ProcessCode.Write("[");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[g].Name);
                                    ProcessCode.Write("] = @");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[g].Name);
                                    c++;
                                }
                                // Restricts the master update to the one row being edited.
                                ProcessCode.Write("\r\nWhere [ID] = @ID\r\n");

                                // For each Detail view on the form, the rows belonging to this
                                // master are deleted first. The Where clause is written inside the
                                // field loop, once for each MasterDetail field pointing to this
                                // master entity. With exactly one such field this yields Delete
                                // From [Detail] Where [Detail].[FK] = @ID.
                                for (int g = 0; g < SysDic.Forms[j].Views.Count; g++)
                                {
                                    if (SysDic.Forms[j].Views[g].Type == "Detail")
                                    {
                                        ProcessCode.Write("\r\nDelete From [");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].ViewBizEntity.Name);
                                        ProcessCode.Write("]\r\n");

                                        for (int h = 0; h < SysDic.Forms[j].Views[g].ViewBizEntity.Fields.Count; h++)
                                        {
                                            // The same MasterDetail test as in Add, comparing
                                            // RelatedBizEntity with entity i using ==.
                                            if (SysDic.Forms[j].Views[g].ViewBizEntity.Fields[h].IsRelational && SysDic.Forms[j].Views[g].ViewBizEntity.Fields[h].RelationType == "MasterDetail" && SysDic.Forms[j].Views[g].ViewBizEntity.Fields[h].RelatedBizEntity == SysDic.BizEntities[i])
                                            {
                                                ProcessCode.Write("\r\nWhere [");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].ViewBizEntity.Name);
                                                ProcessCode.Write("].[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].ViewBizEntity.Fields[h].Name);
                                                ProcessCode.Write("] = @ID\r\n");
                                            }
                                        }
                                    }
                                }

                                // After the deletes, the detail rows are inserted from the XML
                                // exactly as in Add, so Edit replaces the whole detail set instead
                                // of matching rows one by one.
                                ProcessCode.Write("\r\n\r\n");

                                for (int g = 0; g < SysDic.Forms[j].Views.Count; g++)
                                {
                                    if (SysDic.Forms[j].Views[g].Type == "Detail")
                                    {
                                        // Each Detail view prepares the XML again, with the same
                                        // handle variable @idoc.
                                        ProcessCode.Write("\r\nEXEC sp_xml_preparedocument @idoc OUTPUT, @DetailXml\r\n");
                                        ProcessCode.Write("Insert Into [");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].ViewBizEntity.Name);
                                        ProcessCode.Write("](\r\n");


                                        for (int h = 0; h < SysDic.Forms[j].Views[g].ViewBizEntity.Fields.Count; h++)
                                        {

                                            // Foreign-key column first, selected by the same
                                            // MasterDetail test as the delete above.
                                            if (SysDic.Forms[j].Views[g].ViewBizEntity.Fields[h].IsRelational && SysDic.Forms[j].Views[g].ViewBizEntity.Fields[h].RelationType == "MasterDetail" && SysDic.Forms[j].Views[g].ViewBizEntity.Fields[h].RelatedBizEntity == SysDic.BizEntities[i])
                                            {
                                                ProcessCode.Write("\r\n");
                                                ProcessCode.Write("[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].ViewBizEntity.Fields[h].Name);
                                                ProcessCode.Write("]\r\n");
                                            }
                                        }

                                        // Detail view fields follow, each with a leading comma.
                                        for (int h = 0; h < SysDic.Forms[j].Views[g].Fields.Count; h++)
                                        {
                                            ProcessCode.Write("\r\n");
                                            ProcessCode.Write("\t,[");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                            ProcessCode.Write("]\r\n");
                                        }
                                        ProcessCode.Write("\r\n)\r\n");
                                        // @ID is the edited master's key, passed in by the caller
                                        // rather than created here.
                                        ProcessCode.Write("Select @ID\r\n");
                                        for (int h = 0; h < SysDic.Forms[j].Views[g].Fields.Count; h++)
                                        {
                                            ProcessCode.Write("\r\n");
                                            ProcessCode.Write("\t,[");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                            ProcessCode.Write("]\r\n");
                                        }
                                        ProcessCode.Write("\r\n");
                                        ProcessCode.Write("\r\n");
                                        // Same element-centric OPENXML path and WITH table as in
                                        // the Add procedure, so the same XML shape serves both Add
                                        // and Edit.
                                        ProcessCode.Write("FROM OPENXML (@idoc, '/NewDataSet/");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].ViewBizEntity.Name);
                                        ProcessCode.Write("', 2)\r\n");
                                        ProcessCode.Write("WITH [");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].ViewBizEntity.Name);
                                        ProcessCode.Write("]\r\n");
                                        ProcessCode.Write("EXEC sp_xml_removedocument @idoc\r\n");
                                        ProcessCode.Write("\r\n");
                                        ProcessCode.Write("\r\n");
                                    }
                                }
                                // One commit for the master update, the detail deletes and the
                                // detail re-inserts together.
                                ProcessCode.Write("\r\nCommit\r\n");
                                // Edit returns no result set.
                                ProcessCode.Write("Return\r\n");
                                ProcessCode.Write("GO\r\n");
                                ProcessCode.Write("\r\n");
                                ProcessCode.Write("---------------------------------------------------------------------------------------------------------------\r\n");

                                // Master Delete procedure: removes the master row by @ID, then
                                // every detail row whose MasterDetail field points to it.
                                ProcessCode.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Delete");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                                ProcessCode.Write("drop procedure [dbo].[Delete");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("]\r\n");
                                ProcessCode.Write("GO\r\n");
                                ProcessCode.Write("\r\n");
                                ProcessCode.Write("CREATE PROCEDURE dbo.Delete");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("\r\n\t@ID bigint\r\n");
                                ProcessCode.Write("As\r\n");
                                ProcessCode.Write("Begin Transaction\r\n");
                                // The master row is deleted first, then its details, in the same
                                // transaction.
                                ProcessCode.Write("Delete From [");
                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                ProcessCode.Write("] Where  [ID] = @ID\r\n");
                                ProcessCode.Write("\r\n");
                                // Detail views are found through the view's Form property here,
                                // while the Add and Edit procedures use Forms[j] directly.
                                for (int g = 0; g < SysDic.Forms[j].Views[k].Form.Views.Count; g++)
                                {
                                    if (SysDic.Forms[j].Views[k].Form.Views[g].Type == "Detail")
                                    {
                                        ProcessCode.Write("\r\nDelete From [");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Form.Views[g].ViewBizEntity.Name);
                                        ProcessCode.Write("]\r\n");
                                        for (int h = 0; h < SysDic.Forms[j].Views[k].Form.Views[g].ViewBizEntity.Fields.Count; h++)
                                        {
                                            // One Where clause is written for each MasterDetail
                                            // field of the detail entity that points to this
                                            // master.
                                            if (SysDic.Forms[j].Views[k].Form.Views[g].ViewBizEntity.Fields[h].IsRelational && SysDic.Forms[j].Views[k].Form.Views[g].ViewBizEntity.Fields[h].RelationType == "MasterDetail" && SysDic.Forms[j].Views[k].Form.Views[g].ViewBizEntity.Fields[h].RelatedBizEntity == SysDic.BizEntities[i])
                                            {
                                                ProcessCode.Write("\r\nWhere [");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Form.Views[g].ViewBizEntity.Name);
                                                ProcessCode.Write("].[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Form.Views[g].ViewBizEntity.Fields[h].Name);
                                                ProcessCode.Write("] = @ID\r\n");
                                            }
                                        }
                                    }
                                }
                                ProcessCode.Write("\r\nCommit\r\n");
                                ProcessCode.Write("Return\r\n");
                                ProcessCode.Write("GO\r\n");
                                ProcessCode.Write("---------------------------------------------------------------------------------------------------------------\r\n");

                                // A trailing blank line separates the master's procedures from the
                                // next view.
                                ProcessCode.Write("\r\n");
                                #endregion
                            }
                        }
                    }

                    // Separator between the CRUD section and the search section of this entity.
                    ProcessCode.Write("\r\n\r\n");

                    #region SearchCriteria

                    // SearchCriteria section: each SearchCriteria view bound to entity i yields
                    // three kinds of procedures. They are View<name>, which lists all rows;
                    // ViewMultiSearch<name>, which takes a free-form where text; and one
                    // View<name>By<field> for each field of the criteria view.
                    for (int j = 0; j < SysDic.Forms.Count; j++)
                    {
                        for (int k = 0; k < SysDic.Forms[j].Views.Count; k++)
                        {
                            // Matches only SearchCriteria views whose entity ID equals entity i's
                            // ID.
                            if (SysDic.Forms[j].Views[k].Type == "SearchCriteria" && SysDic.Forms[j].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
                            {
                                ProcessCode.Write("\r\n\r\n");
                                // Same drop guard, for View<criteria view name>.
                                ProcessCode.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[View");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                                ProcessCode.Write("drop procedure [dbo].[View");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("]\r\n");
                                ProcessCode.Write("GO\r\n");
                                ProcessCode.Write("\r\n");
                                // This View procedure takes no parameters.
                                ProcessCode.Write("CREATE PROCEDURE dbo.View");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("\r\nAs\r\n");


                                // The result always starts with the entity's [ID], followed by the
                                // columns of every Search view on the same form bound to this
                                // entity. The criteria view's own fields only drive the By
                                // procedures further down.
                                ProcessCode.Write("Select [");
                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                ProcessCode.Write("].[ID]\r\n");
                                // Select-list rules for each Search view field: a relational field
                                // shows the related entity's MainField, or its ID when it has
                                // none, through the join alias. A Date field is converted with
                                // style 103 and a Time field with style 108, and any other field
                                // is selected as [table].[field].
                                for (int g = 0; g < SysDic.Forms[j].Views.Count; g++)
                                {
                                    // Only Search views on the same form and bound to the same
                                    // entity add columns; a form without one gives a result with
                                    // the ID column alone.
                                    if (SysDic.Forms[j].Views[g].Type == "Search" && SysDic.Forms[j].Views[g].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
                                    {
                                        for (int h = 0; h < SysDic.Forms[j].Views[g].Fields.Count; h++)
                                        {
                                            if (SysDic.Forms[j].Views[g].Fields[h].IsRelational)
                                            {
                                                // A null MainField on the related entity switches
                                                // the displayed column from the main field to the
                                                // related ID.
                                                if (SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.MainField != null)
                                                {
                                                    // The alias is the related entity's name followed by
                                                    // the field index h, matching the alias written in
                                                    // the join below. For a field at index 2 relating to
                                                    // City, the column is City2.[<main field>]. The
                                                    // index suffix keeps two joins to the same table
                                                    // apart.
                                                    ProcessCode.Write("\r\n,");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.Name);
                                                    ProcessCode.EvaluateWrite(h);
                                                    ProcessCode.Write(".[");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.MainField.Name);
                                                    ProcessCode.Write("] As [");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                    ProcessCode.Write("]\r\n");
                                                }
                                                else
                                                {
                                                    // Without a main field, the related row's ID is
                                                    // shown under the field's name.
                                                    ProcessCode.Write("\r\n,");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.Name);
                                                    ProcessCode.EvaluateWrite(h);
                                                    ProcessCode.Write(".[ID] As [");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                    ProcessCode.Write("]\r\n");
                                                }
                                            }
                                            else if (SysDic.Forms[j].Views[g].Fields[h].DataType == "Date")
                                            {
                                                // Convert(char, ..., 103) renders the date as
                                                // dd/mm/yyyy text; the column keeps the field's name
                                                // through As.
                                                ProcessCode.Write("\r\n,Convert(char,[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].FieldBizEntity.Name);
                                                ProcessCode.Write("].[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                ProcessCode.Write("],103) As [");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                ProcessCode.Write("]\r\n");
                                            }
                                            else if (SysDic.Forms[j].Views[g].Fields[h].DataType == "Time")
                                            {
                                                // Style 108 renders the time as hh:mi:ss text.
                                                ProcessCode.Write("\r\n,Convert(char,[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].FieldBizEntity.Name);
                                                ProcessCode.Write("].[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                ProcessCode.Write("],108) As [");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                ProcessCode.Write("]\r\n");
                                            }
                                            else
                                            {
                                                // Plain fields are qualified by the field's own
                                                // FieldBizEntity, not the view entity, and keep
                                                // their column name without an alias.
                                                ProcessCode.Write("\r\n,[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].FieldBizEntity.Name);
                                                ProcessCode.Write("].[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                ProcessCode.Write("]\r\n");
                                            }
                                        }
                                    }
                                }
                                // From the entity table, then one Inner Join per relational Search
                                // field, written as [entity].[field] = alias.[ID]. The alias is
                                // built the same way as in the select list, so the two loops must
                                // stay in step. An inner join leaves out rows whose foreign key is
                                // null or has no matching row.
                                ProcessCode.Write("\r\nFrom [");
                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                ProcessCode.Write("]\r\n");
                                for (int g = 0; g < SysDic.Forms[j].Views.Count; g++)
                                {
                                    // The same Search-view filter as the select list, so the joins
                                    // and columns come from the same fields.
                                    if (SysDic.Forms[j].Views[g].Type == "Search" && SysDic.Forms[j].Views[g].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
                                    {
                                        for (int h = 0; h < SysDic.Forms[j].Views[g].Fields.Count; h++)
                                        {
                                            if (SysDic.Forms[j].Views[g].Fields[h].IsRelational)
                                            {
                                                // The join uses the related table with its
                                                // h-suffixed alias, which lets the same table be
                                                // joined more than once.
                                                ProcessCode.Write("\r\nInner Join [");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.Name);
                                                ProcessCode.Write("] ");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.Name);
                                                ProcessCode.EvaluateWrite(h);
                                                ProcessCode.Write(" ON [");
                                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                                ProcessCode.Write("].[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                ProcessCode.Write("] = ");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.Name);
                                                ProcessCode.EvaluateWrite(h);
                                                ProcessCode.Write(".[ID]\r\n");
                                            }
                                        }
                                    }
                                }

                                ProcessCode.Write("\r\n\r\n");

                                // There is no Where clause, so View<name> returns every row of the
                                // entity.
                                ProcessCode.Write("Return\r\n");
                                ProcessCode.Write("GO\r\n");
                                ProcessCode.Write("-----------------------------------------------------------------------------------------------------------------\r\n");
                                #region MultiSelect
                                ProcessCode.Write("\r\n");
                                ProcessCode.Write("\r\n");
                                // ViewMultiSearch builds the same select and joins as text in @scs
                                // and runs it with Execute, so the filter can be supplied at run
                                // time.
                                ProcessCode.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewMultiSearch");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                                ProcessCode.Write("drop procedure [dbo].[ViewMultiSearch");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                ProcessCode.Write("]\r\n");
                                ProcessCode.Write("GO\r\n");
                                ProcessCode.Write("\r\n");
                                ProcessCode.Write("CREATE PROCEDURE dbo.ViewMultiSearch");
                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                // @SearchCriteriaString holds the text of a Where condition. Like
                                // @scs it is nvarchar(4000), and an assignment longer than 4000
                                // characters is cut to that length.
                                ProcessCode.Write("\r\n\t\t@SearchCriteriaString nvarchar(4000)\r\n");
                                ProcessCode.Write("As\r\n");
                                ProcessCode.Write("\r\n");

                                // @scs starts as 'select ', and each later set statement appends
                                // one fragment. Each fragment ends in a space or tab so the pieces
                                // do not run together.
                                ProcessCode.Write("declare @scs nvarchar(4000)\r\n");
                                ProcessCode.Write("set @scs = 'select '\r\n");


                                // The ID column comes first, as in the static View procedure, so
                                // both return the same column set.
                                ProcessCode.Write("set @scs = @scs + ' [");
                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                ProcessCode.Write("].[ID]\t'\r\n");
                                for (int g = 0; g < SysDic.Forms[j].Views.Count; g++)
                                {
                                    // Same Search-view filter as the static procedure.
                                    if (SysDic.Forms[j].Views[g].Type == "Search" && SysDic.Forms[j].Views[g].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
                                    {
                                        for (int h = 0; h < SysDic.Forms[j].Views[g].Fields.Count; h++)
                                        {
                                            if (SysDic.Forms[j].Views[g].Fields[h].IsRelational)
                                            {
                                                if (SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.MainField != null)
                                                {
                                                    // Each fragment begins with ', ' so the ID column
                                                    // stays first without a leading comma. The Date,
                                                    // Time and alias rules match the View procedure
                                                    // above.
                                                    ProcessCode.Write("\r\nset @scs = @scs + ', ");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.Name);
                                                    ProcessCode.EvaluateWrite(h);
                                                    ProcessCode.Write(".[");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.MainField.Name);
                                                    ProcessCode.Write("] As [");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                    ProcessCode.Write("]  '\r\n");
                                                }
                                                else
                                                {
                                                    ProcessCode.Write("\r\nset @scs = @scs + ', ");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.Name);
                                                    ProcessCode.EvaluateWrite(h);
                                                    ProcessCode.Write(".[ID] As [");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                    ProcessCode.Write("] '\r\n");
                                                }
                                            }
                                            else if (SysDic.Forms[j].Views[g].Fields[h].DataType == "Date")
                                            {
                                                // The style-103 conversion is written inside a
                                                // quoted fragment, so it runs only when the built
                                                // text is executed.
                                                ProcessCode.Write("\r\nset @scs = @scs + ', Convert(char,[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].FieldBizEntity.Name);
                                                ProcessCode.Write("].[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                ProcessCode.Write("],103) As [");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                ProcessCode.Write("] '\r\n");
                                            }
                                            else if (SysDic.Forms[j].Views[g].Fields[h].DataType == "Time")
                                            {
                                                // Style 108 for time fields, as in the static
                                                // procedure.
                                                ProcessCode.Write("\r\nset @scs = @scs + ', Convert(char,[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].FieldBizEntity.Name);
                                                ProcessCode.Write("].[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                ProcessCode.Write("],108) As [");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                ProcessCode.Write("] '\r\n");
                                            }
                                            else
                                            {
                                                // Plain columns are qualified by FieldBizEntity, as
                                                // in the static version.
                                                ProcessCode.Write("\r\nset @scs = @scs + ', [");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].FieldBizEntity.Name);
                                                ProcessCode.Write("].[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                ProcessCode.Write("] '\r\n");
                                            }
                                        }
                                    }
                                }
                                // From and the Inner Join fragments mirror the static version,
                                // with the same h-suffixed aliases.
                                ProcessCode.Write("\r\nset @scs = @scs + ' From [");
                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                ProcessCode.Write("] '\r\n");
                                for (int g = 0; g < SysDic.Forms[j].Views.Count; g++)
                                {
                                    if (SysDic.Forms[j].Views[g].Type == "Search" && SysDic.Forms[j].Views[g].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
                                    {
                                        for (int h = 0; h < SysDic.Forms[j].Views[g].Fields.Count; h++)
                                        {
                                            if (SysDic.Forms[j].Views[g].Fields[h].IsRelational)
                                            {
                                                // Each join becomes its own appended fragment ending
                                                // in a space.
                                                ProcessCode.Write("\r\nset @scs = @scs + ' Inner Join [");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.Name);
                                                ProcessCode.Write("] ");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.Name);
                                                ProcessCode.EvaluateWrite(h);
                                                ProcessCode.Write(" ON [");
                                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                                ProcessCode.Write("].[");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                ProcessCode.Write("] = ");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.Name);
                                                ProcessCode.EvaluateWrite(h);
                                                ProcessCode.Write(".[ID] '\r\n");
                                            }
                                        }
                                    }
                                }


                                ProcessCode.Write("\r\n\r\n");

                                // When the caller passes a non-empty string, it is appended after
                                // ' where ' exactly as given. With an empty string, or null, the
                                // test is not true and every row is returned. Column references in
                                // the criteria have to use the names and aliases generated here,
                                // such as [Entity].[Field] or City2.
                                ProcessCode.Write("if not @SearchCriteriaString = ''\r\n");
                                ProcessCode.Write("begin\r\n");
                                ProcessCode.Write("\tset @scs = @scs + ' where ' + @SearchCriteriaString\r\n");
                                ProcessCode.Write("end\r\n");
                                ProcessCode.Write("\r\n");
                                // Execute(@scs) runs the assembled text as a separate batch; its
                                // result set is what the procedure returns.
                                ProcessCode.Write("Execute(@scs)\r\n");
                                ProcessCode.Write("\r\n");
                                ProcessCode.Write("Return\r\n");
                                ProcessCode.Write("GO\r\n");
                                ProcessCode.Write("-----------------------------------------------------------------------------------------------------------------\r\n");
                                #endregion
                                ProcessCode.Write("\r\n");
                                ProcessCode.Write("\r\n");
                                // One View<name>By<field> procedure is written for each field of
                                // the SearchCriteria view.
                                for (int l = 0; l < SysDic.Forms[j].Views[k].Fields.Count; l++)
                                {
                                    #region FieldValue
                                    ProcessCode.Write("\r\n\r\n");
                                    // The drop guard and CREATE use View + view name + By + field
                                    // name, so each criteria field gets its own procedure.
                                    ProcessCode.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[View");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                    ProcessCode.Write("By");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                    ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                                    ProcessCode.Write("drop procedure [dbo].[View");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                    ProcessCode.Write("By");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                    ProcessCode.Write("]\r\n");
                                    ProcessCode.Write("GO\r\n");
                                    ProcessCode.Write("\r\n");
                                    ProcessCode.Write("CREATE PROCEDURE dbo.View");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Name);
                                    ProcessCode.Write("By");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                    // DateTime, Date and Time fields become a range: two datetime
                                    // parameters, <field>From and <field>To. Relational fields are
                                    // bigint, and the rest use GetFieldType.
                                    if (SysDic.Forms[j].Views[k].Fields[l].DataType == "DateTime" || SysDic.Forms[j].Views[k].Fields[l].DataType == "Date" || SysDic.Forms[j].Views[k].Fields[l].DataType == "Time")
                                    {
                                        ProcessCode.Write("\r\n\t@");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        ProcessCode.Write("From datetime,\r\n");
                                        ProcessCode.Write("\t@");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        ProcessCode.Write("To  datetime\r\n");
                                    }
                                    else if (SysDic.Forms[j].Views[k].Fields[l].IsRelational)
                                    {
                                        // A relational criteria field is searched by the related
                                        // row's ID.
                                        ProcessCode.Write("\r\n\t@");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        ProcessCode.Write(" bigint\r\n");
                                    }
                                    else
                                    {
                                        ProcessCode.Write("\r\n\t@");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        ProcessCode.Write(" ");
                                        ProcessCode.EvaluateWrite(GetFieldType(SysDic.Forms[j].Views[k].Fields[l].DataType, SysDic.Forms[j].Views[k].Fields[l].Size));
                                    }
                                    ProcessCode.Write("\r\nAs\r\n");


                                    // The select list and joins repeat the View procedure's rules,
                                    // so each By procedure returns the same columns as View<name>.
                                    ProcessCode.Write("Select [");
                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                    ProcessCode.Write("].[ID]\r\n");
                                    for (int g = 0; g < SysDic.Forms[j].Views.Count; g++)
                                    {
                                        // Same Search-view filter again, so all three kinds of
                                        // procedures agree on their columns.
                                        if (SysDic.Forms[j].Views[g].Type == "Search" && SysDic.Forms[j].Views[g].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
                                        {
                                            for (int h = 0; h < SysDic.Forms[j].Views[g].Fields.Count; h++)
                                            {
                                                if (SysDic.Forms[j].Views[g].Fields[h].IsRelational)
                                                {
                                                    if (SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.MainField != null)
                                                    {
                                                        ProcessCode.Write("\r\n,");
                                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.Name);
                                                        ProcessCode.EvaluateWrite(h);
                                                        ProcessCode.Write(".[");
                                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.MainField.Name);
                                                        ProcessCode.Write("] As [");
                                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                        ProcessCode.Write("]\r\n");
                                                    }
                                                    else
                                                    {
                                                        ProcessCode.Write("\r\n,");
                                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.Name);
                                                        ProcessCode.EvaluateWrite(h);
                                                        ProcessCode.Write(".[ID] As [");
                                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                        ProcessCode.Write("]\r\n");
                                                    }
                                                }
                                                else if (SysDic.Forms[j].Views[g].Fields[h].DataType == "Date")
                                                {
                                                    ProcessCode.Write("\r\n,Convert(char,[");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].FieldBizEntity.Name);
                                                    ProcessCode.Write("].[");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                    ProcessCode.Write("],103) As [");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                    ProcessCode.Write("]\r\n");
                                                }
                                                else if (SysDic.Forms[j].Views[g].Fields[h].DataType == "Time")
                                                {
                                                    ProcessCode.Write("\r\n,Convert(char,[");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].FieldBizEntity.Name);
                                                    ProcessCode.Write("].[");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                    ProcessCode.Write("],108) As [");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                    ProcessCode.Write("]\r\n");
                                                }
                                                else
                                                {
                                                    ProcessCode.Write("\r\n,[");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].FieldBizEntity.Name);
                                                    ProcessCode.Write("].[");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                    ProcessCode.Write("]\r\n");
                                                }
                                            }
                                        }
                                    }
                                    // The From clause names the table of entity i, which the Where
                                    // below filters.
                                    ProcessCode.Write("\r\nFrom [");
                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                    ProcessCode.Write("]\r\n");
                                    for (int g = 0; g < SysDic.Forms[j].Views.Count; g++)
                                    {
                                        if (SysDic.Forms[j].Views[g].Type == "Search" && SysDic.Forms[j].Views[g].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
                                        {
                                            for (int h = 0; h < SysDic.Forms[j].Views[g].Fields.Count; h++)
                                            {
                                                if (SysDic.Forms[j].Views[g].Fields[h].IsRelational)
                                                {
                                                    ProcessCode.Write("\r\nInner Join [");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.Name);
                                                    ProcessCode.Write("] ");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.Name);
                                                    ProcessCode.EvaluateWrite(h);
                                                    ProcessCode.Write(" ON [");
                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                                    ProcessCode.Write("].[");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].Name);
                                                    ProcessCode.Write("] = ");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[g].Fields[h].RelatedBizEntity.Name);
                                                    ProcessCode.EvaluateWrite(h);
                                                    // ID is written here without brackets, unlike .[ID]
                                                    // elsewhere; both name the same column.
                                                    ProcessCode.Write(".ID\r\n");
                                                }
                                            }
                                        }
                                    }
                                    // The Where clause filters on the criteria field's column of
                                    // entity i's table.
                                    ProcessCode.Write("\r\nWhere\r\n");

                                    // Date and time fields get an inclusive range, [field] >=
                                    // @fieldFrom AND [field] <= @fieldTo; all other fields get an
                                    // equality test against the single parameter.
                                    if (SysDic.Forms[j].Views[k].Fields[l].DataType == "DateTime" || SysDic.Forms[j].Views[k].Fields[l].DataType == "Date" || SysDic.Forms[j].Views[k].Fields[l].DataType == "Time")
                                    {
                                        ProcessCode.Write("\r\n\t[");
                                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                        ProcessCode.Write("].[");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        ProcessCode.Write("] >= @");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        ProcessCode.Write("From\r\n");
                                        ProcessCode.Write("\tAND [");
                                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                        ProcessCode.Write("].[");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        ProcessCode.Write("] <= @");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        ProcessCode.Write("To\r\n");
                                    }
                                    else
                                    {
                                        // Equality form, written as [entity].[field] = @field.
                                        ProcessCode.Write("\r\n\t[");
                                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                        ProcessCode.Write("].[");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                        ProcessCode.Write("] = @");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[l].Name);
                                    }
                                    ProcessCode.Write("\r\n\r\n");
                                    ProcessCode.Write("Return\r\n");
                                    ProcessCode.Write("GO\r\n");
                                    ProcessCode.Write("----------------------------------------------------------------------------------------------------------------\r\n");
                                    #endregion
                                }
                            }
                        }
                    }
                    #endregion

                    #region ID As Main Field
                    ProcessCode.Write("\r\n\r\n");
                    // Lookup procedure per entity: Select<MainField>From<entity> returns ID and
                    // the main field, or SelectIDFrom<entity> returns only ID when there is no
                    // main field. The MainField null test is repeated for the drop, the CREATE and
                    // the select, so all three use the same name.
                    if (SysDic.BizEntities[i].MainField != null)
                    {
                        ProcessCode.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Select");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].MainField.Name);
                        ProcessCode.Write("From");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                        ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                        ProcessCode.Write("drop procedure [dbo].[Select");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].MainField.Name);
                        ProcessCode.Write("From");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                        ProcessCode.Write("]\r\n");
                    }
                    else
                    {
                        // No main field: the guard targets SelectIDFrom<entity>.
                        ProcessCode.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[SelectIDFrom");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                        ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                        ProcessCode.Write("drop procedure [dbo].[SelectIDFrom");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                        ProcessCode.Write("]\r\n");
                    }
                    // The GO is shared by both branches of the guard above.
                    ProcessCode.Write("\r\nGO\r\n");
                    if (SysDic.BizEntities[i].MainField != null)
                    {
                        ProcessCode.Write("\r\nCREATE PROCEDURE dbo.Select");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].MainField.Name);
                        ProcessCode.Write("From");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                    }
                    else
                    {
                        // The name matches the guard in the else branch above.
                        ProcessCode.Write("\r\nCREATE PROCEDURE dbo.SelectIDFrom");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                    }
                    ProcessCode.Write("\r\nAs\r\n");
                    // The select list follows the same MainField test as the name.
                    if (SysDic.BizEntities[i].MainField != null)
                    {
                        ProcessCode.Write("Select [ID],[");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].MainField.Name);
                        ProcessCode.Write("]");
                    }
                    else
                        ProcessCode.Write("Select [ID]");
                    // No Where clause: the lookup returns every row of the entity.
                    ProcessCode.Write("\r\n\tFrom [");
                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                    ProcessCode.Write("]\r\n");
                    ProcessCode.Write("Return\r\n");
                    ProcessCode.Write("GO\r\n");
                    ProcessCode.Write("\r\n");
                    ProcessCode.Write("--------------------------------------------------------------------------------------------------------------\r\n");
                    ProcessCode.Write("\r\n");
                    ProcessCode.Write("\r\n");
                    ProcessCode.Write("\r\n");
                    ProcessCode.Write("\r\n");
                    #endregion

                    #region  Details

                    // detailflag marks whether any view on any form is a Detail view bound to this
                    // entity. It decides whether the entity gets a by-master procedure or a
                    // single-row procedure.
                    int detailflag = 0;
                    for (int j = 0; j < SysDic.Forms.Count; j++)
                    {
                        for (int k = 0; k < SysDic.Forms[j].Views.Count; k++)
                        {
                            if (SysDic.Forms[j].Views[k].Type == "Detail" && SysDic.Forms[j].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
                            {
                                detailflag = 1;
                                // break leaves only the view loop; the form loop keeps running,
                                // but the flag is never reset, so the outcome is the same.
                                break;
                            }
                        }
                    }

                    ProcessCode.Write("\r\n\r\n");
                    // Entities used as details get View<entity>Detail, which returns all rows
                    // whose first MasterDetail field equals @ID, the master key.
                    if (detailflag == 1)
                    {
                        ProcessCode.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[View");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                        ProcessCode.Write("Detail]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                        ProcessCode.Write("drop procedure [dbo].[View");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                        ProcessCode.Write("Detail]\r\n");
                        ProcessCode.Write("GO\r\n");
                        ProcessCode.Write("\r\n");

                        ProcessCode.Write("CREATE PROCEDURE dbo.View");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                        ProcessCode.Write("Detail\r\n");
                        // Here @ID is the master's key, not this entity's key.
                        ProcessCode.Write("\t@ID bigint\r\n");
                        ProcessCode.Write("As\r\n");
                        ProcessCode.Write("Select *\r\n");
                        ProcessCode.Write("From [");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                        ProcessCode.Write("]\r\n");
                        // Only the first MasterDetail field is used: break stops after one Where
                        // clause is written.
                        for (int j = 0; j < SysDic.BizEntities[i].Fields.Count; j++)
                        {
                            if (SysDic.BizEntities[i].Fields[j].IsRelational && SysDic.BizEntities[i].Fields[j].RelationType == "MasterDetail")
                            {
                                ProcessCode.Write("\r\nWhere [");
                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                ProcessCode.Write("].[");
                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                                ProcessCode.Write("] = @ID\r\n");
                                break;
                            }
                        }
                        ProcessCode.Write("\r\nReturn\r\n");
                        ProcessCode.Write("GO\r\n");
                    }
                    else
                    {
                        // Other entities get View<entity>, which returns the one row whose [ID]
                        // equals @ID.
                        ProcessCode.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[View");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                        ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                        ProcessCode.Write("drop procedure [dbo].[View");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                        ProcessCode.Write("]\r\n");
                        ProcessCode.Write("GO\r\n");
                        ProcessCode.Write("\r\n");
                        ProcessCode.Write("CREATE PROCEDURE dbo.View");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                        ProcessCode.Write("\r\n\t@ID bigint\r\n");
                        ProcessCode.Write("As\r\n");
                        ProcessCode.Write("Select * From [");
                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                        ProcessCode.Write("]\r\n");

                        // Filters on the entity's own key.
                        ProcessCode.Write("Where [ID] = @ID\r\n");
                        ProcessCode.Write("Return\r\n");
                        ProcessCode.Write("GO\r\n");
                    }
                    ProcessCode.Write("\r\n--------------------------------------------------------------------------------------------------------------\r\n");
                    #endregion

                    #region Attach dropdowns

                    // Attach dropdowns: for every view bound to entity i, each Active field gets a
                    // ViewAttach procedure, and views with no entity are skipped by the null
                    // check. Two fields with the same name on different views produce the same
                    // procedure name, and the later one replaces the earlier when the script runs.
                    for (int j = 0; j < SysDic.Forms.Count; j++)
                    {
                        for (int k = 0; k < SysDic.Forms[j].Views.Count; k++)
                        {
                            if (SysDic.Forms[j].Views[k].ViewBizEntity != null && SysDic.Forms[j].Views[k].ViewBizEntity.ID == SysDic.BizEntities[i].ID)
                            {
                                // Iterates over the view's fields; only fields whose FieldState is
                                // Active produce a procedure.
                                for (int p = 0; p < SysDic.Forms[j].Views[k].Fields.Count; p++)
                                {
                                    if (SysDic.Forms[j].Views[k].Fields[p].FieldState == "Active")
                                    {
                                        // Without a RelatedView, the procedure reads entity i
                                        // itself as ViewAttach<entity>Where<field> and filters on
                                        // that field's column.
                                        if (SysDic.Forms[j].Views[k].Fields[p].RelatedView == null)
                                        {
                                            ProcessCode.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewAttach");
                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                            ProcessCode.Write("Where");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].Name);
                                            ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                                            ProcessCode.Write("drop procedure [dbo].[ViewAttach");
                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                            ProcessCode.Write("Where");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].Name);
                                            ProcessCode.Write("]\r\n");
                                            ProcessCode.Write("GO\r\n");
                                            ProcessCode.Write("\r\n");

                                            // The procedure name joins the entity name and the
                                            // field name with Where.
                                            ProcessCode.Write("CREATE PROCEDURE dbo.ViewAttach");
                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                            ProcessCode.Write("Where");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].Name);
                                            // One parameter named after the field: bigint for
                                            // relational fields, GetFieldType otherwise.
                                            if (SysDic.Forms[j].Views[k].Fields[p].IsRelational)
                                            {
                                                ProcessCode.Write("\r\n\t@");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].Name);
                                                ProcessCode.Write(" bigint\r\n");
                                            }
                                            else
                                            {
                                                ProcessCode.Write("\r\n\t@");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].Name);
                                                ProcessCode.Write(" ");
                                                ProcessCode.EvaluateWrite(GetFieldType(SysDic.Forms[j].Views[k].Fields[p].DataType, SysDic.Forms[j].Views[k].Fields[p].Size));
                                            }
                                            ProcessCode.Write("\r\nAs\r\n");

                                            ProcessCode.Write("Select\r\n");
                                            // The select list covers every field of the entity,
                                            // not only the view's. Relational fields show the
                                            // related MainField or ID through the alias <related
                                            // entity><g>, and others appear as [entity].[field].
                                            // Every branch writes a column, so skipping the comma
                                            // at g == 0 leaves exactly one separator between
                                            // columns.
                                            for (int g = 0; g < SysDic.BizEntities[i].Fields.Count; g++)
                                            {
                                                if (SysDic.BizEntities[i].Fields[g].IsRelational)
                                                {
                                                    // A null MainField shows the related ID instead,
                                                    // under the field's name.
                                                    if (SysDic.BizEntities[i].Fields[g].RelatedBizEntity.MainField != null)
                                                    {
                                                        if (g != 0) ProcessCode.Write(" , ");
                                                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[g].RelatedBizEntity.Name);
                                                        ProcessCode.EvaluateWrite(g);
                                                        ProcessCode.Write(".[");
                                                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[g].RelatedBizEntity.MainField.Name);
                                                        ProcessCode.Write("] As [");
                                                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[g].Name);
                                                        ProcessCode.Write("]\r\n");
                                                    }
                                                    else
                                                    {
                                                        if (g != 0) ProcessCode.Write(" , ");
                                                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[g].RelatedBizEntity.Name);
                                                        ProcessCode.EvaluateWrite(g);
                                                        ProcessCode.Write(".[ID] As [");
                                                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[g].Name);
                                                        ProcessCode.Write("]\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    // Non-relational fields are qualified by entity i's
                                                    // table name.
                                                    if (g != 0) ProcessCode.Write(" , ");
                                                    ProcessCode.Write("[");
                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                                    ProcessCode.Write("].[");
                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[g].Name);
                                                    ProcessCode.Write("]\r\n");
                                                }
                                            }
                                            ProcessCode.Write("\r\n From [");
                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                            ProcessCode.Write("]\r\n");

                                            // One Inner join per relational field of the entity,
                                            // with the alias matching the select list through the
                                            // same index g.
                                            for (int g = 0; g < SysDic.BizEntities[i].Fields.Count; g++)
                                            {
                                                if (SysDic.BizEntities[i].Fields[g].IsRelational)
                                                {
                                                    ProcessCode.Write("\r\n Inner join [");
                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[g].RelatedBizEntity.Name);
                                                    ProcessCode.Write("] ");
                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[g].RelatedBizEntity.Name);
                                                    ProcessCode.EvaluateWrite(g);
                                                    ProcessCode.Write(" on ");
                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[g].RelatedBizEntity.Name);
                                                    ProcessCode.EvaluateWrite(g);
                                                    ProcessCode.Write(".[ID] = [");
                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                                    ProcessCode.Write("].[");
                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[g].Name);
                                                    ProcessCode.Write("]\r\n");
                                                }
                                            }
                                            // Filter: [entity].[field] = @field, the field this
                                            // procedure was made for.
                                            ProcessCode.Write("\r\nWhere\r\n");
                                            ProcessCode.Write("[");
                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                            ProcessCode.Write("].[");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].Name);
                                            ProcessCode.Write("] = @");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].Name);
                                            ProcessCode.Write("\r\nReturn\r\n");
                                            ProcessCode.Write("GO\r\n");

                                        }
                                        else
                                        {
                                            // With a RelatedView, the procedure reads the related
                                            // view's entity instead, as ViewAttach<related
                                            // entity>Where<field>, and returns that entity's row
                                            // whose [ID] equals the field's value. For a field
                                            // CityID with a RelatedView on City,
                                            // ViewAttachCityWhereCityID selects from [City] Where
                                            // [City].[ID] = @CityID.
                                            ProcessCode.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[ViewAttach");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Name);
                                            ProcessCode.Write("Where");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].Name);
                                            ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                                            ProcessCode.Write("drop procedure [dbo].[ViewAttach");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Name);
                                            ProcessCode.Write("Where");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].Name);
                                            ProcessCode.Write("]\r\n");
                                            ProcessCode.Write("GO\r\n");
                                            ProcessCode.Write("\r\n");

                                            ProcessCode.Write("CREATE PROCEDURE dbo.ViewAttach");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Name);
                                            ProcessCode.Write("Where");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].Name);
                                            // The parameter type follows the field on the current
                                            // view, not the related entity.
                                            if (SysDic.Forms[j].Views[k].Fields[p].IsRelational)
                                            {
                                                ProcessCode.Write("\r\n\t@");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].Name);
                                                ProcessCode.Write(" bigint\r\n");
                                            }
                                            else
                                            {
                                                ProcessCode.Write("\r\n\t@");
                                                ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].Name);
                                                ProcessCode.Write(" ");
                                                ProcessCode.EvaluateWrite(GetFieldType(SysDic.Forms[j].Views[k].Fields[p].DataType, SysDic.Forms[j].Views[k].Fields[p].Size));
                                            }
                                            ProcessCode.Write("\r\nAs\r\n");

                                            ProcessCode.Write("Select\r\n");
                                            // The columns come from all fields of the related
                                            // view's entity, using the same MainField, alias and
                                            // comma rules as the branch above.
                                            for (int g = 0; g < SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Fields.Count; g++)
                                            {
                                                if (SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Fields[g].IsRelational)
                                                {
                                                    if (SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Fields[g].RelatedBizEntity.MainField != null)
                                                    {
                                                        if (g != 0) ProcessCode.Write(" , ");
                                                        ProcessCode.Write(" ");
                                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Fields[g].RelatedBizEntity.Name);
                                                        ProcessCode.EvaluateWrite(g);
                                                        ProcessCode.Write(".[");
                                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Fields[g].RelatedBizEntity.MainField.Name);
                                                        ProcessCode.Write("] As [");
                                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Fields[g].Name);
                                                        ProcessCode.Write("]\r\n");
                                                    }
                                                    else
                                                    {
                                                        if (g != 0) ProcessCode.Write(" , ");
                                                        ProcessCode.Write(" ");
                                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Fields[g].RelatedBizEntity.Name);
                                                        ProcessCode.EvaluateWrite(g);
                                                        ProcessCode.Write(".[ID] As [");
                                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Fields[g].Name);
                                                        ProcessCode.Write("]\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    // Plain columns are qualified by the related
                                                    // entity's table.
                                                    if (g != 0) ProcessCode.Write(" , ");
                                                    ProcessCode.Write(" [");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Name);
                                                    ProcessCode.Write("].[");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Fields[g].Name);
                                                    ProcessCode.Write("]\r\n");
                                                }
                                            }
                                            ProcessCode.Write("\r\nFrom [");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Name);
                                            ProcessCode.Write("]\r\n");

                                            // Joins use the related entity's relational fields,
                                            // with aliases built from index g.
                                            for (int g = 0; g < SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Fields.Count; g++)
                                            {
                                                if (SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Fields[g].IsRelational)
                                                {
                                                    ProcessCode.Write("\r\n inner join\t\t[");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Fields[g].RelatedBizEntity.Name);
                                                    ProcessCode.Write("] ");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Fields[g].RelatedBizEntity.Name);
                                                    ProcessCode.EvaluateWrite(g);
                                                    ProcessCode.Write(" on ");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Fields[g].RelatedBizEntity.Name);
                                                    ProcessCode.EvaluateWrite(g);
                                                    ProcessCode.Write(".[ID] = [");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Name);
                                                    ProcessCode.Write("].[");
                                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Fields[g].Name);
                                                    ProcessCode.Write("]\r\n");
                                                }
                                            }
                                            ProcessCode.Write("\r\nWhere\r\n");
                                            ProcessCode.Write("[");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].RelatedView.ViewBizEntity.Name);
                                            // The related entity is filtered by its key, which is
                                            // compared with the field's value.
                                            ProcessCode.Write("].[ID] = @");
                                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[k].Fields[p].Name);
                                            ProcessCode.Write("\r\nReturn\r\n");
                                            ProcessCode.Write("GO\r\n");
                                        }
                                    }

                                }
                            }
                        }
                    }
                    // Separator after the dropdown procedures of this entity.
                    ProcessCode.Write("\r\n----------------------------------------------------------------------------------------------------------------------\r\n");
                    #endregion

                    #region Get from a various bizentity

                    // Get<field>From<entity>: for each relational field that is not a MasterDetail
                    // link, returns every row of the entity whose foreign key equals the bigint
                    // parameter. MasterDetail fields are covered by View<entity>Detail instead.
                    for (int j = 0; j < SysDic.BizEntities[i].Fields.Count; j++)
                    {
                        if (SysDic.BizEntities[i].Fields[j].IsRelational && SysDic.BizEntities[i].Fields[j].RelationType != "MasterDetail")
                        {
                            ProcessCode.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Get");
                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                            ProcessCode.Write("From");
                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                            ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                            ProcessCode.Write("drop procedure [dbo].[Get");
                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                            ProcessCode.Write("From");
                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                            ProcessCode.Write("]\r\n");
                            ProcessCode.Write("GO\r\n");
                            ProcessCode.Write("\r\n");

                            // The name puts the field before the entity name, for example
                            // GetCityIDFromCustomer.
                            ProcessCode.Write("CREATE PROCEDURE dbo.Get");
                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                            ProcessCode.Write("From");
                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                            ProcessCode.Write("\r\n\r\n");

                            ProcessCode.Write("\t@");
                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                            ProcessCode.Write(" bigint\r\n");
                            ProcessCode.Write("As\r\n");
                            // Select * returns all columns of the entity, without joins.
                            ProcessCode.Write("Select * From [");
                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                            ProcessCode.Write("] Where [");
                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                            ProcessCode.Write("] = @");
                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                            ProcessCode.Write("\r\nReturn\r\n");
                            ProcessCode.Write("GO\r\n");

                        }
                    }

                    #endregion
                    ProcessCode.Write("\r\n------------------------------------------------------------------------------------------------------------------------\r\n");

                    #region To get the Tree
                    ProcessCode.Write("\r\n");
                    for (int j = 0; j < SysDic.BizEntities[i].Fields.Count; j++)
                    {
                        // A relational field whose related entity is this entity makes the table
                        // self-referencing, and GetTree<entity> returns the direct children of
                        // @ParentID. With two such fields the same name is emitted twice, and the
                        // second definition replaces the first when the script runs.
                        if (SysDic.BizEntities[i].Fields[j].IsRelational && SysDic.BizEntities[i].Fields[j].RelatedBizEntity.ID == SysDic.BizEntities[i].ID)
                        {
                            ProcessCode.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetTree");
                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                            ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                            ProcessCode.Write("drop procedure [dbo].[GetTree");
                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                            ProcessCode.Write("]\r\n");
                            ProcessCode.Write("GO\r\n");
                            ProcessCode.Write("\r\n");

                            ProcessCode.Write("CREATE PROCEDURE dbo.GetTree");
                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                            // @ParentID is compared with the self-referencing column.
                            ProcessCode.Write("\r\n\t\t@ParentID bigint\r\n");
                            ProcessCode.Write("As\r\n");
                            ProcessCode.Write("\r\n");
                            // Only one level is returned; deeper levels need a further call per
                            // child.
                            ProcessCode.Write("Select * From [");
                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                            ProcessCode.Write("] Where [");
                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[j].Name);
                            ProcessCode.Write("] = @ParentID\r\n");
                            ProcessCode.Write("\r\n");
                            ProcessCode.Write("Return\r\n");
                            ProcessCode.Write("GO\r\n");
                        }
                    }
                    #endregion

                    ProcessCode.Write("\r\n-------------------------------------------------------------------------------------------------\r\n");

                    #region Creating the ReportPrint procedure
                    // ReportPrint procedures are emitted per form according to GetFormType. This
                    // loop does not filter on entity i, so the same procedures are written once
                    // for each entity in the outer loop, and each copy drops the previous one.
                    for (int j = 0; j < SysDic.Forms.Count; j++)
                    {
                        // Data forms: the report reads Views[0] only and returns one row of its
                        // entity by @ID. Relational fields are shown through their main field or
                        // ID, and dates and times are converted as in the search procedures.
                        if (GetFormType(SysDic.Forms[j]) == "Data")
                        {
                            ProcessCode.Write("\r\n");
                            ProcessCode.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[");
                            // The procedure is named <first view name>_ReportPrint.
                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Name);
                            ProcessCode.Write("_ReportPrint]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                            ProcessCode.Write("drop procedure [dbo].[");
                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Name);
                            ProcessCode.Write("_ReportPrint]\r\n");
                            ProcessCode.Write("GO\r\n");
                            ProcessCode.Write("\r\n");
                            ProcessCode.Write("CREATE PROCEDURE dbo.");
                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Name);
                            ProcessCode.Write("_ReportPrint\r\n");
                            ProcessCode.Write("\t\t@ID bigint\r\n");
                            ProcessCode.Write("As\r\n");
                            ProcessCode.Write("\t\tSelect\r\n");
                            for (int h = 0; h < SysDic.Forms[j].Views[0].Fields.Count; h++)
                            {
                                // Every branch writes a column, so the comma before every index
                                // except 0 separates them correctly.
                                if (SysDic.Forms[j].Views[0].Fields[h].IsRelational)
                                {
                                    if (SysDic.Forms[j].Views[0].Fields[h].RelatedBizEntity.MainField != null)
                                    {
                                        if (h != 0) ProcessCode.Write(",");
                                        ProcessCode.Write(" ");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].RelatedBizEntity.Name);
                                        ProcessCode.EvaluateWrite(h);
                                        ProcessCode.Write(".[");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].RelatedBizEntity.MainField.Name);
                                        ProcessCode.Write("] As [");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].Name);
                                        ProcessCode.Write("]\r\n");
                                    }
                                    else
                                    {
                                        if (h != 0) ProcessCode.Write(",");
                                        ProcessCode.Write(" ");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].RelatedBizEntity.Name);
                                        ProcessCode.EvaluateWrite(h);
                                        ProcessCode.Write(".[ID] As [");
                                        ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].Name);
                                        ProcessCode.Write("]\r\n");
                                    }
                                }
                                else if (SysDic.Forms[j].Views[0].Fields[h].DataType == "Date")
                                {
                                    // The report uses lowercase convert, with the same styles 103
                                    // and 108 as the search procedures.
                                    if (h != 0) ProcessCode.Write(",");
                                    ProcessCode.Write(" convert(char,[");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].FieldBizEntity.Name);
                                    ProcessCode.Write("].[");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].Name);
                                    ProcessCode.Write("],103) As [");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].Name);
                                    ProcessCode.Write("]\r\n");
                                }
                                else if (SysDic.Forms[j].Views[0].Fields[h].DataType == "Time")
                                {
                                    if (h != 0) ProcessCode.Write(",");
                                    ProcessCode.Write(" convert(char,[");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].FieldBizEntity.Name);
                                    ProcessCode.Write("].[");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].Name);
                                    ProcessCode.Write("],108) As [");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].Name);
                                    ProcessCode.Write("]\r\n");
                                }
                                else
                                {
                                    // Plain fields get an explicit alias equal to their name.
                                    if (h != 0) ProcessCode.Write(",");
                                    ProcessCode.Write(" [");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].FieldBizEntity.Name);
                                    ProcessCode.Write("].[");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].Name);
                                    ProcessCode.Write("] As [");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].Name);
                                    ProcessCode.Write("]\r\n");
                                }
                            }
                            ProcessCode.Write("\r\n\r\n");
                            // The From uses Views[0]'s entity, and the joins below use its
                            // relational fields with h-suffixed aliases.
                            ProcessCode.Write("\t\tFrom [");
                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].ViewBizEntity.Name);
                            ProcessCode.Write("]\r\n");
                            for (int h = 0; h < SysDic.Forms[j].Views[0].Fields.Count; h++)
                            {
                                if (SysDic.Forms[j].Views[0].Fields[h].IsRelational)
                                {
                                    // Same alias scheme as the select list above: related entity
                                    // name plus field index.
                                    ProcessCode.Write("\r\n\t\t\tinner join [");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].RelatedBizEntity.Name);
                                    ProcessCode.Write("] ");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].RelatedBizEntity.Name);
                                    ProcessCode.EvaluateWrite(h);
                                    ProcessCode.Write(" on [");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].ViewBizEntity.Name);
                                    ProcessCode.Write("].[");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].Name);
                                    ProcessCode.Write("] = ");
                                    ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].Fields[h].RelatedBizEntity.Name);
                                    ProcessCode.EvaluateWrite(h);
                                    ProcessCode.Write(".[ID]\r\n");
                                }
                            }
                            // The result is limited to the row whose ID is @ID.
                            ProcessCode.Write("\r\n\t\tWhere [");
                            ProcessCode.EvaluateWrite(SysDic.Forms[j].Views[0].ViewBizEntity.Name);
                            ProcessCode.Write("].[ID] = @ID\r\n");
                            ProcessCode.Write("Return\r\n");
                            ProcessCode.Write("GO\r\n");
                        }
                        else if (GetFormType(SysDic.Forms[j]) == "MasterDetail")
                        {
                            // MasterDetail forms: one procedure returns two result sets, first the
                            // master row and then its detail rows.
                            ProcessCode.Write("\r\n");
                            View v = null;
                            View v1 = null;
                            // v is the master view and v1 the detail view, taken from Views[0] and
                            // Views[1] in either order. When Views[0] is not typed Master,
                            // Views[1] is taken as the master without checking its type.
                            if (SysDic.Forms[j].Views[0].Type == "Master")
                            {
                                v = SysDic.Forms[j].Views[0];
                                v1 = SysDic.Forms[j].Views[1];
                            }
                            else
                            {
                                v = SysDic.Forms[j].Views[1];
                                v1 = SysDic.Forms[j].Views[0];
                            }
                            ProcessCode.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[");
                            ProcessCode.EvaluateWrite(v.Name);
                            ProcessCode.Write("_ReportPrint]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                            ProcessCode.Write("drop procedure [dbo].[");
                            ProcessCode.EvaluateWrite(v.Name);
                            ProcessCode.Write("_ReportPrint]\r\n");
                            ProcessCode.Write("GO\r\n");
                            ProcessCode.Write("\r\n");
                            ProcessCode.Write("CREATE PROCEDURE dbo.");
                            ProcessCode.EvaluateWrite(v.Name);
                            ProcessCode.Write("_ReportPrint\r\n");
                            ProcessCode.Write("\t\t@ID bigint\r\n");
                            ProcessCode.Write("As\r\n");
                            // First result set: the master ID plus the master view's columns,
                            // joined and filtered on [master].[ID] = @ID.
                            ProcessCode.Write("\t\tSelect [");
                            ProcessCode.EvaluateWrite(v.ViewBizEntity.Name);
                            ProcessCode.Write("].[ID]\r\n");
                            // Same relational, Date, Time and plain rules as the Data report, but
                            // every column, including the first, starts with a comma after the ID.
                            for (int h = 0; h < v.Fields.Count; h++)
                            {
                                if (v.Fields[h].IsRelational)
                                {
                                    if (v.Fields[h].RelatedBizEntity.MainField != null)
                                    {
                                        ProcessCode.Write("\r\n,");
                                        ProcessCode.EvaluateWrite(v.Fields[h].RelatedBizEntity.Name);
                                        ProcessCode.EvaluateWrite(h);
                                        ProcessCode.Write(".[");
                                        ProcessCode.EvaluateWrite(v.Fields[h].RelatedBizEntity.MainField.Name);
                                        ProcessCode.Write("] As [");
                                        ProcessCode.EvaluateWrite(v.Fields[h].Name);
                                        ProcessCode.Write("]\r\n");
                                    }
                                    else
                                    {
                                        ProcessCode.Write("\r\n,");
                                        ProcessCode.EvaluateWrite(v.Fields[h].RelatedBizEntity.Name);
                                        ProcessCode.EvaluateWrite(h);
                                        ProcessCode.Write(".[ID] As [");
                                        ProcessCode.EvaluateWrite(v.Fields[h].Name);
                                        ProcessCode.Write("]\r\n");
                                    }
                                }
                                else if (v.Fields[h].DataType == "Date")
                                {
                                    // Master Date, Time and plain fields are qualified by
                                    // v.ViewBizEntity, while the detail part below uses each
                                    // field's FieldBizEntity.
                                    ProcessCode.Write("\r\n,convert(char,[");
                                    ProcessCode.EvaluateWrite(v.ViewBizEntity.Name);
                                    ProcessCode.Write("].[");
                                    ProcessCode.EvaluateWrite(v.Fields[h].Name);
                                    ProcessCode.Write("],103) As [");
                                    ProcessCode.EvaluateWrite(v.Fields[h].Name);
                                    ProcessCode.Write("]\r\n");
                                }
                                else if (v.Fields[h].DataType == "Time")
                                {
                                    ProcessCode.Write("\r\n,convert(char,[");
                                    ProcessCode.EvaluateWrite(v.ViewBizEntity.Name);
                                    ProcessCode.Write("].[");
                                    ProcessCode.EvaluateWrite(v.Fields[h].Name);
                                    ProcessCode.Write("],108) As [");
                                    ProcessCode.EvaluateWrite(v.Fields[h].Name);
                                    ProcessCode.Write("]\r\n");
                                }
                                else
                                {
                                    ProcessCode.Write("\r\n,[");
                                    ProcessCode.EvaluateWrite(v.ViewBizEntity.Name);
                                    ProcessCode.Write("].[");
                                    ProcessCode.EvaluateWrite(v.Fields[h].Name);
                                    ProcessCode.Write("] As [");
                                    ProcessCode.EvaluateWrite(v.Fields[h].Name);
                                    ProcessCode.Write("]\r\n");
                                }
                            }
                            // From names the master table without brackets, unlike the other From
                            // clauses.
                            ProcessCode.Write("\r\n\t\tFrom ");
                            ProcessCode.EvaluateWrite(v.ViewBizEntity.Name);
                            // Joins for the master's relational fields, with the same h-suffixed
                            // aliases.
                            for (int h = 0; h < v.Fields.Count; h++)
                            {
                                if (v.Fields[h].IsRelational)
                                {
                                    ProcessCode.Write("\r\n\t\t\tinner join [");
                                    ProcessCode.EvaluateWrite(v.Fields[h].RelatedBizEntity.Name);
                                    ProcessCode.Write("] ");
                                    ProcessCode.EvaluateWrite(v.Fields[h].RelatedBizEntity.Name);
                                    ProcessCode.EvaluateWrite(h);
                                    ProcessCode.Write(" on [");
                                    ProcessCode.EvaluateWrite(v.ViewBizEntity.Name);
                                    ProcessCode.Write("].[");
                                    ProcessCode.EvaluateWrite(v.Fields[h].Name);
                                    ProcessCode.Write("] = ");
                                    ProcessCode.EvaluateWrite(v.Fields[h].RelatedBizEntity.Name);
                                    ProcessCode.EvaluateWrite(h);
                                    ProcessCode.Write(".[ID]\r\n");
                                }
                            }
                            // This ends the first select; the second select follows in the same
                            // procedure.
                            ProcessCode.Write("\r\n\t\tWhere [");
                            ProcessCode.EvaluateWrite(v.ViewBizEntity.Name);
                            ProcessCode.Write("].[ID] = @ID\r\n");
                            ProcessCode.Write("\r\n");

                            // s receives the name of the detail entity's MasterDetail field that
                            // points at the master entity, compared by ID. If several fields
                            // match, the last one wins because the loop does not break.
                            string s = "";
                            for (int h = 0; h < v1.ViewBizEntity.Fields.Count; h++)
                            {
                                if (v1.ViewBizEntity.Fields[h].IsRelational && v1.ViewBizEntity.Fields[h].RelationType == "MasterDetail" && v1.ViewBizEntity.Fields[h].RelatedBizEntity.ID == v.ViewBizEntity.ID)
                                {
                                    ProcessCode.Write("\r\n\t");
                                    s = v1.ViewBizEntity.Fields[h].Name;
                                }
                            }
                            // The second result set starts with that foreign key column, then the
                            // detail view's columns under the same conversion and alias rules.
                            ProcessCode.Write("\r\n\t\tSelect [");
                            ProcessCode.EvaluateWrite(v1.ViewBizEntity.Name);
                            ProcessCode.Write("].[");
                            ProcessCode.EvaluateWrite(s);
                            ProcessCode.Write("]\r\n");
                            for (int h = 0; h < v1.Fields.Count; h++)
                            {
                                if (v1.Fields[h].IsRelational)
                                {
                                    if (v1.Fields[h].RelatedBizEntity.MainField != null)
                                    {
                                        ProcessCode.Write("\r\n,");
                                        ProcessCode.EvaluateWrite(v1.Fields[h].RelatedBizEntity.Name);
                                        ProcessCode.EvaluateWrite(h);
                                        ProcessCode.Write(".[");
                                        ProcessCode.EvaluateWrite(v1.Fields[h].RelatedBizEntity.MainField.Name);
                                        ProcessCode.Write("] As [");
                                        ProcessCode.EvaluateWrite(v1.Fields[h].Name);
                                        ProcessCode.Write("]\r\n");
                                    }
                                    else
                                    {
                                        ProcessCode.Write("\r\n,");
                                        ProcessCode.EvaluateWrite(v1.Fields[h].RelatedBizEntity.Name);
                                        ProcessCode.EvaluateWrite(h);
                                        ProcessCode.Write(".[ID] As [");
                                        ProcessCode.EvaluateWrite(v1.Fields[h].Name);
                                        ProcessCode.Write("]\r\n");
                                    }
                                }
                                else if (v1.Fields[h].DataType == "Date")
                                {
                                    ProcessCode.Write("\r\n,convert(char,[");
                                    ProcessCode.EvaluateWrite(v1.Fields[h].FieldBizEntity.Name);
                                    ProcessCode.Write("].[");
                                    ProcessCode.EvaluateWrite(v1.Fields[h].Name);
                                    ProcessCode.Write("],103) As [");
                                    ProcessCode.EvaluateWrite(v1.Fields[h].Name);
                                    ProcessCode.Write("]\r\n");
                                }
                                else if (v1.Fields[h].DataType == "Time")
                                {
                                    ProcessCode.Write("\r\n,convert(char,[");
                                    ProcessCode.EvaluateWrite(v1.Fields[h].FieldBizEntity.Name);
                                    ProcessCode.Write("].[");
                                    ProcessCode.EvaluateWrite(v1.Fields[h].Name);
                                    ProcessCode.Write("],108) As [");
                                    ProcessCode.EvaluateWrite(v1.Fields[h].Name);
                                    ProcessCode.Write("]\r\n");
                                }
                                else
                                {
                                    ProcessCode.Write("\r\n,[");
                                    ProcessCode.EvaluateWrite(v1.Fields[h].FieldBizEntity.Name);
                                    ProcessCode.Write("].[");
                                    ProcessCode.EvaluateWrite(v1.Fields[h].Name);
                                    ProcessCode.Write("] As [");
                                    ProcessCode.EvaluateWrite(v1.Fields[h].Name);
                                    ProcessCode.Write("]\r\n");
                                }
                            }
                            ProcessCode.Write("\r\n\t   From [");
                            ProcessCode.EvaluateWrite(v1.ViewBizEntity.Name);
                            ProcessCode.Write("]\r\n");
                            // Joins for the detail's relational fields. The aliases restart from
                            // index 0, which is allowed because this is a separate select.
                            for (int h = 0; h < v1.Fields.Count; h++)
                            {
                                if (v1.Fields[h].IsRelational)
                                {
                                    ProcessCode.Write("\r\n\t\t  inner join [");
                                    ProcessCode.EvaluateWrite(v1.Fields[h].RelatedBizEntity.Name);
                                    ProcessCode.Write("] ");
                                    ProcessCode.EvaluateWrite(v1.Fields[h].RelatedBizEntity.Name);
                                    ProcessCode.EvaluateWrite(h);
                                    ProcessCode.Write(" on [");
                                    ProcessCode.EvaluateWrite(v1.ViewBizEntity.Name);
                                    ProcessCode.Write("].[");
                                    ProcessCode.EvaluateWrite(v1.Fields[h].Name);
                                    ProcessCode.Write("] = ");
                                    ProcessCode.EvaluateWrite(v1.Fields[h].RelatedBizEntity.Name);
                                    ProcessCode.EvaluateWrite(h);
                                    ProcessCode.Write(".[ID]\r\n");
                                }
                            }
                            // Detail rows are filtered on [detail].[s] = @ID, so they belong to
                            // the master row returned above.
                            ProcessCode.Write("\r\n\t   Where [");
                            ProcessCode.EvaluateWrite(v1.ViewBizEntity.Name);
                            ProcessCode.Write("].[");
                            ProcessCode.EvaluateWrite(s);
                            ProcessCode.Write("] = @ID\r\n");
                            ProcessCode.Write("\r\n");
                            ProcessCode.Write("Return\r\n");
                            ProcessCode.Write("GO\r\n");
                        }
                    }
                    #endregion

                    ProcessCode.Write("\r\n------------------------------------------------------------------------------------------------------------------------\r\n");
                    #region LinkHomeSideToChange

                    // LinkHomeSideToChange: for each link in which entity i is the destination,
                    // GetPopulate<link> returns values from the link's source entity under the
                    // destination's column names.
                    for (int j = 0; j < SysDic.BizEntities[i].DestinationLinks.Count; j++)
                    {
                        // The link is processed at most once: at the first mapping with Place Home
                        // the procedure is written, and break leaves the mapping loop. A link with
                        // no Home mapping emits nothing.
                        foreach (LinkMapping t in SysDic.BizEntities[i].DestinationLinks[j].LinkMappings)
                        {
                            if (t.Place == "Home")
                            {
                                // A link with no LinkPoints is keyed on the source row's ID
                                // through @ID.
                                if (SysDic.BizEntities[i].DestinationLinks[j].LinkPoints.Count == 0)
                                {

                                    ProcessCode.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetPopulate");
                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].Name);
                                    ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                                    ProcessCode.Write("drop procedure [dbo].[GetPopulate");
                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].Name);
                                    ProcessCode.Write("]\r\n");
                                    ProcessCode.Write("GO\r\n");
                                    ProcessCode.Write("\r\n");

                                    ProcessCode.Write("CREATE PROCEDURE GetPopulate");
                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].Name);
                                    ProcessCode.Write("\r\n\t@ID bigint\r\n");
                                    ProcessCode.Write("As\r\n");
                                    ProcessCode.Write("\r\n");
                                    ProcessCode.Write("Select\r\n");
                                    // For the ordinals One To One and One To Many only one row is
                                    // returned: TOP 1 together with Order By [ID] Desc picks the
                                    // matching source row with the highest ID.
                                    if (SysDic.BizEntities[i].DestinationLinks[j].Ordinal == "One To One" || SysDic.BizEntities[i].DestinationLinks[j].Ordinal == "One To Many")
                                        ProcessCode.Write(" TOP 1 ");

                                    // flags turns the comma on after the first Home mapping is
                                    // written; mappings with any other Place are skipped.
                                    int flags = 0;
                                    for (int k = 0; k < SysDic.BizEntities[i].DestinationLinks[j].LinkMappings.Count; k++)
                                    {
                                        if (SysDic.BizEntities[i].DestinationLinks[j].LinkMappings[k].Place == "Home")
                                        {
                                            if (flags != 0) ProcessCode.Write(" , ");
                                            ProcessCode.Write(" ");
                                            // Source is written without added brackets and
                                            // Destination is written inside brackets as the alias.
                                            // A mapping with Source [Price] and Destination
                                            // UnitPrice yields [Price] As [UnitPrice].
                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].LinkMappings[k].Source);
                                            ProcessCode.Write(" As [");
                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].LinkMappings[k].Destination);
                                            ProcessCode.Write("]\r\n");
                                            flags = 1;
                                        }
                                    }
                                    // Reads from the link's SourceBizEntity, not from entity i.
                                    ProcessCode.Write("\r\nFrom [");
                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].SourceBizEntity.Name);
                                    ProcessCode.Write("]\r\n");
                                    ProcessCode.Write("Where [ID] = @ID\r\n");
                                    // A non-empty SourceCondition is passed through
                                    // ProcessLinkCondition and added as AND ( ... ) after the ID
                                    // filter.
                                    if (SysDic.BizEntities[i].DestinationLinks[j].SourceCondition != "")
                                    {
                                        ProcessCode.Write("\r\nAND (");
                                        ProcessCode.EvaluateWrite(ProcessLinkCondition(SysDic.BizEntities[i].DestinationLinks[j].SourceCondition));
                                        ProcessCode.Write(")\r\n");

                                    }
                                    // The order clause is written after the optional condition, so
                                    // that it ends the select.
                                    if (SysDic.BizEntities[i].DestinationLinks[j].Ordinal == "One To One" || SysDic.BizEntities[i].DestinationLinks[j].Ordinal == "One To Many")
                                        ProcessCode.Write(" Order By [ID] Desc ");
                                    ProcessCode.Write("\r\nReturn\r\n");
                                    ProcessCode.Write("GO\r\n");
                                }
                                else
                                {
                                    // Links with LinkPoints are emitted only when Direction is
                                    // Bi-Directional; any other direction produces no GetPopulate
                                    // procedure here.
                                    if (SysDic.BizEntities[i].DestinationLinks[j].Direction == "Bi-Directional")
                                    {
                                        ProcessCode.Write("\r\n\r\n");
                                        ProcessCode.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[GetPopulate");
                                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].Name);
                                        ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                                        ProcessCode.Write("drop procedure [dbo].[GetPopulate");
                                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].Name);
                                        ProcessCode.Write("]\r\n");
                                        ProcessCode.Write("GO\r\n");
                                        ProcessCode.Write("\r\n");

                                        ProcessCode.Write("CREATE PROCEDURE GetPopulate");
                                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].Name);
                                        // One parameter per link point, named after its
                                        // SourceFieldName. Its type comes from GetFieldType on the
                                        // field of that name in SourceBizEntity.Fields. Parameters
                                        // are separated by ' , '.
                                        for (int k = 0; k < SysDic.BizEntities[i].DestinationLinks[j].LinkPoints.Count; k++)
                                        {
                                            if (k != 0) ProcessCode.Write(" , ");
                                            ProcessCode.Write(" @");
                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].LinkPoints[k].SourceFieldName);
                                            ProcessCode.Write(" ");
                                            ProcessCode.EvaluateWrite(GetFieldType(SysDic.BizEntities[i].DestinationLinks[j].SourceBizEntity.Fields[SysDic.BizEntities[i].DestinationLinks[j].LinkPoints[k].SourceFieldName].DataType, SysDic.BizEntities[i].DestinationLinks[j].SourceBizEntity.Fields[SysDic.BizEntities[i].DestinationLinks[j].LinkPoints[k].SourceFieldName].Size));
                                        }
                                        ProcessCode.Write("\r\n\r\n");
                                        ProcessCode.Write("As\r\n");

                                        ProcessCode.Write("Select\r\n");
                                        if (SysDic.BizEntities[i].DestinationLinks[j].Ordinal == "One To One" || SysDic.BizEntities[i].DestinationLinks[j].Ordinal == "One To Many")
                                            ProcessCode.Write(" TOP 1 ");

                                        // The same Home-mapping select list as the ID-keyed
                                        // version.
                                        int flags = 0;
                                        for (int k = 0; k < SysDic.BizEntities[i].DestinationLinks[j].LinkMappings.Count; k++)
                                        {
                                            if (SysDic.BizEntities[i].DestinationLinks[j].LinkMappings[k].Place == "Home")
                                            {
                                                if (flags != 0) ProcessCode.Write(" , ");
                                                ProcessCode.Write(" ");
                                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].LinkMappings[k].Source);
                                                ProcessCode.Write(" As [");
                                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].LinkMappings[k].Destination);
                                                ProcessCode.Write("]\r\n");
                                                flags = 1;
                                            }
                                        }
                                        ProcessCode.Write("\r\nFrom [");
                                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].SourceBizEntity.Name);
                                        ProcessCode.Write("]\r\n");
                                        ProcessCode.Write("Where\r\n");
                                        // The Where clause requires every link-point column to
                                        // equal its parameter, joined with AND. For link points
                                        // CustomerCode and Branch this gives [CustomerCode] =
                                        // @CustomerCode AND [Branch] = @Branch.
                                        for (int k = 0; k < SysDic.BizEntities[i].DestinationLinks[j].LinkPoints.Count; k++)
                                        {
                                            if (k != 0) ProcessCode.Write(" AND ");
                                            ProcessCode.Write(" [");
                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].LinkPoints[k].SourceFieldName);
                                            ProcessCode.Write("]  = @");
                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].DestinationLinks[j].LinkPoints[k].SourceFieldName);
                                        }
                                        // The optional condition is appended after the link-point
                                        // tests.
                                        if (SysDic.BizEntities[i].DestinationLinks[j].SourceCondition != "")
                                        {
                                            ProcessCode.Write("\r\n AND (");
                                            ProcessCode.EvaluateWrite(ProcessLinkCondition(SysDic.BizEntities[i].DestinationLinks[j].SourceCondition));
                                            ProcessCode.Write(")\r\n");
                                        }
                                        // Same TOP 1 / Order By [ID] Desc pairing as above for
                                        // single-row ordinals.
                                        if (SysDic.BizEntities[i].DestinationLinks[j].Ordinal == "One To One" || SysDic.BizEntities[i].DestinationLinks[j].Ordinal == "One To Many")
                                            ProcessCode.Write(" Order By [ID] Desc ");
                                        ProcessCode.Write("\r\nReturn\r\n");
                                        ProcessCode.Write("GO\r\n");

                                    }
                                }
                                break;
                            }
                        }
                    }
                    ProcessCode.Write("\r\n------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
                    #endregion

                    ProcessCode.Write("\r\n");

                    #region Get Populate List for Detail
                    // Get Populate List for Detail: for each Detail view of entity i and each of
                    // its MasterDetail fields, every source link of the related master entity that
                    // has an Away mapping gets a Get<link> procedure, which reads master values
                    // through the detail row. The nested loops can reach the same link more than
                    // once, and each time they write the same drop and create.
                    for (int j = 0; j < SysDic.BizEntities[i].Views.Count; j++)
                    {
                        if (SysDic.BizEntities[i].Views[j].Type == "Detail")
                        {
                            for (int l = 0; l < SysDic.BizEntities[i].Fields.Count; l++)
                            {
                                if (SysDic.BizEntities[i].Fields[l].IsRelational && SysDic.BizEntities[i].Fields[l].RelationType == "MasterDetail")
                                {
                                    // The master entity must have at least one view of type
                                    // Master, and the link loop runs once for each such view.
                                    for (int m = 0; m < SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Views.Count; m++)
                                    {
                                        if (SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Views[m].Type == "Master")
                                        {
                                            for (int t = 0; t < SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks.Count; t++)
                                            {
                                                foreach (LinkMapping t1 in SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkMappings)
                                                {
                                                    // The first Away mapping triggers the procedure, and
                                                    // the break further down then leaves the mapping
                                                    // loop.
                                                    if (t1.Place == "Away")
                                                    {
                                                        // Without link points, @ID is the master key. The
                                                        // master is joined to the detail table on
                                                        // [master].[ID] = [detail].[FK] and filtered on
                                                        // [detail].[FK] = @ID, so the master's Away values
                                                        // are returned once for each detail row that points
                                                        // at it.
                                                        if (SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkPoints.Count == 0)
                                                        {
                                                            ProcessCode.Write("\r\n\r\n");
                                                            ProcessCode.Write("\r\n");
                                                            ProcessCode.Write("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Get");
                                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].Name);
                                                            ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                                                            ProcessCode.Write("drop procedure [dbo].[Get");
                                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].Name);
                                                            ProcessCode.Write("]\r\n");
                                                            ProcessCode.Write("GO\r\n");
                                                            ProcessCode.Write("\r\n");

                                                            ProcessCode.Write("CREATE PROCEDURE Get");
                                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].Name);
                                                            ProcessCode.Write("\r\n\t@ID bigint\r\n");
                                                            ProcessCode.Write("As\r\n");
                                                            ProcessCode.Write("\r\n");
                                                            ProcessCode.Write("Select\r\n");

                                                            int flags = 0;
                                                            // Away mappings form the select list as Source As
                                                            // [Destination], with a comma after the first one.
                                                            for (int o = 0; o < SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkMappings.Count; o++)
                                                            {
                                                                if (SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkMappings[o].Place == "Away")
                                                                {
                                                                    if (flags != 0) ProcessCode.Write(" , ");
                                                                    ProcessCode.Write(" ");
                                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkMappings[o].Source);
                                                                    ProcessCode.Write(" As [");
                                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkMappings[o].Destination);
                                                                    ProcessCode.Write("]\r\n");
                                                                    flags = 1;
                                                                }

                                                            }

                                                            // The join runs from the master table to entity i's
                                                            // table through the MasterDetail field l.
                                                            ProcessCode.Write("\r\nFrom [");
                                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Name);
                                                            ProcessCode.Write("] inner join [");
                                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                                            ProcessCode.Write("] on [");
                                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Name);
                                                            ProcessCode.Write("].[ID] = [");
                                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                                            ProcessCode.Write("].[");
                                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].Name);
                                                            ProcessCode.Write("]\r\n");
                                                            ProcessCode.Write("Where [");
                                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                                            ProcessCode.Write("].[");
                                                            ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].Name);
                                                            ProcessCode.Write("] = @ID\r\n");

                                                            // The optional SourceCondition passes through
                                                            // ProcessLinkCondition, as in the Home-side
                                                            // procedures.
                                                            if (SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].SourceCondition != "")
                                                            {
                                                                ProcessCode.Write("\r\nAND (");
                                                                ProcessCode.EvaluateWrite(ProcessLinkCondition(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].SourceCondition));
                                                                ProcessCode.Write(")\r\n");
                                                            }

                                                            ProcessCode.Write("\r\nReturn\r\n");
                                                            ProcessCode.Write("GO\r\n");
                                                        }
                                                        else
                                                        {
                                                            // With link points, only Bi-Directional links are
                                                            // emitted. The parameters are the master entity's
                                                            // fields named by each link point, looked up by name
                                                            // in RelatedBizEntity.Fields.
                                                            if (SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].Direction == "Bi-Directional")
                                                            {

                                                                ProcessCode.Write("\r\nif exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Get");
                                                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].Name);
                                                                ProcessCode.Write("]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n");
                                                                ProcessCode.Write("drop procedure [dbo].[Get");
                                                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].Name);
                                                                ProcessCode.Write("]\r\n");
                                                                ProcessCode.Write("GO\r\n");
                                                                ProcessCode.Write("\r\n");

                                                                ProcessCode.Write("CREATE PROCEDURE Get");
                                                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].Name);
                                                                for (int o = 0; o < SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkPoints.Count; o++)
                                                                {
                                                                    if (o != 0) ProcessCode.Write(",");
                                                                    ProcessCode.Write("\r\n\t\t@");
                                                                    // The parameter name is read back from the looked-up
                                                                    // field's Name, so it matches the column written in
                                                                    // the Where clause below.
                                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkPoints[o].SourceFieldName].Name);
                                                                    ProcessCode.Write(" ");
                                                                    ProcessCode.EvaluateWrite(GetFieldType(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkPoints[o].SourceFieldName].DataType, SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkPoints[o].SourceFieldName].Size));
                                                                }
                                                                ProcessCode.Write("\r\nAs\r\n");
                                                                ProcessCode.Write("\r\n");
                                                                ProcessCode.Write("Select\r\n");
                                                                int flags = 0;
                                                                for (int o = 0; o < SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkMappings.Count; o++)
                                                                {
                                                                    if (SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkMappings[o].Place == "Away")
                                                                    {
                                                                        if (flags != 0) ProcessCode.Write(" , ");
                                                                        ProcessCode.Write(" ");
                                                                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkMappings[o].Source);
                                                                        ProcessCode.Write(" As [");
                                                                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkMappings[o].Destination);
                                                                        ProcessCode.Write("]\r\n");
                                                                        flags = 1;
                                                                    }
                                                                }
                                                                ProcessCode.Write("\r\nFrom [");
                                                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Name);
                                                                ProcessCode.Write("] inner join [");
                                                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                                                ProcessCode.Write("] on [");
                                                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Name);
                                                                ProcessCode.Write("].[ID] = [");
                                                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Name);
                                                                ProcessCode.Write("].[");
                                                                ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].Name);
                                                                ProcessCode.Write("]\r\n");
                                                                ProcessCode.Write("Where\r\n");
                                                                // Each link point adds [master].[field] = @field on
                                                                // its own line, joined by AND.
                                                                for (int n = 0; n < SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkPoints.Count; n++)
                                                                {
                                                                    ProcessCode.Write("\r\n");
                                                                    if (n != 0) ProcessCode.Write(" AND ");
                                                                    ProcessCode.Write("\t[");
                                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Name);
                                                                    ProcessCode.Write("].[");
                                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkPoints[n].SourceFieldName].Name);
                                                                    ProcessCode.Write("] = @");
                                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkPoints[n].SourceFieldName].Name);
                                                                    ProcessCode.Write("\r\n");
                                                                }
                                                                ProcessCode.Write("\r\n");
                                                                // For the One To Many and One To One ordinals, the
                                                                // master row is limited to the highest master ID
                                                                // that matches all link points, through an ID in
                                                                // (Select Max(ID) ...) subquery with the same
                                                                // equality tests.
                                                                if (SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].Ordinal == "One To Many" || SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].Ordinal == "One To One")
                                                                {
                                                                    ProcessCode.Write("\r\n\tAND [");
                                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Name);
                                                                    ProcessCode.Write("].[ID] in (Select Max([");
                                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Name);
                                                                    ProcessCode.Write("].[ID]) From [");
                                                                    ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Name);
                                                                    ProcessCode.Write("] Where ");
                                                                    for (int n = 0; n < SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkPoints.Count; n++)
                                                                    {
                                                                        if (n != 0) ProcessCode.Write(" AND ");
                                                                        ProcessCode.Write("[");
                                                                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkPoints[n].SourceFieldName].Name);
                                                                        ProcessCode.Write("] = @");
                                                                        ProcessCode.EvaluateWrite(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.Fields[SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].LinkPoints[n].SourceFieldName].Name);
                                                                    }
                                                                    ProcessCode.Write(")\r\n");
                                                                }

                                                                ProcessCode.Write("\r\n\r\n");

                                                                // The optional condition goes after the link-point
                                                                // tests and the Max subquery.
                                                                if (SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].SourceCondition != "")
                                                                {
                                                                    ProcessCode.Write("\r\n AND (");
                                                                    ProcessCode.EvaluateWrite(ProcessLinkCondition(SysDic.BizEntities[i].Fields[l].RelatedBizEntity.SourceLinks[t].SourceCondition));
                                                                    ProcessCode.Write(")\r\n");
                                                                }
                                                                ProcessCode.Write("\r\n\r\n");
                                                                ProcessCode.Write("Return\r\n");
                                                                ProcessCode.Write("GO\r\n");
                                                            }
                                                        }
                                                        // Leaves the mapping loop so this link is written
                                                        // once per pass through the enclosing loops.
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
                    #endregion
                }

                // Close runs after every entity has been written; the value returned is the
                // workspace's OutputCode at that point.
                ProcessCode.Close();
                return ProcessCode.OutputCode;
            }
            catch (Exception e)
            {
                // On any exception the partial script is dropped and a three-item list is returned
                // instead: a fixed marker string, the exception message and the stack trace. The
                // marker lets a caller tell this list from generated output by its first element.
                ArrayList l_oException = new ArrayList();
                l_oException.Add("#$* Exception Occured *$#");
                l_oException.Add(e.Message);
                l_oException.Add(e.StackTrace);
                return l_oException;
            }
        }

    }
}
