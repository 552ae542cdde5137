/*
 * Reads the system's metadata from either a SQL Server or an embedded Firebird database and
 * assembles it into one SystemDic object graph. The graph holds business entities with their
 * variants, fields, instance rows and links; forms with views, view fields, commands and
 * permissions; workflow activities taken from process XML files; reports; and language and
 * database settings. The public builder runs these stages in a fixed order, because later stages
 * resolve IDs through lookup helpers that search objects created by earlier stages in the shared
 * SysDic field. Every query goes through GetFromDB, which picks the provider from the dataBase
 * string and rewrites IsNull to coalesce for Firebird. A progress form is updated throughout: one
 * bar counts items in the current stage, and a second bar steps once per stage.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using ProgressForms;
using FirebirdSql.Data.FirebirdClient;

namespace SystemDictionary
{
    /// <summary>
    /// This module willl read the Meta data (Structures) of the system from the database
    /// into a collection of classes that represent the system stucture.
    /// </summary>
    public class AccessSystemDicReader : ISystemDicReader
    {
        /// <summary>
        /// Root of the graph being built. It is replaced at the start of each
        /// SysDicHierarchyBuilder call, and every private lookup helper (GetBizEntityWhereID,
        /// GetVariantWhereID, both GetViewWhereID overloads) searches it. Those helpers therefore
        /// only work during or after a build on this instance.
        /// </summary>
        private SystemDic SysDic;
        /// <summary>
        /// Provider selector passed to GetFromDB on every query. The comparison there is exact and
        /// case-sensitive, so only "MSSQL" and "FireBird" reach a database. Any other text, such as
        /// "Firebird", makes GetFromDB return a DataSet with no tables.
        /// </summary>
        private string dataBase = "FireBird";
        /// <summary>
        /// Used only on the MSSQL branch of GetFromDB. It points at the local default instance with
        /// Windows authentication, and its 500-second connection timeout equals the command timeout
        /// set there.
        /// </summary>
        private string connectionString = @"Data Source=(local);Initial Catalog=SystemDictionary;Integrated Security=true;Connection Timeout = 500";
        /// <summary>
        /// The Firebird file path is built from the executable's own folder, for example
        /// C:\App\App.exe gives C:\App\Resources\SystemDictionary.fdb. The setting
        /// FirebirdClientLibrary (appSettings), where given, names the client library of the
        /// embedded server (libfbclient.so.2 on Linux). Connections are not pooled: under Mono the
        /// client's pool manager could spin at the program's exit.
        /// </summary>
        private string firebirdConnectionString = "ServerType=1;User=DBUSER;Password=YOUR_PASSWORD;Dialect=3;Pooling=false;Database=" + System.IO.Path.Combine(System.IO.Path.Combine(Application.StartupPath, "Resources"), "SystemDictionary.fdb")
            + (string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["FirebirdClientLibrary"]) ? "" : ";ClientLibrary=" + System.Configuration.ConfigurationManager.AppSettings["FirebirdClientLibrary"]);

        /// <summary>
        /// Constructor for AccessSystemDicReader class
        /// </summary>
        /// <param name="dataBaseType">The type of the database</param>
        public AccessSystemDicReader(string dataBaseType)
        {
            // Stores the provider name exactly as given, without checking it; the dataBase field
            // describes which values GetFromDB accepts.
            this.dataBase = dataBaseType;
        }

        /// <summary>
        /// Constructor for AccessSystemDicReader class
        /// </summary>
        public AccessSystemDicReader()
        {
            
        }

        /// <summary>
        /// Method for building the system dictionary hierarchy.
        /// </summary>
        /// <returns>A reference to a SysDic object to access the system dictionary.</returns>
        public SystemDic SysDicHierarchyBuilder()
        {
            // Delegates to the main overload with a newly constructed ProgressFrm2, so the build
            // has a form whose labels and bars it can write to even when the caller supplies none.
            return this.SysDicHierarchyBuilder(new ProgressForms.ProgressFrm2());
        }

        /// <summary>
        /// Method for building the system dictionary hierarchy.
        /// </summary>
        /// <param name="progressFrm">Progress Form.</param>
        /// <returns>A reference to a SysDic object to access the system dictionary</returns>
        public SystemDic SysDicHierarchyBuilder(ProgressFrm2 progressFrm)
        {
            // The form must expose actionLabel, objectNameLabel, progressBar1 and progressBar2.
            // progressBar2 is never given a Maximum here and is stepped 16 times over the build,
            // once per stage. The caller's form must allow that many steps from its current value,
            // because a WinForms ProgressBar throws when Value is set above Maximum.
            progressFrm.actionLabel.Text = "Building Dictionary";
            progressFrm.objectNameLabel.Text = "";
            // Refresh repaints the form at once. The build runs on the calling thread and pumps no
            // messages, so these explicit calls are what keep the labels and bars current while it
            // works.
            progressFrm.Refresh();

            // Loop counters shared by all stages below; each stage resets the ones it uses. The
            // nesting i, j, k, L follows the depth of the hierarchy being filled, for example
            // form, view, command, parameter.
            int i;
            int j;
            int k;
            int L;
            BizEntity tempBizEntity;
            BizEntity relatedBiz;
            // variant and relatedVariant are reused by the field stages and are always reassigned,
            // to a lookup result or to null, before each use, so no value carries over from a
            // previous row.
            Variant relatedVariant = null;
            Variant variant = null;

            View relatedView;
            // DS holds nearly every query result in the method and each stage overwrites it. A
            // stage that runs nested queries while still reading an outer result has to keep its
            // own reference; linksDS in the links stage does this.
            DataSet DS = new DataSet();
            // One workflow engine instance serves both the command-parameter stage and the
            // workflow-activity stage. Each Handle call points it at another process name before
            // its getters are read.
            WorkFlowEngine.Engine WFE = new WorkFlowEngine.Engine();
            SysDic = new SystemDic();
            SysDic.Forms = new SystemDictionary.FormsCollection();
            SysDic.BizEntities = new SystemDictionary.BizEntityCollection();
            // The top-level collections are created empty before any stage fills them, because the
            // lookup helpers index into them from the first stage on.
            SysDic.InvokeActivities = new InvokeActivitiesCollection();

            MenuXmlParser MX = new MenuXmlParser();

            // Menus are read from XML through MenuXmlParser, not from the database.
            SysDic.Menus = MX.ReadMenus("menu");
            // Reports starts empty, so in the reports stage the report added for row i is the one
            // found at SysDic.Reports[i].
            SysDic.Reports = new ReportsCollection();
            
            //Building initial Business Entities collection (name and ID only).
            DS = this.GetBizEntities();
            
            //Fill The Business Entities Collection (name and ID only).
            progressFrm.actionLabel.Text = "Building Entities";
            // Stage 1 loads every entity with only its ID, name, instance flag and GUID. Fields,
            // variants and links are attached in later passes because they refer to other entities
            // by ID, and GetBizEntityWhereID can only resolve IDs already in this collection.
            progressFrm.progressBar1.Maximum = DS.Tables["BizEntities"].Rows.Count;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();
            for (i = 0; i < DS.Tables["BizEntities"].Rows.Count; i++)
            {
                // The label shows the row being processed and Refresh repaints it; each stage
                // follows this label-then-step pattern for its items.
                progressFrm.objectNameLabel.Text = DS.Tables["BizEntities"].Rows[i]["Name"].ToString();
                progressFrm.Refresh();
                int HasInstances = 0;
                // The flag arrives as an integer or as a boolean depending on the provider, so
                // both "0" and "False" mean no instances. Any other text sets HasInstances to 1,
                // including the empty string that DBNull.ToString gives.
                if (DS.Tables["BizEntities"].Rows[i]["HasInstances"].ToString() == "0" || DS.Tables["BizEntities"].Rows[i]["HasInstances"].ToString() == "False")
                {
                    HasInstances = 0;
                }
                else
                {
                    HasInstances = 1;
                }
                // The (long) casts unbox the column value, so the provider must return ID as a
                // 64-bit integer; a boxed Int32 or other type throws InvalidCastException. The
                // same holds for every (long) cast on a column in this method.
                SysDic.BizEntities.Add(new BizEntity((long)DS.Tables["BizEntities"].Rows[i]["ID"], DS.Tables["BizEntities"].Rows[i]["Name"].ToString(), HasInstances, DS.Tables["BizEntities"].Rows[i]["GUID"].ToString()));
                progressFrm.progressBar1.Value += 1;
                progressFrm.Refresh();

            }

            // One step of the stage bar per finished stage; the same pattern ends every stage
            // below.
            progressFrm.progressBar2.Value += 1;
            progressFrm.Refresh();

            //Fill the variants collection for the BizEntities
            progressFrm.actionLabel.Text = "Building Varients";
            // Stage 2 builds each entity's variant tree. Variants linked to the entity by
            // BizEntityID are added directly, and FillVariantsTree then adds beneath each one the
            // variants whose ParentID is its ID. This must finish before fields are read, because
            // field rows name variants that GetVariantWhereID finds by walking these trees.
            progressFrm.progressBar1.Maximum = SysDic.BizEntities.Count;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();
            foreach (BizEntity Biz in SysDic.BizEntities)
            {
                progressFrm.objectNameLabel.Text = Biz.Name;
                progressFrm.Refresh();
                Biz.Variants = new VariantsCollection();
                DS = this.GetBizEntitiesVariants(Biz.ID);
                for (i = 0; i < DS.Tables["Variants"].Rows.Count; i++)
                {
                    Variant tempVariant = new Variant((long)DS.Tables["Variants"].Rows[i]["ID"], DS.Tables["Variants"].Rows[i]["Name"].ToString(), DS.Tables["Variants"].Rows[i]["Condition"].ToString());

                    Biz.Variants.Add(tempVariant);
                    // Recurses at once, so the whole subtree under tempVariant exists before the
                    // next row of this entity is read.
                    FillVariantsTree(tempVariant);
                }
                progressFrm.progressBar1.Value += 1;
                progressFrm.Refresh();

            }
            progressFrm.progressBar2.Value += 1;
            progressFrm.Refresh();

            //Fill the Business Entities Fields Collection
            progressFrm.actionLabel.Text = "Building Fields";
            // Stage 3 attaches fields. Related entities and variants are resolved to objects here,
            // which is why stages 1 and 2 must be complete for all entities, not only for the
            // current one.
            progressFrm.progressBar1.Maximum = SysDic.BizEntities.Count;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();
            for (i = 0; i < SysDic.BizEntities.Count; i++)
            {
                progressFrm.objectNameLabel.Text = SysDic.BizEntities[i].Name;
                progressFrm.Refresh();
                SysDic.BizEntities[i].Fields = new BizFieldsCollection();
                //Get BizEntities fields
                DS = this.GetBizFields(SysDic.BizEntities[i].ID);
                string relationType = "";
                int IsMain = 0;
                bool HasRelation = false;
                for (j = 0; j < DS.Tables["BizFields"].Rows.Count; j++)
                {
                    // GetBizFields turns a missing relation into 0, so the text "0" means the
                    // field has no related entity. In that case relationType is blank and
                    // HasRelation is false.
                    if (DS.Tables["BizFields"].Rows[j]["RelatedBizEntityID"].ToString() != "0")
                    {
                        // GetBizEntityWhereID indexes by the position that IndexOf returns, so the
                        // related entity ID must be present in SysDic.BizEntities.
                        relatedBiz = this.GetBizEntityWhereID((long)DS.Tables["BizFields"].Rows[j]["RelatedBizEntityID"]);
                        relationType = DS.Tables["BizFields"].Rows[j]["RelationType"].ToString();
                        HasRelation = true;
                    }
                    else
                    {
                        relatedBiz = null;
                        relationType = "";
                        HasRelation = false;
                    }

                    // VariantID and RelatedVariantID are also turned into 0 by the query when
                    // missing. Any non-zero ID is looked up across the variant trees of all
                    // entities, and the lookup yields null when no variant has that ID.
                    if (DS.Tables["BizFields"].Rows[j]["VariantID"].ToString() != "0")
                    {
                        variant = this.GetVariantWhereID((long)DS.Tables["BizFields"].Rows[j]["VariantID"]);
                    }
                    else
                    {
                        variant = null;
                    }

                    if (DS.Tables["BizFields"].Rows[j]["RelatedVariantID"].ToString() != "0")
                    {
                        relatedVariant = this.GetVariantWhereID((long)DS.Tables["BizFields"].Rows[j]["RelatedVariantID"]);
                    }
                    else
                    {
                        relatedVariant = null;
                    }


                    // Same integer-or-boolean handling as HasInstances: "0" or "False" gives 0,
                    // and anything else gives 1.
                    if (DS.Tables["BizFields"].Rows[j]["IsMain"].ToString() == "0" || DS.Tables["BizFields"].Rows[j]["IsMain"].ToString() == "False")
                    {
                        IsMain = 0;
                    }
                    else
                    {
                        IsMain = 1;
                    }
                    // Fields are added in query order, which sorts by field ID. The instances
                    // stage builds its columns in this same order.
                    SysDic.BizEntities[i].Fields.Add(new BizField((long)DS.Tables["BizFields"].Rows[j]["ID"], DS.Tables["BizFields"].Rows[j]["Name"].ToString(), DS.Tables["BizFields"].Rows[j]["DataType"].ToString(), (long)DS.Tables["BizFields"].Rows[j]["FieldSize"], HasRelation, relationType, IsMain, SysDic.BizEntities[i], relatedBiz, DS.Tables["BizFields"].Rows[j]["FieldClass"].ToString(), DS.Tables["BizFields"].Rows[j]["DefaultValue"].ToString(), variant, relatedVariant, DS.Tables["BizFields"].Rows[j]["Description"].ToString(), DS.Tables["BizFields"].Rows[j]["GUID"].ToString()));
                }
                progressFrm.progressBar1.Value += 1;
                progressFrm.Refresh();
            }

            progressFrm.progressBar2.Value += 1;
            progressFrm.Refresh();

            //Fill Instances data for each BizEntity in SysDic
            progressFrm.actionLabel.Text = "Building Instances";
            // Stage 4 turns each entity into a DataTable named after the entity. Entities with
            // HasInstances 0 still get an empty table with no columns, so Instances is set for
            // every entity after the build.
            progressFrm.progressBar1.Maximum = SysDic.BizEntities.Count;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();
            foreach (BizEntity BE in SysDic.BizEntities)
            {
                progressFrm.objectNameLabel.Text = BE.Name;
                progressFrm.Refresh();
                BE.Instances = new System.Data.DataTable(BE.Name);

                if (BE.HasInstances == 1)
                {
                    //Fill the Columns Definition
                    DataColumn tempCol = new DataColumn("ID", typeof(System.Int64));
                    // Column 0 is always ID as Int64. One column per field follows in Fields
                    // order, typed by GetSystemDataType.
                    BE.Instances.Columns.Add(tempCol);

                    foreach (BizField BF in BE.Fields)
                    {
                        // The column is named after the field, so two fields of one entity with
                        // the same name would make Columns.Add throw DuplicateNameException.
                        tempCol = new DataColumn(BF.Name, this.GetSystemDataType(BF.DataType));
                        BE.Instances.Columns.Add(tempCol);
                    }

                    //Fill The instances
                    DS = this.GetBizEntityInstances(BE.Name);
                    // Values are copied by position: column j of the Select * result goes to
                    // column j of Instances. The physical table must list ID first and then the
                    // fields in ascending field-ID order. The buffer is reused for every row;
                    // DataRowCollection.Add copies the values into the new row, so overwriting the
                    // array for the next row leaves earlier rows unchanged.
                    object[] values = new object[BE.Instances.Columns.Count];
                    // The inner loop runs over the columns of Instances, not of the result, so the
                    // result must have at least that many columns; any extra trailing ones are
                    // ignored.
                    for (i = 0; i < DS.Tables[0].Rows.Count; i++)
                    {
                        for (j = 0; j < BE.Instances.Columns.Count; j++)
                        {
                            if (BE.Instances.Columns[j].DataType == typeof(bool))
                            {
                                // Boolean columns take true only when the stored text is "1". For
                                // example, 1 gives true, while 0, null or "True" give false.
                                if (DS.Tables[0].Rows[i][j].ToString() == "1")
                                {
                                    values[j] = true;
                                }
                                else
                                {
                                    values[j] = false;
                                }
                            }
                            else
                            {
                                // Other values go in as returned. Conversion to the column type
                                // happens inside Rows.Add, so a value that cannot be converted
                                // makes the add throw.
                                values[j] = DS.Tables[0].Rows[i][j];
                            }
                        }
                        BE.Instances.Rows.Add(values);
                    }
                }
                progressFrm.progressBar1.Value += 1;
                progressFrm.Refresh();
            }

            progressFrm.progressBar2.Value += 1;
            progressFrm.Refresh();
            
            //Fill Variants fields
            progressFrm.actionLabel.Text = "Variants Fields";
            // Stage 5 gives each variant the subset of its entity's fields that name it. It has to
            // follow stage 3, since it reads the BizField.FieldVariant values set there.
            progressFrm.progressBar1.Maximum = SysDic.BizEntities.Count;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();
            foreach (BizEntity BE in SysDic.BizEntities)
            {
                progressFrm.objectNameLabel.Text = BE.Name;
                progressFrm.Refresh();
                foreach (Variant VAR in BE.Variants)
                {
                    FillVariantsFields(BE, VAR);
                }
                progressFrm.progressBar1.Value += 1;
                progressFrm.Refresh();
            }

            progressFrm.progressBar2.Value += 1;
            progressFrm.Refresh();
            
            //Determine which field of the business entity  is the 
            //main field
            progressFrm.actionLabel.Text = "Main Fields";
            // Stage 6 picks the first field with IsMain 1 in field-ID order. If several fields are
            // flagged only the first is used, and if none is flagged MainField is not assigned
            // here.
            progressFrm.progressBar1.Maximum = SysDic.BizEntities.Count;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();
            for (i = 0; i < SysDic.BizEntities.Count; i++)
            {
                progressFrm.objectNameLabel.Text = SysDic.BizEntities[i].Name;
                progressFrm.Refresh();
                for (j = 0; j < SysDic.BizEntities[i].Fields.Count; j++)
                {
                    if (SysDic.BizEntities[i].Fields[j].IsMain == 1)
                    {
                        SysDic.BizEntities[i].MainField = SysDic.BizEntities[i].Fields[j];
                        break;
                    }
                }
                progressFrm.progressBar1.Value += 1;
                progressFrm.Refresh();
            }

            progressFrm.progressBar2.Value += 1;
            progressFrm.Refresh();

            //Building initial Forms collection (name,ID and display name only).
            DS = this.GetForms();

            //Fill The Forms Collection (name , display name and ID only).
            progressFrm.actionLabel.Text = "Building Forms";
            // Stage 7 loads forms with ID, name and display name only; views come in the next
            // pass.
            progressFrm.progressBar1.Maximum = DS.Tables["Forms"].Rows.Count;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();
            for (i = 0; i < DS.Tables["Forms"].Rows.Count; i++)
            {
                progressFrm.objectNameLabel.Text = DS.Tables["Forms"].Rows[i]["Name"].ToString();
                progressFrm.Refresh();
                SysDic.Forms.Add(new Form((long)DS.Tables["Forms"].Rows[i]["ID"], DS.Tables["Forms"].Rows[i]["Name"].ToString(), DS.Tables["Forms"].Rows[i]["DisplayName"].ToString()));
                progressFrm.progressBar1.Value += 1;
                progressFrm.Refresh();

            }

            progressFrm.progressBar2.Value += 1;
            progressFrm.Refresh();
            
            //Fill Forms Views
            progressFrm.actionLabel.Text = "Building Views";
            // Stage 8 adds each form's views in two groups. Ordinary views, whose type is not
            // 'Report', carry their business entity, and they come first in each form's Views
            // list. Complex views, of type 'Report', follow. All forms get their views before any
            // view field is read, because a view field may relate to a view in any form.
            progressFrm.progressBar1.Maximum = SysDic.Forms.Count;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();
            for (i = 0; i < SysDic.Forms.Count; i++)
            {
                progressFrm.objectNameLabel.Text = SysDic.Forms[i].Name;
                progressFrm.Refresh();
                SysDic.Forms[i].Views = new ViewsCollection();
                //Fill Ordinary Views
                DS = this.GetOrdinaryViews(SysDic.Forms[i].ID);
                for (j = 0; j < DS.Tables["Views"].Rows.Count; j++)
                {
                    // Each ordinary view's BizEntityID is resolved against the entities loaded in
                    // stage 1.
                    tempBizEntity = this.GetBizEntityWhereID((long)DS.Tables["Views"].Rows[j]["BizEntityID"]);
                    SysDic.Forms[i].Views.Add(new View(SysDic.Forms[i], (long)DS.Tables["Views"].Rows[j]["ID"], DS.Tables["Views"].Rows[j]["Name"].ToString(), DS.Tables["Views"].Rows[j]["ViewType"].ToString(), tempBizEntity));

                }

                //Fill Complex Views
                DS = this.GetComplexViews(SysDic.Forms[i].ID);
                // Complex views use the View constructor that takes no entity, so their
                // ViewBizEntity is not set here.
                for (j = 0; j < DS.Tables["Views"].Rows.Count; j++)
                {

                    SysDic.Forms[i].Views.Add(new View(SysDic.Forms[i], (long)DS.Tables["Views"].Rows[j]["ID"], DS.Tables["Views"].Rows[j]["Name"].ToString(), DS.Tables["Views"].Rows[j]["ViewType"].ToString()));

                }
                progressFrm.progressBar1.Value += 1;
                progressFrm.Refresh();

            }

            progressFrm.progressBar2.Value += 1;
            progressFrm.Refresh();

            //Fill Views Fields.
            progressFrm.actionLabel.Text = "Views Fields";
            progressFrm.progressBar1.Maximum = SysDic.Forms.Count;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();

            DS = this.GetAllViewsFields();
            bool HasrelatedBiz;
            string tempRelationType;
            DataRow[] tempDT;
            for (i = 0; i < SysDic.Forms.Count; i++)
            {
                progressFrm.objectNameLabel.Text = SysDic.Forms[i].Name;
                progressFrm.Refresh();
                for (j = 0; j < SysDic.Forms[i].Views.Count; j++)
                {
                    SysDic.Forms[i].Views[j].Fields = new ViewFieldsCollection();
                    // DataTable.Select applies a filter expression to the cached table; for
                    // example, view ID 42 gives "ViewID = 42".
                    tempDT = DS.Tables["Fields"].Select("ViewID = " + SysDic.Forms[i].Views[j].ID.ToString());
                    for (k = 0; k < tempDT.Length; k++)
                    {
                        // Unlike GetBizFields, this query does not wrap the variant, relation and
                        // related-view columns in IsNull. A missing value therefore shows up as
                        // DBNull and is tested against DBNull.Value rather than "0".
                        if (tempDT[k]["VariantID"] != System.DBNull.Value)
                        {
                            variant = this.GetVariantWhereID((long)tempDT[k]["VariantID"]);
                        }
                        else
                        {
                            variant = null;
                        }

                        if (tempDT[k]["RelatedVariantID"] != System.DBNull.Value)
                        {
                            relatedVariant = this.GetVariantWhereID((long)tempDT[k]["RelatedVariantID"]);
                        }
                        else
                        {
                            relatedVariant = null;
                        }

                        // The related entity and the relation type come from the same left join,
                        // so when RelatedBizID is DBNull the type is blank and the flag is false.
                        if (tempDT[k]["RelatedBizID"] != System.DBNull.Value)
                        {
                            relatedBiz = this.GetBizEntityWhereID((long)tempDT[k]["RelatedBizID"]);
                            tempRelationType = tempDT[k]["RelationType"].ToString();
                            HasrelatedBiz = true;
                        }
                        else
                        {
                            relatedBiz = null;
                            tempRelationType = "";
                            HasrelatedBiz = false;
                        }

                        if (tempDT[k]["RelatedView"] == System.DBNull.Value)
                        {
                            relatedView = null;
                        }
                        else
                        {
                            // Uses the ID-only overload, which searches the views of every form;
                            // this works because stage 8 has already built views for all forms.
                            // When no view has the ID, that overload returns the first view of the
                            // first form.
                            relatedView = this.GetViewWhereID((long)tempDT[k]["RelatedView"]);
                        }

                        // BizID is the entity that owns the underlying business field, taken from
                        // BizEntitiesFields.
                        tempBizEntity = this.GetBizEntityWhereID((long)tempDT[k]["BizID"]);
                        SysDic.Forms[i].Views[j].Fields.Add(new ViewField(SysDic.Forms[i].Views[j], (long)tempDT[k]["ID"], tempDT[k]["Name"].ToString(), tempDT[k]["DisplayName"].ToString(), tempDT[k]["DataType"].ToString(), (long)tempDT[k]["FieldSize"], HasrelatedBiz, tempRelationType, tempBizEntity, relatedBiz, tempDT[k]["FieldClass"].ToString(), tempDT[k]["FieldFormula"].ToString(), tempDT[k]["FieldState"].ToString(), relatedView, tempDT[k]["DefaultValue"].ToString(), variant, relatedVariant));

                    }
                }
                progressFrm.progressBar1.Value += 1;
                progressFrm.Refresh();
            }

            progressFrm.progressBar2.Value += 1;
            progressFrm.Refresh();

            //Fill Views Commands
            progressFrm.actionLabel.Text = "Views Commands";
            // Stage 10 fills each view's commands, their parameters from the workflow engine, the
            // command permissions, and each permission's record and field conditions.
            progressFrm.progressBar1.Maximum = SysDic.Forms.Count;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();
            string[] WFParamNames;
            string[] WFParamTypes;
            string[] WFParamBizFields;
            for (i = 0; i < SysDic.Forms.Count; i++)
            {
                progressFrm.objectNameLabel.Text = SysDic.Forms[i].Name;
                progressFrm.Refresh();
                for (j = 0; j < SysDic.Forms[i].Views.Count; j++)
                {
                    SysDic.Forms[i].Views[j].Commands = new CommandsCollection();
                    //Get all commands for the current view
                    DS = this.GetCommands(SysDic.Forms[i].Views[j].ID);
                    for (k = 0; k < DS.Tables["Commands"].Rows.Count; k++)
                    {
                        // The Command's first argument is WFName, which the loop below passes to
                        // the workflow engine as the process name.
                        SysDic.Forms[i].Views[j].Commands.Add(new Command(DS.Tables["Commands"].Rows[k]["WFName"].ToString(), DS.Tables["Commands"].Rows[k]["CommandType"].ToString(), DS.Tables["Commands"].Rows[k]["CommandDisplayName"].ToString()));

                    }

                    //Get all command parameters from workflow process
                    for (k = 0; k < SysDic.Forms[i].Views[j].Commands.Count; k++)
                    {
                        // Handle is given the command's workflow name. The stored-procedure name
                        // and the three parameter arrays are then read from the engine, before the
                        // next command's Handle call.
                        WFE.Handle(SysDic.Forms[i].Views[j].Commands[k].Name);
                        WFE.GetSPName();
                        WFParamNames = WFE.GetSPParamNames();
                        WFParamTypes = WFE.GetSPParamTypes();
                        WFParamBizFields = WFE.GetSPParamBizFields();

                        SysDic.Forms[i].Views[j].Commands[k].Parameters = new InputParametersCollection();
                        // The three arrays are read in parallel by index, with the name array
                        // setting the count, so the type and business-field arrays need at least
                        // as many entries.
                        for (L = 0; L < WFParamNames.Length; L++)
                        {
                            SysDic.Forms[i].Views[j].Commands[k].Parameters.Add(new Parameter(WFParamNames[L], WFParamTypes[L], WFParamBizFields[L]));
                        }
                    }

                    //Get settings for the commands permissions
                    SysDic.Forms[i].Views[j].CommandsPermissions = new PermissionsCollection();
                    // Permissions are rebuilt per view from the rows keyed by this view's ID; the
                    // collection is created even when no rows exist.
                    DS = this.GetCommandsPermissions(SysDic.Forms[i].Views[j].ID);
                    for (k = 0; k < DS.Tables["CommandsPermissions"].Rows.Count; k++)
                    {
                        // Permissions are classified by substring of CommandName, tested in the
                        // order Add, Edit, Delete, Search, View, so a name containing several of
                        // these takes the first. For example, "AddEdit" becomes Add. View applies
                        // only when the name has no underscore.
                        if (DS.Tables["CommandsPermissions"].Rows[k]["CommandName"].ToString().Contains("Add"))
                        {
                            SysDic.Forms[i].Views[j].CommandsPermissions.Add(new CommandPermission((long)DS.Tables["CommandsPermissions"].Rows[k]["ID"], DS.Tables["CommandsPermissions"].Rows[k]["CommandName"].ToString(),(long)DS.Tables["CommandsPermissions"].Rows[k]["ActionTypeID"], DS.Tables["CommandsPermissions"].Rows[k]["ActionText"].ToString(), "Add"));
                        }
                        else if (DS.Tables["CommandsPermissions"].Rows[k]["CommandName"].ToString().Contains("Edit"))
                        {
                            SysDic.Forms[i].Views[j].CommandsPermissions.Add(new CommandPermission((long)DS.Tables["CommandsPermissions"].Rows[k]["ID"], DS.Tables["CommandsPermissions"].Rows[k]["CommandName"].ToString(), (long)DS.Tables["CommandsPermissions"].Rows[k]["ActionTypeID"], DS.Tables["CommandsPermissions"].Rows[k]["ActionText"].ToString(), "Edit"));
                        }
                        else if (DS.Tables["CommandsPermissions"].Rows[k]["CommandName"].ToString().Contains("Delete"))
                        {
                            SysDic.Forms[i].Views[j].CommandsPermissions.Add(new CommandPermission((long)DS.Tables["CommandsPermissions"].Rows[k]["ID"], DS.Tables["CommandsPermissions"].Rows[k]["CommandName"].ToString(), (long)DS.Tables["CommandsPermissions"].Rows[k]["ActionTypeID"], DS.Tables["CommandsPermissions"].Rows[k]["ActionText"].ToString(), "Delete"));
                        }
                        else if (DS.Tables["CommandsPermissions"].Rows[k]["CommandName"].ToString().Contains("Search"))
                        {
                            SysDic.Forms[i].Views[j].CommandsPermissions.Add(new CommandPermission((long)DS.Tables["CommandsPermissions"].Rows[k]["ID"], DS.Tables["CommandsPermissions"].Rows[k]["CommandName"].ToString(), (long)DS.Tables["CommandsPermissions"].Rows[k]["ActionTypeID"], DS.Tables["CommandsPermissions"].Rows[k]["ActionText"].ToString(), "Search"));
                        }
                        else if (DS.Tables["CommandsPermissions"].Rows[k]["CommandName"].ToString().Contains("View") && !DS.Tables["CommandsPermissions"].Rows[k]["CommandName"].ToString().Contains("_"))
                        {
                            SysDic.Forms[i].Views[j].CommandsPermissions.Add(new CommandPermission((long)DS.Tables["CommandsPermissions"].Rows[k]["ID"], DS.Tables["CommandsPermissions"].Rows[k]["CommandName"].ToString(), (long)DS.Tables["CommandsPermissions"].Rows[k]["ActionTypeID"], DS.Tables["CommandsPermissions"].Rows[k]["ActionText"].ToString(), "View"));
                        }
                        else
                        {
                            // Names matching none of the built-in words are compared exactly with
                            // this view's command names, and the command's display name becomes
                            // the label. Each matching command adds one permission, so a
                            // duplicated command name adds two and an unmatched name adds none.
                            // For example, "Approve_View" contains View but also an underscore, so
                            // it lands here.
                            for (L = 0; L < SysDic.Forms[i].Views[j].Commands.Count; L++)
                            {
                                if (SysDic.Forms[i].Views[j].Commands[L].Name == DS.Tables["CommandsPermissions"].Rows[k]["CommandName"].ToString())
                                {
                                    SysDic.Forms[i].Views[j].CommandsPermissions.Add(new CommandPermission((long)DS.Tables["CommandsPermissions"].Rows[k]["ID"], DS.Tables["CommandsPermissions"].Rows[k]["CommandName"].ToString(), (long)DS.Tables["CommandsPermissions"].Rows[k]["ActionTypeID"], DS.Tables["CommandsPermissions"].Rows[k]["ActionText"].ToString(), SysDic.Forms[i].Views[j].Commands[L].DisplayName));

                                }
                            }
                        }
                    }

                    //Get the records and fields conditions for each command permission
                    for (k = 0; k < SysDic.Forms[i].Views[j].CommandsPermissions.Count; k++)
                    {
                        // Both condition collections are created for every permission, even when
                        // no rows exist, and are filled from queries keyed by the permission ID.
                        SysDic.Forms[i].Views[j].CommandsPermissions[k].RecordsConditions = new RecordConditionCollection();
                        SysDic.Forms[i].Views[j].CommandsPermissions[k].FieldsConditions = new FieldConditionCollection();
                        DS = this.GetRecordsConditions(SysDic.Forms[i].Views[j].CommandsPermissions[k].ID);
                        for (L = 0; L < DS.Tables["RecordsConditions"].Rows.Count; L++)
                        {
                            SysDic.Forms[i].Views[j].CommandsPermissions[k].RecordsConditions.Add(new RecordCondition((long)DS.Tables["RecordsConditions"].Rows[L]["ID"], DS.Tables["RecordsConditions"].Rows[L]["ConditionText"].ToString(), (long)DS.Tables["RecordsConditions"].Rows[L]["PermissionID"], (long)DS.Tables["RecordsConditions"].Rows[L]["ActionID"], DS.Tables["RecordsConditions"].Rows[L]["ActionText"].ToString()));
                        }

                        DS = this.GetFieldsConditions(SysDic.Forms[i].Views[j].CommandsPermissions[k].ID);
                        for (L = 0; L < DS.Tables["FieldsConditions"].Rows.Count; L++)
                        {
                            SysDic.Forms[i].Views[j].CommandsPermissions[k].FieldsConditions.Add(new FieldCondition((long)DS.Tables["FieldsConditions"].Rows[L]["ID"], DS.Tables["FieldsConditions"].Rows[L]["ConditionText"].ToString(), (long)DS.Tables["FieldsConditions"].Rows[L]["PermissionID"], (long)DS.Tables["FieldsConditions"].Rows[L]["ActionID"], DS.Tables["FieldsConditions"].Rows[L]["ActionText"].ToString()));

                        }
                    }

                }
                progressFrm.progressBar1.Value += 1;
                progressFrm.Refresh();
            }

            progressFrm.progressBar2.Value += 1;
            progressFrm.Refresh();

            //Fill Workflows
            string[] processFiles = System.IO.Directory.GetFiles(Application.StartupPath + "\\Processes", "*.xml");
            // Stage 11 walks every XML file in the Processes folder under the executable's folder;
            // Directory.GetFiles throws if that folder does not exist.
            progressFrm.actionLabel.Text = "Workflows";
            progressFrm.progressBar1.Maximum = processFiles.Length;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();
            for (i = 0; i < processFiles.Length; i++)
            {
                progressFrm.objectNameLabel.Text = processFiles[i];
                progressFrm.Refresh();
                // "menu" is the menu file that was already read through the menu parser, and it
                // is skipped here.
                string processName = System.IO.Path.GetFileNameWithoutExtension(processFiles[i]);
                if (processName != "menu")
                {
                    // Handle gets the bare process name, the same key the commands use.
                    WFE.Handle(processName);
                    // For each process, the activity names, business entities and port types come
                    // back as parallel arrays read by the same index j.
                    WFE.FindWorkFlowActs();
                    string[] WFActNames = WFE.GetWorkFlowActNames();
                    string[] WFActBZ = WFE.GetWorkFlowActBizEntities();
                    string[] WFActPortsType = WFE.GetWorkFlowActPortTypes();

                    //Fill InvokeActivity Collection
                    for (j = 0; j < WFActNames.Length; j++)
                    {
                        // Activities are kept unique by name across all process files. The first
                        // file that lists a name wins, and a later activity with the same name is
                        // not added, whatever its entity or port type.
                        if (SysDic.InvokeActivities.IndexOf(WFActNames[j]) == -1)
                        {
                            SysDic.InvokeActivities.Add(new InvokeActivity(WFActNames[j], WFActBZ[j], WFActPortsType[j]));
                        }
                    }
                }
                progressFrm.progressBar1.Value += 1;
                progressFrm.Refresh();
            }

            progressFrm.progressBar2.Value += 1;
            progressFrm.Refresh();

            //Fill BizEntities Links
            progressFrm.actionLabel.Text = "Building Links";
            // Stage 12 loads, for each entity, the links where it is the source and the links
            // where it is the destination, each with its mappings and points. A link between two
            // entities is therefore built twice, once in each entity's list, as separate Link
            // objects.
            progressFrm.progressBar1.Maximum = SysDic.BizEntities.Count;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();
            for (i = 0; i < SysDic.BizEntities.Count; i++)
            {
                progressFrm.objectNameLabel.Text = SysDic.BizEntities[i].Name;
                progressFrm.Refresh();
                DS = this.GetSourceBizEntitiesLinks(SysDic.BizEntities[i].ID);
                int linkCount = DS.Tables["Links"].Rows.Count;
                // linksDS keeps the links result because the mapping and point queries inside the
                // loop overwrite DS. Without restoring DS at the top of each pass, the second link
                // would look for the Links table in the points result.
                DataSet linksDS = DS;
                SysDic.BizEntities[i].SourceLinks = new SourceLinksCollection();
                //Source Links
                for (j = 0; j < linkCount; j++)
                {
                    DS = linksDS;
                    // Both ends are resolved to entity objects from stage 1. LinkType, Ordinal and
                    // Direction arrive as names from their lookup tables.
                    Link tempLink = new Link((long)DS.Tables["Links"].Rows[j]["ID"], DS.Tables["Links"].Rows[j]["Name"].ToString(), this.GetBizEntityWhereID((long)DS.Tables["Links"].Rows[j]["SourceBizEntityID"]), this.GetBizEntityWhereID((long)DS.Tables["Links"].Rows[j]["DestinationBizEntityID"]), DS.Tables["Links"].Rows[j]["LinkType"].ToString(), DS.Tables["Links"].Rows[j]["Ordinal"].ToString(), DS.Tables["Links"].Rows[j]["Direction"].ToString(), DS.Tables["Links"].Rows[j]["SourceCondition"].ToString(), DS.Tables["Links"].Rows[j]["RemainingTypeStrategy"].ToString());
                    SysDic.BizEntities[i].SourceLinks.Add(tempLink);

                    //Fill LinkMapping
                    tempLink.LinkMappings = new LinkMappingCollection();
                    DS = this.GetLinksMappings(tempLink.ID);
                    int mappingCount = DS.Tables["LinksMapping"].Rows.Count;
                    for (k = 0; k < mappingCount; k++)
                    {
                        tempLink.LinkMappings.Add(new LinkMapping((long)DS.Tables["LinksMapping"].Rows[k]["ID"], DS.Tables["LinksMapping"].Rows[k]["Source"].ToString(), DS.Tables["LinksMapping"].Rows[k]["Destination"].ToString(), DS.Tables["LinksMapping"].Rows[k]["LinkMappingPlace"].ToString()));
                    }

                    //Fill LinkPoints
                    tempLink.LinkPoints = new LinkPointsCollection();
                    DS = this.GetLinksPoints(tempLink.ID);
                    int pointsCount = DS.Tables["LinksPoints"].Rows.Count;
                    for (k = 0; k < pointsCount; k++)
                    {
                        tempLink.LinkPoints.Add(new LinkPoint((long)DS.Tables["LinksPoints"].Rows[k]["ID"], DS.Tables["LinksPoints"].Rows[k]["FieldName"].ToString()));
                    }
                }

                //Destination Links
                DS = this.GetDestinationBizEntitiesLinks(SysDic.BizEntities[i].ID);
                linkCount = DS.Tables["Links"].Rows.Count;
                linksDS = DS;
                // Built the same way as source links but filtered on DestinationBizEntityID, so
                // the same link row yields a second, independent Link object here.
                SysDic.BizEntities[i].DestinationLinks = new DestinationLinksCollection();
                for (j = 0; j < linkCount; j++)
                {
                    DS = linksDS;
                    Link tempLink = new Link((long)DS.Tables["Links"].Rows[j]["ID"], DS.Tables["Links"].Rows[j]["Name"].ToString(), this.GetBizEntityWhereID((long)DS.Tables["Links"].Rows[j]["SourceBizEntityID"]), this.GetBizEntityWhereID((long)DS.Tables["Links"].Rows[j]["DestinationBizEntityID"]), DS.Tables["Links"].Rows[j]["LinkType"].ToString(), DS.Tables["Links"].Rows[j]["Ordinal"].ToString(), DS.Tables["Links"].Rows[j]["Direction"].ToString(), DS.Tables["Links"].Rows[j]["SourceCondition"].ToString(), DS.Tables["Links"].Rows[j]["RemainingTypeStrategy"].ToString());
                    SysDic.BizEntities[i].DestinationLinks.Add(tempLink);

                    //Fill LinkMapping
                    tempLink.LinkMappings = new LinkMappingCollection();
                    DS = this.GetLinksMappings(tempLink.ID);
                    int mappingCount = DS.Tables["LinksMapping"].Rows.Count;
                    for (k = 0; k < mappingCount; k++)
                    {
                        tempLink.LinkMappings.Add(new LinkMapping((long)DS.Tables["LinksMapping"].Rows[k]["ID"], DS.Tables["LinksMapping"].Rows[k]["Source"].ToString(), DS.Tables["LinksMapping"].Rows[k]["Destination"].ToString(), DS.Tables["LinksMapping"].Rows[k]["LinkMappingPlace"].ToString()));
                    }

                    //Fill LinkPoints
                    tempLink.LinkPoints = new LinkPointsCollection();
                    DS = this.GetLinksPoints(tempLink.ID);
                    int pointsCount = DS.Tables["LinksPoints"].Rows.Count;
                    for (k = 0; k < pointsCount; k++)
                    {
                        tempLink.LinkPoints.Add(new LinkPoint((long)DS.Tables["LinksPoints"].Rows[k]["ID"], DS.Tables["LinksPoints"].Rows[k]["FieldName"].ToString()));
                    }
                }
                progressFrm.progressBar1.Value += 1;
                progressFrm.Refresh();
            }

            progressFrm.progressBar2.Value += 1;
            progressFrm.Refresh();

            //Fill BizEntities Views Collection
            progressFrm.actionLabel.Text = "Building BEViews";
            // Stage 13 lists, per entity, the views bound to it that belong to a form, resolving
            // each view by form ID and view ID.
            progressFrm.progressBar1.Maximum = SysDic.BizEntities.Count;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();
            for (i = 0; i < SysDic.BizEntities.Count; i++)
            {
                progressFrm.objectNameLabel.Text = SysDic.BizEntities[i].Name;
                progressFrm.Refresh();
                SysDic.BizEntities[i].Views = new ViewsCollection();
                DS = this.GetBizEntityViews(SysDic.BizEntities[i].ID);
                for (j = 0; j < DS.Tables["Views"].Rows.Count; j++)
                {
                    // GetViewWhereID(FormID, ViewID) returns the form's first view when no view in
                    // that form has the ID.
                    SysDic.BizEntities[i].Views.Add(this.GetViewWhereID((long)DS.Tables["Views"].Rows[j]["FormID"], (long)DS.Tables["Views"].Rows[j]["ViewID"]));
                }

                //Clear ViewBizEntity Links
                for (j = 0; j < SysDic.BizEntities[i].Views.Count; j++)
                {
                    // Each listed view's own link lists are reset to empty here, ready for the
                    // views-links stage that fills them.
                    SysDic.BizEntities[i].Views[j].SourceLinks = new SourceLinksCollection();
                    SysDic.BizEntities[i].Views[j].DestinationLinks = new DestinationLinksCollection();
                }
                progressFrm.progressBar1.Value += 1;
                progressFrm.Refresh();
            }

            progressFrm.progressBar2.Value += 1;
            progressFrm.Refresh();

            //Link All Views Forms
            DS = this.GetViewsLinks();
            // Stage 14 attaches entity links to concrete views. For each ViewsLinks row, the
            // source view gets a copy of its entity's source link with that ID, and the
            // destination view gets a copy of its entity's destination link. Each copy points at
            // the other view and carries its own display name.
            int count = DS.Tables["ViewsLinks"].Rows.Count;
            progressFrm.actionLabel.Text = "Views Links";
            progressFrm.progressBar1.Maximum = DS.Tables["ViewsLinks"].Rows.Count;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();
            for (i = 0; i < count; i++)
            {
                // The source view's ViewBizEntity supplies the candidate links, so the source view
                // must be one built with an entity.
                View v1 = GetViewWhereID((long)DS.Tables["ViewsLinks"].Rows[i]["SourceFormID"], (long)DS.Tables["ViewsLinks"].Rows[i]["SourceViewID"]);
                progressFrm.objectNameLabel.Text = v1.Name;
                progressFrm.Refresh();
                for (j = 0; j < v1.ViewBizEntity.SourceLinks.Count; j++)
                {
                    if (v1.ViewBizEntity.SourceLinks[j].ID == (long)DS.Tables["ViewsLinks"].Rows[i]["LinkID"])
                    {
                        // OtherParticipantView and DisplayName are set on the object that Copy
                        // returns; the entity's SourceLinks entry itself is not assigned here.
                        // Every link with the matching ID is added, and none is added when no ID
                        // matches.
                        Link tempLink = v1.ViewBizEntity.SourceLinks[j].Copy();
                        tempLink.OtherParticipantView = GetViewWhereID((long)DS.Tables["ViewsLinks"].Rows[i]["DestFormID"], (long)DS.Tables["ViewsLinks"].Rows[i]["DestViewID"]);
                        tempLink.DisplayName = DS.Tables["ViewsLinks"].Rows[i]["SourceDisplayName"].ToString();
                        v1.SourceLinks.Add(tempLink);
                    }
                }
                // The destination side mirrors this. It matches the link ID among the destination
                // entity's DestinationLinks and points back at the source view.
                View v2 = GetViewWhereID((long)DS.Tables["ViewsLinks"].Rows[i]["DestFormID"], (long)DS.Tables["ViewsLinks"].Rows[i]["DestViewID"]);
                for (j = 0; j < v2.ViewBizEntity.DestinationLinks.Count; j++)
                {
                    if (v2.ViewBizEntity.DestinationLinks[j].ID == (long)DS.Tables["ViewsLinks"].Rows[i]["LinkID"])
                    {
                        Link tempLink = v2.ViewBizEntity.DestinationLinks[j].Copy();
                        tempLink.OtherParticipantView = GetViewWhereID((long)DS.Tables["ViewsLinks"].Rows[i]["SourceFormID"], (long)DS.Tables["ViewsLinks"].Rows[i]["SourceViewID"]);
                        tempLink.DisplayName = DS.Tables["ViewsLinks"].Rows[i]["DestDisplayName"].ToString();
                        v2.DestinationLinks.Add(tempLink);
                    }
                }
                progressFrm.progressBar1.Value += 1;
                progressFrm.Refresh();
            }

            progressFrm.progressBar2.Value += 1;
            progressFrm.Refresh();
            
            //Building Language Preferencses
            progressFrm.actionLabel.Text = "Internationalization";
            // Stage 15 takes language settings from the first row of Languages only; an empty
            // table makes Rows[0] throw IndexOutOfRangeException.
            progressFrm.objectNameLabel.Text = "";
            progressFrm.progressBar1.Maximum = 1;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();
            DS = GetLanguage();
            Internationalization.Language = DS.Tables["Languages"].Rows[0]["LanguageName"].ToString();
            // RightToLeft uses the same integer-or-boolean test as the other flags: "0" or "False"
            // gives 0, and anything else gives 1. Internationalization is reached through its type
            // name, so these settings are static and apply beyond this SysDic.
            if (DS.Tables["Languages"].Rows[0]["RightToLeft"].ToString() == "0" || DS.Tables["Languages"].Rows[0]["RightToLeft"].ToString() == "False")
            {
                Internationalization.RightToLeft = 0;
            }
            else
            {
                Internationalization.RightToLeft = 1;
            }
            progressFrm.progressBar1.Value += 1;

            progressFrm.progressBar2.Value += 1;
            progressFrm.Refresh();

            //Building Database Info
            progressFrm.actionLabel.Text = "Getting DB Info";
            // The DB-info stage only relabels the form here. The DatabaseInfo query runs after the
            // reports loop, and both share the final stage step.
            progressFrm.objectNameLabel.Text = "";
            progressFrm.progressBar1.Maximum = 1;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();
            
            //Building Reports
            DataSet reportsDS = new DataSet();

            // Stage 16 builds reports. Each report's flags, columns, filters, chart and histogram
            // are read in the same pass over its row.
            reportsDS = this.GetReports();

            progressFrm.actionLabel.Text = "Building Reports";
            progressFrm.progressBar1.Maximum = reportsDS.Tables["Reports"].Rows.Count;
            progressFrm.progressBar1.Value = 0;
            progressFrm.Refresh();
            for (i = 0; i < reportsDS.Tables["Reports"].Rows.Count; i++)
            {
                progressFrm.objectNameLabel.Text = reportsDS.Tables["Reports"].Rows[i]["Name"].ToString();
                progressFrm.Refresh();
                bool IsTabular, IsChart, IsHistogram, IsCard, IsBreak;
                // Report flags count as true only when the text is exactly "1"; "True", "0", empty
                // or DBNull all give false. This differs from the entity and field flags, which
                // treat anything but "0" or "False" as set.
                if (reportsDS.Tables["Reports"].Rows[i]["IsTabular"].ToString() == "1")
                {
                    IsTabular = true;
                }
                else
                {
                    IsTabular = false;
                }

                if (reportsDS.Tables["Reports"].Rows[i]["IsChart"].ToString() == "1")
                {
                    IsChart = true;
                }
                else
                {
                    IsChart = false;
                }

                if (reportsDS.Tables["Reports"].Rows[i]["IsHistogram"].ToString() == "1")
                {
                    IsHistogram = true;
                }
                else
                {
                    IsHistogram = false;
                }

                if (reportsDS.Tables["Reports"].Rows[i]["IsCard"].ToString() == "1")
                {
                    IsCard = true;
                }
                else
                {
                    IsCard = false;
                }

                if (reportsDS.Tables["Reports"].Rows[i]["IsBreak"].ToString() == "1")
                {
                    IsBreak = true;
                }
                else
                {
                    IsBreak = false;
                }

                SysDic.Reports.Add(new Report((long)reportsDS.Tables["Reports"].Rows[i]["ID"], reportsDS.Tables["Reports"].Rows[i]["Name"].ToString(), reportsDS.Tables["Reports"].Rows[i]["DisplayName"].ToString(), reportsDS.Tables["Reports"].Rows[i]["ProcessName"].ToString(), IsTabular, IsChart, IsHistogram, IsCard, IsBreak));

                //Get Report Columns
                DataSet reportColumnsDS = new DataSet();
                // SysDic.Reports[i] is the report just added, because the collection started empty
                // and one report is added per row.
                reportColumnsDS = GetReportColumns(SysDic.Reports[i].ID);
                progressFrm.objectNameLabel.Text = SysDic.Reports[i].Name;
                progressFrm.Refresh();
                SysDic.Reports[i].Columns = new ReportColumnCollection();
                for (j = 0; j < reportColumnsDS.Tables["ReportColumns"].Rows.Count; j++)
                {
                    bool visible;
                    bool groupBy;

                    if (reportColumnsDS.Tables["ReportColumns"].Rows[j]["GroupBy"].ToString() == "1")
                    {
                        groupBy = true;
                    }
                    else
                    {
                        groupBy = false;
                    }

                    if (reportColumnsDS.Tables["ReportColumns"].Rows[j]["Visible"].ToString() == "1")
                    {
                        visible = true;
                    }
                    else
                    {
                        visible = false;
                    }

                    // Width and OrderBy are unboxed as int, so the provider must return them as
                    // 32-bit integers. GroupBy and Visible follow the "1" rule.
                    SysDic.Reports[i].Columns.Add(new ReportColumn(SysDic.Reports[i].ID, reportColumnsDS.Tables["ReportColumns"].Rows[j]["Name"].ToString(), reportColumnsDS.Tables["ReportColumns"].Rows[j]["DisplayName"].ToString(), reportColumnsDS.Tables["ReportColumns"].Rows[j]["Alignment"].ToString(), (int)reportColumnsDS.Tables["ReportColumns"].Rows[j]["Width"], (int)reportColumnsDS.Tables["ReportColumns"].Rows[j]["OrderBy"], visible, groupBy, reportColumnsDS.Tables["ReportColumns"].Rows[j]["Formula"].ToString()));

                }

                //Get Report Filters
                DataSet reportFiltersDS = new DataSet();

                reportFiltersDS = GetReportFilters(SysDic.Reports[i].ID);
                SysDic.Reports[i].Filters = new ReportFiltersCollection();
                for (j = 0; j < reportFiltersDS.Tables["ReportFilters"].Rows.Count; j++)
                {


                    // Filters keep the entity and field as names (text), not as resolved objects.
                    SysDic.Reports[i].Filters.Add(new ReportFilter(SysDic.Reports[i].ID, reportFiltersDS.Tables["ReportFilters"].Rows[j]["BizEntity"].ToString(), reportFiltersDS.Tables["ReportFilters"].Rows[j]["BizField"].ToString(), reportFiltersDS.Tables["ReportFilters"].Rows[j]["DisplayName"].ToString(), reportFiltersDS.Tables["ReportFilters"].Rows[j]["Parameter"].ToString()));

                }

                //Get Report Chart
                DataSet reportChartDS = new DataSet();

                reportChartDS = GetReportChart(SysDic.Reports[i].ID);
                // Only the first ReportChart row is used, built from its X axis, X label, type and
                // the 3dDisplay flag ("1" turns it on). With no row, MyChart is set to null and no
                // Y values are read.
                if (reportChartDS.Tables[0].Rows.Count > 0)
                {
                    bool dis3d;

                    if (reportChartDS.Tables[0].Rows[0]["3dDisplay"].ToString() == "1")
                    {
                        dis3d = true;
                    }
                    else
                    {
                        dis3d = false;
                    }

                    SysDic.Reports[i].MyChart = new Chart(reportChartDS.Tables[0].Rows[0]["XAxis"].ToString(), reportChartDS.Tables[0].Rows[0]["XLabel"].ToString(), reportChartDS.Tables[0].Rows[0]["Type"].ToString(), dis3d);

                    // Y series come from a separate table keyed by the same report ID, and all of
                    // its rows are kept.
                    reportChartDS = GetReportYChart(SysDic.Reports[i].ID);
                    SysDic.Reports[i].MyChart.YValues = new YChartCollection();
                    for (j = 0; j < reportChartDS.Tables[0].Rows.Count; j++)
                    {
                        SysDic.Reports[i].MyChart.YValues.Add(new YChart(reportChartDS.Tables[0].Rows[j]["YAxis"].ToString(), reportChartDS.Tables[0].Rows[j]["YLabel"].ToString()));
                    }
                }
                else
                {
                    SysDic.Reports[i].MyChart = null;
                }

                //Get Report Histogram
                reportChartDS = GetReportHistogram(SysDic.Reports[i].ID);
                // The histogram follows the chart's pattern with its own tables and reuses
                // reportChartDS. ShowLabel "1" turns labels on, and no row leaves MyHistogram
                // null.
                if (reportChartDS.Tables[0].Rows.Count > 0)
                {
                    bool showLabels;

                    if (reportChartDS.Tables[0].Rows[0]["ShowLabel"].ToString() == "1")
                    {
                        showLabels = true;
                    }
                    else
                    {
                        showLabels = false;
                    }

                    SysDic.Reports[i].MyHistogram = new Histogram(reportChartDS.Tables[0].Rows[0]["XAxis"].ToString(), reportChartDS.Tables[0].Rows[0]["XLabel"].ToString(), reportChartDS.Tables[0].Rows[0]["Type"].ToString(), showLabels);

                    reportChartDS = GetReportYHistogram(SysDic.Reports[i].ID);
                    SysDic.Reports[i].MyHistogram.YValues = new YHistogramCollection();
                    for (j = 0; j < reportChartDS.Tables[0].Rows.Count; j++)
                    {
                        SysDic.Reports[i].MyHistogram.YValues.Add(new YHistogram(reportChartDS.Tables[0].Rows[j]["YAxis"].ToString(), reportChartDS.Tables[0].Rows[j]["YLabel"].ToString()));
                    }
                }
                else
                {
                    SysDic.Reports[i].MyHistogram = null;
                }

                progressFrm.progressBar1.Value += 1;
                progressFrm.Refresh();
            }

            // DatabaseInfo is read last, from the first row only, into static properties; an empty
            // table makes Rows[0] throw.
            DS = this.GetDatabaseInfo();
            DatabaseInfo.ServerName = DS.Tables["DatabaseInfo"].Rows[0]["ServerName"].ToString();
            DatabaseInfo.DBName = DS.Tables["DatabaseInfo"].Rows[0]["dbName"].ToString();
            DatabaseInfo.IntegratedSecurity = DS.Tables["DatabaseInfo"].Rows[0]["IntegratedSecurity"].ToString();
            DatabaseInfo.UName = DS.Tables["DatabaseInfo"].Rows[0]["UName"].ToString();
            DatabaseInfo.PSWD = DS.Tables["DatabaseInfo"].Rows[0]["pswd"].ToString();

            progressFrm.progressBar2.Value += 1;
            progressFrm.Refresh();

            // The same object stays in the SysDic field, so the private lookups keep working on it
            // after return.
            return SysDic;
        }

        /// <summary>
        /// This Method takes a business entity ID and gets the object
        /// of that business entity from the SysDic based on the ID
        /// </summary>
        /// <param name="ID">Business Entity ID</param>
        /// <returns>Business Entity Object</returns>
        private BizEntity GetBizEntityWhereID(long ID)
        {
            // The position comes from the collection's IndexOf(ID) and is used directly as an
            // index, so the ID must be present.
            return SysDic.BizEntities[SysDic.BizEntities.IndexOf(ID)];
        }

        /// <summary>
        /// gets the Variant element in the Varient tree by the ID supplied
        /// </summary>
        /// <param name="ID">The ID of the variant we are looking for</param>
        /// <returns>
        /// Variant 
        /// </returns>
        private Variant GetVariantWhereID(long ID)
        {
            // Depth-first search through every entity's variant trees in collection order. It
            // returns the first variant with the ID, or null when none matches. Each call starts
            // again from the first entity, so its cost grows with the total number of variants.
            Variant temp = null;
            foreach (BizEntity tempBiz in SysDic.BizEntities)
            {
                foreach (Variant tempVar in tempBiz.Variants)
                {
                    temp = GetVariant(tempVar, ID);
                    if (temp != null)
                    {
                        return temp;
                    }
                }
            }
            return temp;
        }

        /// <summary>
        /// Gets the variant with "id"
        /// </summary>
        /// <param name="VAR">variant</param>
        /// <param name="id">required id</param>
        /// <returns></returns>
        private Variant GetVariant(Variant VAR, long id)
        {
            // Pre-order: the node itself is checked before its children, and children are searched
            // in list order. It returns the first hit in this subtree, or null.
            if (VAR.ID == id)
            {
                return VAR;
            }
            else
            {
                for (int i = 0; i < VAR.Variants.Count;i++ )
                {
                    Variant found = GetVariant(VAR.Variants[i], id);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This Method takes a form ID and gets the object of that form from
        /// the SysDic based on the ID
        /// </summary>
        /// <param name="ID">Form ID</param>
        /// <returns>Form Object</returns>
        private Form GetFormWhereID(long ID)
        {
            // Resolves a form by ID through the collection's IndexOf and uses that position
            // directly as an index.
            return SysDic.Forms[SysDic.Forms.IndexOf(ID)];
        }

        /// <summary>
        /// This Method takes a View ID and gets the object of that View from
        /// the SysDic based on the ID
        /// </summary>
        /// <param name="FormID">The Form ID that contains the View</param>
        /// <param name="ViewID">The View ID</param>
        /// <returns>View Object</returns>
        private View GetViewWhereID(long FormID, long ViewID)
        {
            // IndexOf(FormID) is recomputed on each access, and the form must exist. When none of
            // its views has ViewID, the form's first view is returned, and a form with no views
            // makes Views[0] throw.
            for (int i = 0; i < SysDic.Forms[SysDic.Forms.IndexOf(FormID)].Views.Count; i++)
            {
                if (SysDic.Forms[SysDic.Forms.IndexOf(FormID)].Views[i].ID == ViewID)
                {
                    return SysDic.Forms[SysDic.Forms.IndexOf(FormID)].Views[i];
                }
            }
            return SysDic.Forms[SysDic.Forms.IndexOf(FormID)].Views[0];
        }

        /// <summary>
        /// Gets the view with "ID" from the Hierarchy
        /// </summary>
        /// <param name="ID">the required id</param>
        /// <returns>view if found, else: first view</returns>
        private View GetViewWhereID(long ID)
        {
            for (int i = 0; i < SysDic.Forms.Count; i++)
            {
                for (int j = 0; j < SysDic.Forms[i].Views.Count; j++)
                {
                    if (SysDic.Forms[i].Views[j].ID == ID)
                    {
                        return SysDic.Forms[i].Views[j];
                    }
                }
            }
            // With no match at all, the first view of the first form is returned, which requires
            // at least one form with at least one view.
            return SysDic.Forms[0].Views[0];
        }

        /// <summary>
        /// Fill the variants collection recursively
        /// </summary>
        /// <param name="variant">The variant to fill its sub variants.</param>
        private void FillVariantsTree(Variant variant)
        {
            // Each call issues one query for the children of this variant and recurses into each
            // child before reading the next, so a tree of n variants costs n queries. For example,
            // with A having children B and C and B having child D, queries run for A, B, D, then
            // C.
            DataSet DS = new DataSet();
            variant.Variants = new VariantsCollection();
            DS = this.GetVariantsByParentID(variant.ID);
            for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
            {
                Variant temp = new Variant((long)DS.Tables[0].Rows[i]["ID"], DS.Tables[0].Rows[i]["Name"].ToString(), DS.Tables[0].Rows[i]["Condition"].ToString());
                variant.Variants.Add(temp);
                FillVariantsTree(temp);
            }
        }

        /// <summary>
        /// fills the variant's (VAR) fileds collection
        /// </summary>
        /// <param name="BE">The business entity</param>
        /// <param name="VAR">The variant</param>
        private void FillVariantsFields(BizEntity BE, Variant VAR)
        {
            // Replaces any previous Fields list with one holding the entity's fields whose
            // FieldVariant has this variant's ID, in Fields order. The same BizField objects are
            // added, not new ones. Each child variant is then filled the same way, so a field is
            // listed only under the variant it names, not under that variant's ancestors.
            VAR.Fields = new BizFieldsCollection();
            foreach (BizField BF in BE.Fields)
            {
                if (BF.FieldVariant != null && BF.FieldVariant.ID == VAR.ID)
                {
                    VAR.Fields.Add(BF);
                }
            }

            foreach (Variant V in VAR.Variants)
            {
                FillVariantsFields(BE, V);
            }
        }

        /// <summary>
        /// Gets the systemDataType depending on the field Info
        /// </summary>
        /// <param name="dataType">The string that explains the field type</param>
        /// <returns>System Data Type.</returns>
        private Type GetSystemDataType(string dataType)
        {
            // The switch is exact and case-sensitive, so "Integer" maps to Int32 but "integer"
            // falls to the default String. Date, DateTime and Time all map to DateTime. Image and
            // any unknown name map to String. Only "bit" maps to Boolean, and that is the case the
            // instances stage converts with its "1" rule.
            switch (dataType)
            {
                case "String":
                    return typeof(System.String);
                case "Integer":
                    return typeof(System.Int32);
                case "bit":
                    return typeof(System.Boolean);
                case "DateTime":
                    return typeof(System.DateTime);
                case "Date":
                    return typeof(System.DateTime);
                case "Time":
                    return typeof(DateTime);
                case "Float":
                    return typeof(System.Single);
                case "SmallInteger":
                    return typeof(System.Int16);
                case "BigInteger":
                    return typeof(System.Int64);
                case "Image":
                    return typeof(System.String);
                default:
                    return typeof(System.String);
            }

        }

        /// <summary>
        /// Each query method below builds one SELECT and hands it to GetFromDB with a DataTable
        /// name. That name must match the one SysDicHierarchyBuilder later reads back from the
        /// DataSet.
        /// </summary>
        public DataSet GetBizEntities()
        {
            string sqlStatement = "Select ID,Name,HasInstances,GUID From BizEntities ";
            return this.GetFromDB("BizEntities", sqlStatement, dataBase);
        }

        public DataSet GetBizEntitiesVariants(long bizEntityID)
        {
            // IDs are appended as decimal text with long.ToString; for example, entity 12 gives
            // "... Where BizEntityID = 12".
            string sqlStatement = "Select ID,Name,Condition From Variants Where BizEntityID = " + bizEntityID.ToString();
            return this.GetFromDB("Variants", sqlStatement, dataBase);
        }

        public DataSet GetVariantsByParentID(long variantID)
        {
            string sqlStatement = "Select ID,Name,Condition From Variants Where ParentID = " + variantID.ToString();
            return this.GetFromDB("Variants", sqlStatement, dataBase);
        }

        public DataSet GetForms()
        {
            string sqlStatement = "Select ID,Name,DisplayName From Forms";
            return this.GetFromDB("Forms", sqlStatement, dataBase);
        }

        public DataSet GetOrdinaryViews(long formID)
        {
            // Ordinary and complex views differ only in the ViewTypes.Name test, so together they
            // return every view of the form that has a matching ViewTypes row. Both results use
            // the table name Views.
            string sqlStatement = "Select Views.ID,Views.Name,ViewTypes.Name As ViewType,Views.BizEntityID From Views Inner Join ViewTypes on Views.ViewTypeID = ViewTypes.ID Where ViewTypes.Name <> 'Report' AND Views.FormID = " + formID.ToString();
            return this.GetFromDB("Views", sqlStatement, dataBase);
        }

        public DataSet GetComplexViews(long formID)
        {
            string sqlStatement = "Select Views.ID,Views.Name,ViewTypes.Name As ViewType,Views.BizEntityID From Views Inner Join ViewTypes on Views.ViewTypeID = ViewTypes.ID Where ViewTypes.Name = 'Report' AND Views.FormID = " + formID.ToString();

            return this.GetFromDB("Views", sqlStatement, dataBase);
        }

        public DataSet GetFields(long viewID)
        {
            // Per-view version of the field query, sorted by field ID; the builder uses
            // GetAllViewsFields instead.
            string sqlStatement = "Select ViewFields.ID,ViewFields.DisplayName,IsNull(ViewFields.DefaultValue,'') As DefaultValue,BizEntitiesFields.Name,BizEntitiesRelations.BizEntityID As RelatedBizID,BizEntitiesRelations.VariantID As RelatedVariantID, BizFieldsTypes.Name As DataType,BizEntitiesFields.FieldSize,IsNull(Relations.Name,'') As RelationType,BizEntitiesFields.BizEntityID As BizID, ViewFieldClasses.Name As FieldClass,IsNull(ViewFields.Formula,' ') As FieldFormula,ViewsRelations.ViewID As RelatedView,ViewFieldStates.Name As FieldState,BizEntitiesFields.VariantID As VariantID From ViewFields Inner Join (BizEntitiesFields Inner Join BizFieldsTypes on BizEntitiesFields.TypeID = BizFieldsTypes.ID  Inner Join ViewFieldClasses on BizEntitiesFields.FieldClassID = ViewFieldClasses.ID left Join BizEntitiesRelations on BizEntitiesFields.ID = BizEntitiesRelations.DestFieldID left Join Relations on BizEntitiesRelations.RelationID = Relations.ID ) on ViewFields.BizEntityFieldID = BizEntitiesFields.ID Inner Join Views on ViewFields.ViewID = Views.ID Inner Join ViewFieldStates on ViewFields.FieldState = ViewFieldStates.ID left Join ViewsRelations on ViewFields.ID = ViewsRelations.SourceFieldID Where ViewFields.ViewID = " + viewID.ToString() + " order by ViewFields.ID";

            return this.GetFromDB("Fields", sqlStatement, dataBase);
        }

        public DataSet GetAllViewsFields()
        {
            // Same columns as GetFields plus ViewFields.ViewID, and with no WHERE clause, so one
            // call returns the fields of every view for the builder to filter in memory. Relation,
            // variant and related-view columns stay NULL when absent, since they are not wrapped
            // in IsNull.
            string sqlStatement = "Select ViewFields.ViewID,ViewFields.ID,ViewFields.DisplayName,IsNull(ViewFields.DefaultValue,'') As DefaultValue,BizEntitiesFields.Name,BizEntitiesRelations.BizEntityID As RelatedBizID,BizEntitiesRelations.VariantID As RelatedVariantID, BizFieldsTypes.Name As DataType,BizEntitiesFields.FieldSize,IsNull(Relations.Name,'') As RelationType,BizEntitiesFields.BizEntityID As BizID, ViewFieldClasses.Name As FieldClass,IsNull(ViewFields.Formula,' ') As FieldFormula,ViewsRelations.ViewID As RelatedView,ViewFieldStates.Name As FieldState,BizEntitiesFields.VariantID As VariantID From ViewFields Inner Join (BizEntitiesFields Inner Join BizFieldsTypes on BizEntitiesFields.TypeID = BizFieldsTypes.ID  Inner Join ViewFieldClasses on BizEntitiesFields.FieldClassID = ViewFieldClasses.ID left Join BizEntitiesRelations on BizEntitiesFields.ID = BizEntitiesRelations.DestFieldID left Join Relations on BizEntitiesRelations.RelationID = Relations.ID ) on ViewFields.BizEntityFieldID = BizEntitiesFields.ID Inner Join Views on ViewFields.ViewID = Views.ID Inner Join ViewFieldStates on ViewFields.FieldState = ViewFieldStates.ID left Join ViewsRelations on ViewFields.ID = ViewsRelations.SourceFieldID ";
            return this.GetFromDB("Fields", sqlStatement, dataBase);
        }

        public DataSet GetBizFields(long BizID)
        {
            // Unlike the view-field queries, missing relation and variant IDs are turned into 0
            // here, which is why the builder tests them against "0". The relation and its type
            // come from one nested join, so RelationType is NULL where there is no relation. Rows
            // are sorted by field ID.
            string sqlStatement = "Select BizEntitiesFields.ID,BizEntitiesFields.GUID,IsNull(BizEntitiesRelations.BizEntityID,0) As RelatedBizEntityID,IsNull(BizEntitiesRelations.VariantID,0) As RelatedVariantID,BizEntitiesFields.Name,BizFieldsTypes.Name As DataType, BizEntitiesFields.FieldSize,Relations.Name As RelationType,BizEntitiesFields.IsMain, ViewFieldClasses.Name As FieldClass,IsNull(BizEntitiesFields.DefaultValue,'') As DefaultValue,IsNull(BizEntitiesFields.VariantID,0) As VariantID, IsNull(BizEntitiesFields.Description,'') As Description From BizEntitiesFields Inner join BizFieldsTypes on BizEntitiesFields.TypeID = BizFieldsTypes.ID left Join (BizEntitiesRelations Inner Join Relations on BizEntitiesRelations.RelationID = Relations.ID) on BizEntitiesFields.ID = BizEntitiesRelations.DestFieldID Inner Join ViewFieldClasses on BizEntitiesFields.FieldClassID = ViewFieldClasses.ID Where BizEntitiesFields.BizEntityID = " + BizID.ToString() + " order by  BizEntitiesFields.ID";

            return this.GetFromDB("BizFields", sqlStatement, dataBase);
        }

        public DataSet GetCommands(long ViewID)
        {
            // CommandDisplayName becomes an empty string when unset. WFName is what the builder
            // uses as the command's name.
            string sqlStatement = "Select ViewsCommands.WFName,Commands.Name as CommandType,IsNull(ViewsCommands.CommandDisplayName,'') AS CommandDisplayName  From ViewsCommands Inner Join Commands on ViewsCommands.CommandID = Commands.ID Where ViewsCommands.ViewID = " + ViewID.ToString();
            return this.GetFromDB("Commands", sqlStatement, dataBase);
        }

        public DataSet GetCommandsPermissions(long ViewID)
        {
            // CommandName here is the text the builder classifies by substring into Add, Edit,
            // Delete, Search, View, or an exact command match.
            string sqlStatement = "Select CommandsPermissions.ID,CommandsPermissions.CommandName,IsNull(CommandsPermissions.ActionText,'') As ActionText, CommandsPermissions.ActionTypeID From CommandsPermissions Where CommandsPermissions.ViewID = " + ViewID.ToString();
            return this.GetFromDB("CommandsPermissions", sqlStatement, dataBase);
        }

        public DataSet GetRecordsConditions(long PermissionID)
        {
            string sqlStatement = "Select ID,ConditionText,PermissionID,ActionID,IsNull(ActionText,'') As ActionText From RecordsConditions Where PermissionID = " + PermissionID.ToString();
            return this.GetFromDB("RecordsConditions", sqlStatement, dataBase);
        }

        public DataSet GetFieldsConditions(long PermissionID)
        {
            string sqlStatement = "Select ID,ConditionText,PermissionID,ActionID,IsNull(ActionText,'') As ActionText From FieldsConditions Where PermissionID = " + PermissionID.ToString();
            return this.GetFromDB("FieldsConditions", sqlStatement, dataBase);
        }

        public DataSet GetSourceBizEntitiesLinks(long BizEntityID)
        {
            // The source and destination link queries differ only in which end must equal the
            // entity. LinkType, Ordinal and Direction are resolved to names through inner joins,
            // so a link whose lookup ID has no matching row is not returned.
            string sqlStatement = "Select Links.ID,Links.Name,Links.SourceBizEntityID,Links.DestinationBizEntityID,LinksTypes.Name As LinkType,Ordinals.Name As Ordinal,LinksDirections.Name As Direction,IsNull(Links.SourceCondition,'') As SourceCondition,IsNull(Links.RemainingTypeStrategy,'') As RemainingTypeStrategy From Links Inner Join LinksTypes on Links.LinkTypeID = LinksTypes.ID Inner Join Ordinals On Links.OrdinalID = Ordinals.ID Inner Join LinksDirections On Links.DirectionID = LinksDirections.ID Where Links.SourceBizEntityID = " + BizEntityID.ToString();
            return this.GetFromDB("Links", sqlStatement, dataBase);
        }

        public DataSet GetDestinationBizEntitiesLinks(long BizEntityID)
        {
            string sqlStatement = "Select Links.ID,Links.Name,Links.SourceBizEntityID,Links.DestinationBizEntityID,LinksTypes.Name As LinkType,Ordinals.Name As Ordinal,LinksDirections.Name As Direction,IsNull(Links.SourceCondition,'') As SourceCondition,IsNull(Links.RemainingTypeStrategy,'') As RemainingTypeStrategy From Links Inner Join LinksTypes on Links.LinkTypeID = LinksTypes.ID Inner Join Ordinals On Links.OrdinalID = Ordinals.ID Inner Join LinksDirections On Links.DirectionID = LinksDirections.ID Where Links.DestinationBizEntityID = " + BizEntityID.ToString();
            return this.GetFromDB("Links", sqlStatement, dataBase);
        }

        public DataSet GetLinksPoints(long LinkID)
        {
            // SourceID is returned under the alias FieldName, which is what LinkPoint receives.
            string sqlStatement = "Select LinksPoints.ID,LinksPoints.SourceID As FieldName From LinksPoints Where LinksPoints.LinkID = " + LinkID.ToString();
            return this.GetFromDB("LinksPoints", sqlStatement, dataBase);
        }

        public DataSet GetLinksMappings(long LinkID)
        {
            // The mapping place is returned by name through an inner join on LinkMappingPlaces.
            string sqlStatement = "Select LinksMapping.ID,LinksMapping.Source,LinksMapping.Destination,LinkMappingPlaces.Name As LinkMappingPlace From LinksMapping Inner Join LinkMappingPlaces On LinksMapping.LinkMappingPlaceID = LinkMappingPlaces.ID Where LinksMapping.LinkID = " + LinkID.ToString();
            return this.GetFromDB("LinksMapping", sqlStatement, dataBase);
        }

        public DataSet GetViewsLinks()
        {
            // Views is joined twice, under the aliases Views1 and Views2, to return the form of
            // both the source and the destination view. The builder needs these for its
            // form-and-view lookups.
            string sqlStatement = "Select ViewsLinks.SourceViewID,ViewsLinks.SourceDisplayName,ViewsLinks.DestViewID,ViewsLinks.DestDisplayName,ViewsLinks.LinkID,Views1.FormID As SourceFormID,Views2.FormID As DestFormID From ViewsLinks inner join Views Views1 on ViewsLinks.SourceViewID = Views1.ID Inner join Views Views2 on ViewsLinks.DestViewID = Views2.ID";
            return this.GetFromDB("ViewsLinks", sqlStatement, dataBase);
        }

        public DataSet GetBizEntityViews(long BizEntityID)
        {
            // Only views with a form are returned, since the builder resolves each one by form ID
            // and view ID.
            string sqlStatement = "Select ID As ViewID,FormID From Views Where (FormID is not null) AND  BizEntityID = " + BizEntityID.ToString();
            return this.GetFromDB("Views", sqlStatement, dataBase);
        }

        public DataSet GetBizEntityInstances(string tableName)
        {
            // The entity name is used as a quoted identifier: it is wrapped in double quotes and
            // each embedded double quote is doubled. For example, Order"X becomes "Order""X". A
            // null name becomes "".
            string sqlStatement = "Select * From \"" + (tableName ?? "").Replace("\"", "\"\"") + "\"";
            return this.GetFromDB("Instances", sqlStatement, dataBase);
        }

        public DataSet GetLanguage()
        {
            // Selects every language row; the builder reads only the first.
            string sqlStatement = "Select LanguageName,RightToLeft From Languages";
            return this.GetFromDB("Languages", sqlStatement, dataBase);
        }

        public DataSet GetDatabaseInfo()
        {
            // The builder reads only the first row of this result.
            string sqlStatement = "Select ServerName,dbName,IntegratedSecurity,UName,pswd From DatabaseInfo";
            return this.GetFromDB("DatabaseInfo", sqlStatement, dataBase);
        }

        public DataSet GetReports()
        {
            // Select * makes the builder depend on the Reports column names, not on their order.
            string sqlStatement = "Select * From Reports ";
            return this.GetFromDB("Reports", sqlStatement, dataBase);
        }

        /// <summary>
        /// This method returns a data set of all the columns of the report which ID is supplied
        /// </summary>
        /// <param name="reportID">The ID of the report.</param>
        /// <returns>Data set containing all columns of the required report.</returns>
        public DataSet GetReportColumns(long reportID)
        {
            // Each report helper filters by ReportID and returns all columns. The builder reads
            // columns and filters by column name, and reads the chart and histogram results
            // through Tables[0].
            string sqlStatement = "Select * From ReportColumns where ReportID = " + reportID.ToString();
            return this.GetFromDB("ReportColumns", sqlStatement, dataBase);
        }

        /// <summary>
        /// This method returns a data set of all the filters of the report which ID is supplied
        /// </summary>
        /// <param name="reportID">The ID of the report.</param>
        /// <returns>Data set containing all filters of the required report.</returns>
        public DataSet GetReportFilters(long reportID)
        {
            string sqlStatement = "Select * From ReportFilters where ReportID = " + reportID.ToString();
            return this.GetFromDB("ReportFilters", sqlStatement, dataBase);
        }

        /// <summary>
        /// This method returns a data set of all the charts of the report which ID is supplied
        /// </summary>
        /// <param name="reportID">The ID of the report.</param>
        /// <returns>Data set containing all charts of the required report.</returns>
        public DataSet GetReportChart(long reportID)
        {
            string sqlStatement = "Select * From ReportChart where ReportID = " + reportID.ToString();
            return this.GetFromDB("ReportChart", sqlStatement, dataBase);
        }

        /// <summary>
        /// This method returns a data set of all the histrograms of the report which ID is supplied
        /// </summary>
        /// <param name="reportID">The ID of the report.</param>
        /// <returns>Data set containing all histrograms of the required report.</returns>
        public DataSet GetReportHistogram(long reportID)
        {
            string sqlStatement = "Select * From ReportHistogram where ReportID = " + reportID.ToString();
            return this.GetFromDB("ReportHistogram", sqlStatement, dataBase);
        }

        /// <summary>
        /// This method returns a data set of all the y axises of the chart of the report which ID is supplied
        /// </summary>
        /// <param name="reportID">The ID of the report.</param>
        /// <returns>Data set containing all y axises of the required chart.</returns>
        public DataSet GetReportYChart(long reportID)
        {
            string sqlStatement = "Select * From ReportYChart where ReportID = " + reportID.ToString();
            return this.GetFromDB("ReportYChart", sqlStatement, dataBase);
        }

        /// <summary>
        /// This method returns a data set of all the y axises of the histrogram of the report which ID is supplied
        /// </summary>
        /// <param name="reportID">The ID of the report.</param>
        /// <returns>Data set containing all y axises of the required histogram.</returns>
        public DataSet GetReportYHistogram(long reportID)
        {
            string sqlStatement = "Select * From ReportYHistogram where ReportID = " + reportID.ToString();
            return this.GetFromDB("ReportYHistogram", sqlStatement, dataBase);
        }

        /// <summary>
        /// This module will execute the select statement supplied and returns a 
        /// filled Data Table
        /// </summary>
        /// <param name="tableName">Data Table Name To be returned</param>
        /// <param name="sqlStatement">Sql Select Statement</param>
        /// <param name="dataBaseType">Type of the database to connect to (MSSQL or Firebird).</param>
        /// <returns>Data Table containing the result from executing the in SQL Statement</returns>
        private DataSet GetFromDB(string tableName, string sqlStatement, string dataBaseType)
        {
            // The DataSet is filled under tableName so callers can look results up by that name.
            // With an unrecognised dataBaseType it is returned with no tables.
            DataSet DS = new DataSet();
            // Exact, case-sensitive match on the provider name.
            if (dataBaseType == "MSSQL")
            {
                //Create Sql Connection
                SqlConnection myConnection = new SqlConnection(this.connectionString);

                // Create a command
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = myConnection;
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandText = sqlStatement;
                // SqlCommand.CommandTimeout is in seconds, so queries may run up to 500 seconds.
                myCommand.CommandTimeout = 500;

                //Create Data Adapter
                SqlDataAdapter DA = new SqlDataAdapter();
                DA.SelectCommand = myCommand;

                // Fill opens the connection itself when it is closed and closes it again when
                // done, so on normal return the connection is already closed.
                DA.Fill(DS, tableName);

                // This close only acts if the connection was left open.
                if (myConnection.State == ConnectionState.Open)
                {
                    myConnection.Close();
                }

                return DS;
            }
            else if (dataBaseType == "FireBird")
            {
                //convert the TSql statement to match firebird
                sqlStatement = sqlStatement.Replace("IsNull", "coalesce");

                //fill the data set using the firebird data adapter.
                FbDataAdapter adapter = new FbDataAdapter(sqlStatement, firebirdConnectionString);
                // Before this, every occurrence of the text IsNull anywhere in the statement is
                // replaced with coalesce; for example, IsNull(ActionText,'') becomes
                // coalesce(ActionText,''). The adapter is given the connection string, so it
                // creates and manages its own connection, and with Pooling=false each call opens a
                // fresh one.
                adapter.Fill(DS, tableName);
                return DS;
            }
            // Reached only when dataBaseType is neither "MSSQL" nor "FireBird".
            return DS;

        }
    }
}
