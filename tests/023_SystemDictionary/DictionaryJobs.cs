/*
 * Builds a Firebird database from the schema and data scripts, runs the dictionary reader against
 * it, and flattens the object graph it returns into newline-joined text that the tests compare
 * line by line. Build and BuildWithTwoLinks both call MakeDatabase first, so the database exists
 * before the reader is called; MakeDatabase's optional rows let a job add data on top of the
 * shipped scripts. The reader gets a progress window, and Build reads the window's label and bar
 * back afterwards to see how far the build went. Name and Variants keep the printing of optional
 * and nested variants uniform.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using ProgressForms;
using SystemDictionary;

namespace Tests.SystemDictionary
{
    /// <summary>Jobs run in the program folder (see AppHost); each returns the text to check.</summary>
    public static class DictionaryJobs
    {
        /// <summary>
        /// Makes Resources\SystemDictionary.fdb from the shipped schema and DictionaryData.sql,
        /// builds the dictionary as the BizForge factory does, and describes what it read.
        /// </summary>
        public static string Build()
        {
            // Runs before the reader so the database file and its rows exist when the dictionary
            // is read.
            MakeDatabase();
            // The same window is read back on the next output line, so it must be the instance
            // passed to the reader.
            ProgressFrm2 frm = new ProgressFrm2();
            SystemDic dic = new AccessSystemDicReader().SysDicHierarchyBuilder(frm);

            List<string> o = new List<string>();
            // The label and bar keep their last state, e.g. "progress Building Reports 16/16" when
            // all stages ran to the end.
            o.Add("progress " + frm.actionLabel.Text + " " + frm.progressBar2.Value + "/" + frm.progressBar2.Maximum);
            foreach (BizEntity e in dic.BizEntities)
            {
                // A missing main field prints as empty; variants print recursively, e.g.
                // "VIP[0](Gold[1]())" is VIP with no fields, holding Gold with one field and no
                // further variants.
                o.Add("entity " + e.Name + " " + e.GUID + " main=" + (e.MainField == null ? "" : e.MainField.Name) + " variants=" + Variants(e.Variants));
                foreach (BizField f in e.Fields)
                {
                    // The rel part is entity/relation type/variant, so a field with none of them
                    // reads "rel=//" in the expected text.
                    o.Add("  field " + f.Name + ":" + f.DataType + ":" + f.Size + " variant=" + Name(f.FieldVariant) + " rel=" + (f.RelatedBizEntity == null ? "" : f.RelatedBizEntity.Name) + "/" + f.RelationType + "/" + Name(f.RelatedVariant) + " default=" + f.DefaultValue + " " + f.Description);
                }
                foreach (DataRow r in e.Instances.Rows)
                {
                    // Each instance row prints its cells joined by '|'; DBNull prints as an empty
                    // string, so "2|Bob|False|" ends with an empty last cell.
                    o.Add("  row " + string.Join("|", Array.ConvertAll(r.ItemArray, v => v.ToString())));
                }
                foreach (Link l in e.SourceLinks)
                {
                    // Only the first mapping and first link point are printed, so every source
                    // link is expected to have at least one of each.
                    o.Add("  link " + l.Name + " " + l.SourceBizEntity.Name + "->" + l.DestinationBizEntity.Name + " " + l.LinkType + " " + l.Ordinal + " " + l.Direction + " map " + l.LinkMappings[0].Source + "->" + l.LinkMappings[0].Destination + "@" + l.LinkMappings[0].Place + " point " + l.LinkPoints[0].SourceFieldName);
                }
                // Incoming links and views are reduced to counts; their details are printed from
                // the form's views.
                o.Add("  in " + e.DestinationLinks.Count + " views " + e.Views.Count);
            }
            // The global:: prefix is needed because, inside namespace Tests.SystemDictionary, a
            // bare SystemDictionary would name this test namespace, and Form alone would also
            // clash with the WinForms Form.
            foreach (global::SystemDictionary.Form form in dic.Forms)
            {
                o.Add("form " + form.Name + " '" + form.DisplayName + "'");
                foreach (global::SystemDictionary.View v in form.Views)
                {
                    // Report views have no entity, so the entity part prints empty.
                    o.Add("  view " + v.Name + " " + v.Type + " entity=" + (v.ViewBizEntity == null ? "" : v.ViewBizEntity.Name));
                    foreach (ViewField f in v.Fields)
                    {
                        o.Add("    field " + f.Name + " '" + f.DisplayName + "' " + f.DataType + " " + f.FieldState + " default=" + f.DefaultValue + " related=" + (f.RelatedView == null ? "" : f.RelatedView.Name));
                    }
                    foreach (Command c in v.Commands)
                    {
                        StringBuilder p = new StringBuilder();
                        for (int i = 0; i < c.Parameters.Count; i++)
                        {
                            // Each parameter adds " name:type:field", e.g. "
                            // @Number:nvarchar(20):Number".
                            p.Append(" " + c.Parameters[i].Name + ":" + c.Parameters[i].Type + ":" + c.Parameters[i].BizFieldName);
                        }
                        o.Add("    command " + c.Name + " " + c.Type + " '" + c.DisplayName + "'" + p);
                    }
                    foreach (CommandPermission c in v.CommandsPermissions)
                    {
                        // Record and field conditions are only counted, not printed.
                        o.Add("    permission " + c.CommandName + " as " + c.DisplayName + " action " + c.ActionType + " '" + c.DefaultMessage + "' records " + c.RecordsConditions.Count + " fields " + c.FieldsConditions.Count);
                    }
                    if (v.ViewBizEntity == null)
                    {
                        continue; // a report view: no entity, no links
                    }
                    foreach (Link l in v.SourceLinks)
                    {
                        o.Add("    link to " + l.OtherParticipantView.Name + " '" + l.DisplayName + "'");
                    }
                    foreach (Link l in v.DestinationLinks)
                    {
                        o.Add("    link from " + l.OtherParticipantView.Name + " '" + l.DisplayName + "'");
                    }
                }
            }
            List<string> acts = new List<string>();
            foreach (global::SystemDictionary.InvokeActivity a in dic.InvokeActivities)
            {
                acts.Add(a.Name + ":" + a.BizEntityName + ":" + a.Type);
            }
            // Sorting makes the line independent of the order in which the collection yields the
            // activities.
            acts.Sort();
            o.Add("invokes " + string.Join(" ", acts.ToArray()));
            foreach (global::SystemDictionary.Menu m in dic.Menus)
            {
                // Only the first submenu of each top-level menu is printed.
                o.Add("menu " + m.Name + " " + m.Type + " > " + m.Menus[0].Name + " " + m.Menus[0].FormName + " " + m.Menus[0].Level);
            }
            foreach (Report r in dic.Reports)
            {
                o.Add("report " + r.Name + " '" + r.DisplayName + "' " + r.ProcessName + " tabular=" + r.IsTabular + " chart=" + r.IsChart + " histogram=" + (r.MyHistogram != null));
                foreach (ReportColumn c in r.Columns)
                {
                    o.Add("  column " + c.Name + " " + c.Alignment + " " + c.Width + " " + c.OrderBy + " " + c.Visible + " " + c.GroupBy);
                }
                // Only the first filter and first Y value are printed, and MyChart is read without
                // a null check, so each report is expected to have a filter and a chart.
                o.Add("  filter " + r.Filters[0].BizEntity + "." + r.Filters[0].BizField + " " + r.Filters[0].Parameter);
                o.Add("  chart " + r.MyChart.XAxis + " " + r.MyChart.Type + " " + r.MyChart.ShowLabels + " y=" + r.MyChart.YValues[0].YAxis);
            }
            // Both static classes are read after the build, so their values show what the build
            // left there.
            o.Add("language " + Internationalization.Language + " " + Internationalization.RightToLeft);
            o.Add("database " + DatabaseInfo.ServerName + " " + DatabaseInfo.DBName + " " + DatabaseInfo.IntegratedSecurity);
            return string.Join("\n", o.ToArray());
        }

        /// <summary>
        /// The same dictionary with a second link from Customer to Order: each side reads both.
        /// </summary>
        public static string BuildWithTwoLinks()
        {
            // The extra Links row runs after both scripts, so it is added to the data the scripts
            // already inserted.
            MakeDatabase("INSERT INTO Links VALUES (2, 'CustomerInvoices', 1, 2, 1, 1, 1, NULL, NULL)");
            // This window is never read; it only satisfies the reader's parameter.
            SystemDic dic = new AccessSystemDicReader().SysDicHierarchyBuilder(new ProgressFrm2());
            List<string> o = new List<string>();
            foreach (BizEntity e in dic.BizEntities)
            {
                // Each entity becomes one line of outgoing then incoming link names, e.g. "Order
                // out in CustomerOrders CustomerInvoices".
                string links = e.Name + " out";
                foreach (Link l in e.SourceLinks)
                {
                    links += " " + l.Name;
                }
                links += " in";
                foreach (Link l in e.DestinationLinks)
                {
                    links += " " + l.Name;
                }
                o.Add(links);
            }
            return string.Join("\n", o.ToArray());
        }

        /// <summary>
        /// Makes Resources\SystemDictionary.fdb from the shipped schema and DictionaryData.sql,
        /// then adds the given rows.
        /// </summary>
        static void MakeDatabase(params string[] rows)
        {
            // The database file is placed in the Resources folder under the program's startup
            // folder.
            string db = Path.Combine(Path.Combine(Application.StartupPath, "Resources"), "SystemDictionary.fdb");
            // ServerType=1 selects the embedded server, and Pooling=false means disposing the
            // connection closes it instead of keeping it open in a pool.
            string cs = "ServerType=1;User=DBUSER;Password=YOUR_PASSWORD;Dialect=3;Pooling=false;Database=" + db
                + ";ClientLibrary=" + ConfigurationManager.AppSettings["FirebirdClientLibrary"];
            // Creates the empty database file before the connection below opens it.
            FbConnection.CreateDatabase(cs);
            using (FbConnection c = new FbConnection(cs))
            {
                c.Open();
                // Order matters: the schema script runs first so the tables exist before
                // DictionaryData.sql inserts into them.
                foreach (string f in new string[] { Path.Combine(Path.Combine(Application.StartupPath, "Resources"), "SystemDictionary.sql"), Path.Combine(Application.StartupPath, "DictionaryData.sql") })
                {
                    // Parse splits the script text into statements, which the batch then runs one
                    // by one on the open connection.
                    FbScript script = new FbScript(File.ReadAllText(f));
                    script.Parse();
                    FbBatchExecution batch = new FbBatchExecution(c);
                    batch.AppendSqlStatements(script);
                    batch.Execute();
                }
                // Extra rows run last, each as its own command, after both scripts have filled the
                // tables.
                foreach (string row in rows)
                {
                    new FbCommand(row, c).ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// A missing variant prints as an empty string, so optional variants never throw while
        /// printing.
        /// </summary>
        static string Name(Variant v)
        {
            return v == null ? "" : v.Name;
        }

        /// <summary>
        /// Recursion follows nested variants to any depth; an empty collection yields "", which is
        /// why a leaf prints as "()".
        /// </summary>
        static string Variants(VariantsCollection vs)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Variant v in vs)
            {
                sb.Append(v.Name + "[" + v.Fields.Count + "](" + Variants(v.Variants) + ")");
            }
            return sb.ToString();
        }
    }
}
