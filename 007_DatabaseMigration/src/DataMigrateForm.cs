/*
 * Runs a four-page wizard that brings an existing SQL Server database in line with the entity
 * model exposed by a BizEntityCollection. CheckToMigrateDatabase opens the dialog when bl reports
 * that the database exists. Leaving the first page starts a background thread that reads the old
 * schema through PrepareOldDataSet and lists the columns whose type changed, so the user can pick
 * an action for each one. Leaving that page backs up the database and starts MigrateData on a
 * second thread, which builds T-SQL for each entity and hands it to bl.MigrateDatabase. timer1
 * polls that thread and then shows the log; Cancel restores the backup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Form = System.Windows.Forms.Form;

using SystemDictionary;
using WinControls.TreeListView;
using DatabaseMigration;
using Microsoft.SqlServer.Management.Smo;
using System.Threading;

namespace DatabaseMigration
{
    /// <summary>
    /// Holds the wizard and all of the migration logic. Old tables are matched to entities, and old
    /// columns to fields, by their GUID extended property rather than by name, which is what lets
    /// renames be detected.
    /// </summary>
    public class DataMigrateForm : Form
    {
        /// <summary>
        /// Ticks every 1000 ms while migration runs; timer1_Tick stops it once MyThread is no
        /// longer alive.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Pages run in the order startStep1, intermediateStep2, intermediateStep3,
        /// intermediateStep1. CurrentStepIndex 0 is therefore the welcome page, 1 the column-action
        /// tree, 2 the progress page and 3 the log.
        /// </summary>
        private WizardBase.WizardControl stiWizardMG;
        private WizardBase.StartStep startStep1;
        private WizardBase.IntermediateStep intermediateStep1;
        private WizardBase.IntermediateStep intermediateStep2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Offers Delete Record and Convert To Default; picking one copies the choice onto each
        /// checked column node.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbAction;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Table nodes are entities and child nodes are columns whose type changed. Each child's
        /// first subitem holds its action text, which GetNodeSubItem reads back during script
        /// generation.
        /// </summary>
        private WinControls.TreeListView.TreeListView treeListView1;
        private WinControls.TreeListView.ContainerColumnHeader ColumnName;
        private WinControls.TreeListView.ContainerColumnHeader Action;
        private WizardBase.IntermediateStep intermediateStep3;
        /// <summary>
        /// Filled by MigrateData in equal integer steps, one per entity.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblstatus;
        /// <summary>
        /// Read-only multiline box on the last page; timer1_Tick writes the grouped migration log
        /// into it.
        /// </summary>
        private System.Windows.Forms.TextBox lblLog;
        /// <summary>
        /// Wait image shown while FillTreeListView loads the old schema; its UI delegate hides it
        /// again.
        /// </summary>
        protected System.Windows.Forms.PictureBox waitPicBox;
        /// <summary>
        /// Thread running MigrateData. timer1_Tick polls IsAlive on it, and Cancel aborts it before
        /// restoring the backup.
        /// </summary>
        private Thread MyThread;
        /// <summary>
        /// Thread running FillTreeListView. It is recreated on each Next click and only started
        /// from page 0 while the tree is empty.
        /// </summary>
        private Thread listThread;
        /// <summary>
        /// SMO server built in the constructor. It is used for the backup, the restore, reading the
        /// backup directory and ending connections on cancel.
        /// </summary>
        private Server _myServer;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Performs the backup before migration and the restore on cancel.
        /// </summary>
        DatabaseManager dbm = new DatabaseManager();
        /// <summary>
        /// Outcome that CheckToMigrateDatabase returns as its name string.
        /// </summary>
        private enum Status
        {
            /// <summary>
            /// Initial value; it is also what CheckToMigrateDatabase returns when the database was
            /// not reported as existing.
            /// </summary>
            NotConnected,
            /// <summary>
            /// Set after the backup and just before MigrateData starts; Cancel restores the backup
            /// only in this state.
            /// </summary>
            Strarted,
           /// <summary>
           /// Set by Cancel when it restored the backup or stopped the tree loader.
           /// </summary>
           Canceled,
           /// <summary>
           /// Set by Finish.
           /// </summary>
           Closed
        }
        /// <summary>
        /// Script text accumulated by MigrateData. It is cleared after each entity's batch is sent,
        /// so a batch holds that entity's statements plus anything appended before it.
        /// </summary>
        private string NewScript = "";
        /// <summary>
        /// Message of any exception that escapes MigrateData; timer1_Tick shows it once the thread
        /// ends. An empty string means no exception was caught.
        /// </summary>
        private string migrateError = "";
        Status _status = Status.NotConnected;
        /// <summary>
        /// Target database name; it also forms the backup file name.
        /// </summary>
        private string _database = "";
        /// <summary>
        /// Folder prefix for the backup file, joined directly to the database name.
        /// </summary>
        private string _path = "";
        private string _connection = "";
        /// <summary>
        /// Form-level BLManual. The constructor sets its Connection, and CheckToMigrateDatabase
        /// re-points it at the target database.
        /// </summary>
        BLManual bl = new BLManual();
        /// <summary>
        /// Pairs of (entity, referenced entity), one for each relational field, filled by
        /// MigrateData. They are used to drop foreign keys that point at a table before that table
        /// is rebuilt.
        /// </summary>
        DataTable dt_FK = new DataTable();
        /// <summary>
        /// Maps a table GUID to the old table name. Its columns and key are set in
        /// DataMigrateForm_Load and its rows are refilled by PrepareOldDataSet, so Load must run
        /// first.
        /// </summary>
        DataTable tables_guid = new DataTable();

        public string Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }
        /// <summary>
        /// Prefix for the backup file Path + Database + ".bak", so it needs a trailing separator.
        /// For example, Path D:\Bak\ and Database Sales give D:\Bak\Sales.bak.
        /// </summary>
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }
        /// <summary>
        /// Name of the database being migrated. NextClick backs it up, and Cancel restores it and
        /// ends its processes.
        /// </summary>
        public string Database
        {
            get { return _database; }
            set { _database = value; }
        }
        public Server MyServer
        {
            get { return _myServer; }
            set { _myServer = value; }
        }

        /// <summary>
        /// Disposes the designer container, which owns timer1, and then lets the base class dispose
        /// the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The wizard steps are added in page order, the timer is set to a
        /// one-second tick, and the step-change, Next, Finish and Cancel events are routed to the
        /// handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataMigrateForm));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.stiWizardMG = new WizardBase.WizardControl();
            this.startStep1 = new WizardBase.StartStep();
            this.label1 = new System.Windows.Forms.Label();
            this.intermediateStep2 = new WizardBase.IntermediateStep();
            this.treeListView1 = new WinControls.TreeListView.TreeListView();
            this.ColumnName = new WinControls.TreeListView.ContainerColumnHeader();
            this.Action = new WinControls.TreeListView.ContainerColumnHeader();
            this.cmbAction = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.intermediateStep3 = new WizardBase.IntermediateStep();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblstatus = new System.Windows.Forms.Label();
            this.intermediateStep1 = new WizardBase.IntermediateStep();
            this.lblLog = new System.Windows.Forms.TextBox();
            this.waitPicBox = new System.Windows.Forms.PictureBox();
            this.startStep1.SuspendLayout();
            this.intermediateStep2.SuspendLayout();
            this.intermediateStep3.SuspendLayout();
            this.intermediateStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.waitPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // stiWizardMG
            // 
            this.stiWizardMG.BackButtonEnabled = false;
            this.stiWizardMG.BackButtonVisible = true;
            this.stiWizardMG.CancelButtonEnabled = true;
            this.stiWizardMG.CancelButtonVisible = true;
            this.stiWizardMG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stiWizardMG.EulaButtonEnabled = true;
            this.stiWizardMG.EulaButtonText = "eula";
            this.stiWizardMG.EulaButtonVisible = false;
            this.stiWizardMG.HelpButtonEnabled = true;
            this.stiWizardMG.HelpButtonVisible = false;
            this.stiWizardMG.Location = new System.Drawing.Point(0, 0);
            this.stiWizardMG.Name = "stiWizardMG";
            this.stiWizardMG.NextButtonEnabled = true;
            this.stiWizardMG.NextButtonVisible = true;
            this.stiWizardMG.Size = new System.Drawing.Size(617, 336);
            this.stiWizardMG.WizardSteps.AddRange(new WizardBase.WizardStep[] {
            this.startStep1,
            this.intermediateStep2,
            this.intermediateStep3,
            this.intermediateStep1});
            this.stiWizardMG.CurrentStepIndexChanged += new System.EventHandler(this.stiWizardMG_CurrentStepIndexChanged);
            this.stiWizardMG.FinishButtonClick += new System.EventHandler(this.stiWizardMG_FinishClick);
            this.stiWizardMG.NextButtonClick += new WizardBase.GenericCancelEventHandler<WizardBase.WizardControl>(this.stiWizardMG_NextClick);
            this.stiWizardMG.CancelButtonClick += new System.EventHandler(this.stiWizardMG_CancelClick);
            // 
            // startStep1
            // 
            this.startStep1.BindingImage = ((System.Drawing.Image)(resources.GetObject("startStep1.BindingImage")));
            this.startStep1.Controls.Add(this.label1);
            this.startStep1.Icon = null;
            this.startStep1.Name = "startStep1";
            this.startStep1.Subtitle = "This wizard used when need to migrate database";
            this.startStep1.Title = "Welcome to Database Migration Wizard..";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(171, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(407, 107);
            this.label1.TabIndex = 2;
            this.label1.Text = " You already has this database,Do you want to migrate database ? if yes press \"Migrate\" else press \"Cancel\"";
            // 
            // intermediateStep2
            // 
            this.intermediateStep2.BindingImage = ((System.Drawing.Image)(resources.GetObject("intermediateStep2.BindingImage")));
            this.intermediateStep2.Controls.Add(this.treeListView1);
            this.intermediateStep2.Controls.Add(this.cmbAction);
            this.intermediateStep2.Controls.Add(this.label3);
            this.intermediateStep2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.intermediateStep2.Name = "intermediateStep2";
            this.intermediateStep2.Subtitle = "Use this page to set an action to do if data conversion faild while migration tables..";
            this.intermediateStep2.Title = "Loading old database schema..";
            // 
            // treeListView1
            // 
            this.treeListView1.BorderStyle = (WinControls.TreeListView.Enums.BorderStyle_PA)8;
            this.treeListView1.CheckBoxes = true;
            this.treeListView1.CheckBoxSelection = System.Windows.Forms.ItemActivation.OneClick;
            this.treeListView1.CheckBoxStyle = (WinControls.TreeListView.Enums.CheckBoxStyle)1;
            this.treeListView1.ColumnHeaderStyles = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.treeListView1.Columns.AddRange(new WinControls.TreeListView.ContainerColumnHeader[] {
            this.ColumnName,
            this.Action});
            this.treeListView1.ColumnSortColor = System.Drawing.Color.SteelBlue;
            this.treeListView1.ColumnTrackingColor = System.Drawing.Color.Gainsboro;
            this.treeListView1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.treeListView1.Location = new System.Drawing.Point(0, 62);
            this.treeListView1.Name = "treeListView1";
            this.treeListView1.RowSelectColor = System.Drawing.Color.LightYellow;
            this.treeListView1.RowTrackingColor = System.Drawing.Color.Gainsboro;
            this.treeListView1.Size = new System.Drawing.Size(406, 234);
            this.treeListView1.TabIndex = 15;
            // 
            // ColumnName
            // 
            this.ColumnName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ColumnName.Text = "Column Name";
            this.ColumnName.Width = 232;
            // 
            // Action
            // 
            this.Action.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Action.Text = "Action";
            // 
            // cmbAction
            // 
            this.cmbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAction.FormattingEnabled = true;
            this.cmbAction.Items.AddRange(new object[] {
            "Delete Record",
            "Convert To Default"});
            this.cmbAction.Location = new System.Drawing.Point(426, 162);
            this.cmbAction.Name = "cmbAction";
            this.cmbAction.Size = new System.Drawing.Size(121, 21);
            this.cmbAction.TabIndex = 13;
            this.cmbAction.SelectedIndexChanged += new System.EventHandler(this.cmbAction_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(423, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(173, 83);
            this.label3.TabIndex = 12;
            this.label3.Text = "While migartion process,some tables rows need to be convert as changes request.So please select the action to do to save your data upon the selected columns:";
            // 
            // intermediateStep3
            // 
            this.intermediateStep3.BindingImage = ((System.Drawing.Image)(resources.GetObject("intermediateStep3.BindingImage")));
            this.intermediateStep3.Controls.Add(this.progressBar1);
            this.intermediateStep3.Controls.Add(this.lblstatus);
            this.intermediateStep3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.intermediateStep3.Name = "intermediateStep3";
            this.intermediateStep3.Subtitle = "This process will take several minutes..";
            this.intermediateStep3.Title = "Migration Process..";
            // 
            // progressBar1
            // 
            this.progressBar1.ForeColor = System.Drawing.Color.YellowGreen;
            this.progressBar1.Location = new System.Drawing.Point(3, 97);
            this.progressBar1.Maximum = 1000000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(611, 35);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 9;
            // 
            // lblstatus
            // 
            this.lblstatus.Location = new System.Drawing.Point(0, 61);
            this.lblstatus.Name = "lblstatus";
            this.lblstatus.Size = new System.Drawing.Size(614, 33);
            this.lblstatus.TabIndex = 8;
            // 
            // intermediateStep1
            // 
            this.intermediateStep1.BindingImage = ((System.Drawing.Image)(resources.GetObject("intermediateStep1.BindingImage")));
            this.intermediateStep1.Controls.Add(this.lblLog);
            this.intermediateStep1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.intermediateStep1.Name = "intermediateStep1";
            // 
            // lblLog
            // 
            this.lblLog.BackColor = System.Drawing.SystemColors.Control;
            this.lblLog.Location = new System.Drawing.Point(0, 62);
            this.lblLog.Multiline = true;
            this.lblLog.Name = "lblLog";
            this.lblLog.ReadOnly = true;
            this.lblLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lblLog.Size = new System.Drawing.Size(617, 234);
            this.lblLog.TabIndex = 5;
            // 
            // waitPicBox
            // 
            this.waitPicBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.waitPicBox.Image = ((System.Drawing.Image)(resources.GetObject("waitPicBox.Image")));
            this.waitPicBox.Location = new System.Drawing.Point(171, 134);
            this.waitPicBox.Name = "waitPicBox";
            this.waitPicBox.Size = new System.Drawing.Size(72, 66);
            this.waitPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.waitPicBox.TabIndex = 17;
            this.waitPicBox.TabStop = false;
            this.waitPicBox.Visible = false;
            // 
            // DataMigrateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 336);
            this.ControlBox = false;
            this.Controls.Add(this.waitPicBox);
            this.Controls.Add(this.stiWizardMG);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DataMigrateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Database Migration Wizard";
            this.Load += new System.EventHandler(this.DataMigrateForm_Load);
            this.startStep1.ResumeLayout(false);
            this.intermediateStep2.ResumeLayout(false);
            this.intermediateStep3.ResumeLayout(false);
            this.intermediateStep1.ResumeLayout(false);
            this.intermediateStep1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.waitPicBox)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the SMO Server over a SqlConnection for the given connection string. bl gets the
        /// same string, which CheckToMigrateDatabase later re-points at the target database.
        /// </summary>
        public DataMigrateForm(string connection)
        {
            Application.EnableVisualStyles();
            InitializeComponent();
            System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(connection);
            bl.Connection = connection;
            Microsoft.SqlServer.Management.Common.ServerConnection SqlCS = new Microsoft.SqlServer.Management.Common.ServerConnection(cn);
            MyServer = new Server(SqlCS);
        }
        /// <summary>
        /// Reads the old schema into a DataSet with one DataTable per user table. Each table holds
        /// that table's column rows, keyed by each column's GUID extended property. As a side
        /// effect it refills tables_guid with (table GUID, table name) pairs. Tables named in the
        /// fixed list are skipped, and the ID column is left out of each table.
        /// </summary>
        DataSet PrepareOldDataSet()
        {
            BLManual bl = new BLManual();
            DataSet dsOld = new DataSet();
            // Clearing first lets the method run once for the tree and again for the migration
            // without duplicate-key errors on tables_guid.
            tables_guid.Rows.Clear();
            DataTable dtExtendedProp = new DataTable();
            DataTable dtColumnExtended = new DataTable();
            // Lists the table-level extended properties under dbo, keyed on objname so that a
            // table's property value can be found by table name. Setting this key requires each
            // table to carry at most one such property.
            dtExtendedProp = bl.Get(@"SELECT objtype, objname, name, value FROM fn_listextendedproperty (NULL, 'schema', 'dbo', 'table', default, NULL, NULL);", "ExtendedProperites").Tables[0];
            dtExtendedProp.PrimaryKey = new DataColumn[] { dtExtendedProp.Columns["objname"] };
            DataTable _dt_tables = new DataTable();
            _dt_tables = bl.GetOldDatabaseTables();
            DataTable _dt_columns = new DataTable();
            _dt_columns = bl.GetOldDatabaseColumns();
            // Extra column, filled for each row below with that column's GUID property.
            _dt_columns.Columns.Add("GUID");
            dsOld.Tables.Clear();
            for (int i = 0; i < _dt_tables.Rows.Count; i++)
            {
                // Tables in this name list stay out of both the DataSet and tables_guid, so
                // MigrateData neither rebuilds, renames nor drops them.
                if (_dt_tables.Rows[i]["Table_Name"].ToString() != "Users" && _dt_tables.Rows[i]["Table_Name"].ToString() != "Permissions" && _dt_tables.Rows[i]["Table_Name"].ToString() != "Roles" && _dt_tables.Rows[i]["Table_Name"].ToString() != "RolesPermissions" && _dt_tables.Rows[i]["Table_Name"].ToString() != "FieldsConditions" && _dt_tables.Rows[i]["Table_Name"].ToString() != "EntityPermissions" && _dt_tables.Rows[i]["Table_Name"].ToString() != "ThemeColors" && _dt_tables.Rows[i]["Table_Name"].ToString() != "Themes" && _dt_tables.Rows[i]["Table_Name"].ToString() != "UsersRoles" && _dt_tables.Rows[i]["Table_Name"].ToString() != "RecordsConditions")
                {
                    DataTable _dt_o = new DataTable();
                    // Clone copies the column layout, including GUID, without any rows.
                    _dt_o = _dt_columns.Clone();
                    _dt_o.TableName = _dt_tables.Rows[i]["Table_Name"].ToString();
                    // Each kept table needs a table-level extended property; otherwise Find
                    // returns null and the indexer throws. A second table with the same GUID value
                    // throws on the tables_guid key.
                    tables_guid.Rows.Add(dtExtendedProp.Rows.Find(_dt_o.TableName)["Value"].ToString(), _dt_o.TableName);
                    // Per-table query for the column-level extended properties, keyed by column
                    // name.
                    dtColumnExtended = bl.Get("SELECT objtype, objname, name, value FROM fn_listextendedproperty (NULL, 'schema', 'dbo', 'table', '" + _dt_o.TableName + "', 'column', default);", "ExtendedProperites").Tables[0];
                    dtColumnExtended.PrimaryKey = new DataColumn[] { dtColumnExtended.Columns["objname"] };
                    foreach (DataRow dr in _dt_columns.Rows)
                    {
                        // Compares names exactly; rows from other tables and the ID column are
                        // skipped.
                        if (dr["Table_Name"].ToString() == _dt_tables.Rows[i]["Table_Name"].ToString() && dr["Column_Name"].ToString() != "ID")
                        {
                            // Writes into the shared _dt_columns row before ImportRow copies it.
                            // Each imported column needs an extended property, or Find returns
                            // null and this line throws.
                            dr["GUID"] = dtColumnExtended.Rows.Find(dr["Column_Name"].ToString())["Value"].ToString();
                            _dt_o.ImportRow(dr);
                        }
                    }

                    DataColumn[] _pk = new DataColumn[1];
                    _pk[0] = _dt_o.Columns["GUID"];
                    // Keying on GUID makes Rows.Contains and Rows.Find by field GUID work in
                    // MigrateData and FillTreeListView.
                    _dt_o.PrimaryKey = _pk;
                    dsOld.Tables.Add(_dt_o);

                }

            }
            return dsOld;
        }        
        /// <summary>
        /// Asks bl.CheckDuplicateDatabase whether the database exists. If the Result column of the
        /// first row parses as true, it re-points bl at that database and shows the wizard modally;
        /// otherwise the wizard is not shown. The return value is the Status name, for example
        /// "Closed" after Finish or "Canceled" after a cancel that restored the database or stopped
        /// the loader.
        /// </summary>
        public string CheckToMigrateDatabase(string connection, string database)
        {
           DataSet ds = new DataSet();
           ds = bl.CheckDuplicateDatabase(database);
            
            // bool.Parse accepts only True or False, ignoring case and surrounding white space;
            // any other Result text throws FormatException.
            if(bool.Parse(ds.Tables[0].Rows[0]["Result"].ToString()))
            {
                // Replaces every occurrence of "master" in the string. For example, Initial
                // Catalog=master becomes Initial Catalog=Sales for database Sales.
                bl.Connection = connection.Replace("master", database);
                // Blocks until Finish or Cancel calls Close; _status holds the outcome afterwards.
                ShowDialog();
            }
            else
            {
                _status = Status.NotConnected;
            }
            return _status.ToString();
        }   
        /// <summary>
        /// Marks the run as Closed and deletes the backup file made before migration, so no restore
        /// point remains after this.
        /// </summary>
        private void stiWizardMG_FinishClick(object sender, EventArgs e)
        {
            _status = Status.Closed;
            if (System.IO.File.Exists(Path + Database + ".bak")) System.IO.File.Delete(Path + Database + ".bak");
            Close();
        }

        /// <summary>
        /// Undoes a started migration: it stops MyThread, restores Database from its backup into
        /// the data folder, deletes the backup and ends the processes on the database. A running
        /// tree load is stopped as well. The form closes in each case.
        /// </summary>
        private void stiWizardMG_CancelClick(object sender, EventArgs e)
        {
            // Derives the data folder from the backup folder; for example, a directory ending in
            // MSSQL\Backup yields one ending in MSSQL\Data\. The result is passed as both file
            // locations to the restore.
            string dbpath = MyServer.Settings.BackupDirectory.Replace("MSSQL\\Backup", "MSSQL\\Data\\");
            // Strarted is set only in the page-1 branch of NextClick, right before MyThread is
            // created.
            if (_status == Status.Strarted)
            {
                if (MyThread.IsAlive) MyThread.Abort();
                dbm.RestoreDatabase(MyServer, Database, Database, Path + Database + ".bak", dbpath, dbpath);
                _status = Status.Canceled;
                if(System.IO.File.Exists(Path + Database + ".bak")) System.IO.File.Delete(Path + Database + ".bak");                           
               MyServer.KillAllProcesses(Database);
            }
            // listThread is null until the first Next click.
            if (listThread != null)
            {
                if (listThread.IsAlive)
                {
                    listThread.Abort();
                    _status = Status.Canceled;
                }
            }
            Close();

        }

        /// <summary>
        /// Acts on the page being left. From page 0 it starts loading the tree on a background
        /// thread; from page 1 it backs up the database and starts MigrateData; from page 2 it
        /// keeps Back disabled.
        /// </summary>
        private void stiWizardMG_NextClick(object sender, EventArgs e)
        {
            // A new thread is created on each click; on pages other than 0 it is never started.
            listThread = new Thread(FillTreeListView);
            if (stiWizardMG.CurrentStepIndex == 0)
            {
                // The empty-tree check keeps a return to page 0 from reloading the tree. The
                // controls disabled here are re-enabled by FillTreeListView's UI delegate.
                if (treeListView1.Nodes.Count == 0 && listThread.ThreadState == ThreadState.Unstarted)
                {
                    waitPicBox.Visible = true;
                    waitPicBox.Location = new System.Drawing.Point(163, 130);
                    cmbAction.Enabled = false;
                    stiWizardMG.BackButtonEnabled = false;
                    stiWizardMG.NextButtonEnabled = false;
                    listThread.Start();
                }
                // Replaces the Migrate caption that Load set for the first page.
                stiWizardMG.NextButtonText = "&Next";
            }
            else if (stiWizardMG.CurrentStepIndex == 1)
            {
                // Both buttons stay off until timer1_Tick sees MyThread finish.
                stiWizardMG.NextButtonEnabled = false;
                stiWizardMG.BackButtonEnabled = false;
                lblstatus.Text = "Start executing migratation script.. ";
                timer1.Start();
                // Runs on the UI thread before the worker starts, so the backup file exists before
                // any script is sent; Cancel restores from this same file.
                dbm.BackupDatabase(MyServer, Database, Path + Database + ".bak");
                _status = Status.Strarted;                
                // Any exception from MigrateData ends the thread and is stored in migrateError
                // instead of leaving the thread.
                MyThread = new Thread(delegate()
                {
                    try { MigrateData(); }
                    catch (Exception ex) { migrateError = ex.Message; }
                });
                MyThread.Start();
            }
            else if (stiWizardMG.CurrentStepIndex == 2)
            {
                stiWizardMG.BackButtonEnabled = false;                
            }
        }

       /// <summary>
       /// Builds and sends the migration script. For each entity matched by GUID to an old table,
       /// it adds new columns, adjusts default constraints, rebuilds the table when a string size
       /// or type changed, renames and drops columns, and then sends that batch. Entities with no
       /// match get a new table. A final batch recreates the foreign keys, renames tables, drops
       /// old tables whose names are not in the model, and returns the log.
       /// </summary>
       public void MigrateData()
       {
           // Allows only one rebuild per entity. Once a size or type change triggers a copy into a
           // Tmp_ table, later fields of the same entity skip those checks. It is reset after each
           // entity's batch.
           bool isError = false;
            BLManual bl = new BLManual();
            DataSet dsOld=new DataSet();
            Control.CheckForIllegalCrossThreadCalls = false;
            // MigrateData is run once per form; a second call would add these columns again and
            // throw DuplicateNameException.
            dt_FK.Columns.Add(new DataColumn("TB_Parent"));
            dt_FK.Columns.Add(new DataColumn("TB_Reference"));
            dt_FK.Rows.Clear();
            CaltaVio.SystemDic bizSystem = new CaltaVio.SystemDic(new SpritesLibrary.DrawingSurfaceControl.SpriteTreeView(), new System.Collections.ArrayList[] { });
            // Target model: entities whose fields carry Name, GUID, DataType, Size, DefaultValue
            // and relation data.
            BizEntityCollection bizEntities = bizSystem.BizEntities;
            RunOnUi(delegate { lblstatus.Text = "Start database migration process.."; });
            // Recreates the log table that the statements below write into. This text and the
            // foreign-key drops appended next go out with the first entity's batch, because
            // NewScript is only cleared after a batch is sent.
            NewScript = " if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[Tmp_MigrateDataLog]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) \n\r drop table [dbo].[Tmp_MigrateDataLog] \n\r CREATE TABLE dbo.Tmp_MigrateDataLog\t(ID bigint NOT NULL IDENTITY (1, 1),Table_Name nvarchar(50) NULL,[Message] nvarchar(200) NULL) " + " ON [PRIMARY]   ";
            // Also refills tables_guid, which the matching below depends on.
            dsOld=PrepareOldDataSet();
            //Remove Releation constraint from tables ..
            foreach (BizEntity bizEntity in bizEntities)
            {
                for (int x = 0; x < bizEntity.Fields.Count; x++)
                {
                    // Foreign keys are named FK_<entity>_<related entity>; for example, Orders
                    // related to Customers gives FK_Orders_Customers. Dropping them first lets
                    // tables be rebuilt and dropped.
                    if (bizEntity.Fields[x].IsRelational)
                    {
                        dt_FK.Rows.Add(bizEntity.Name, bizEntity.Fields[x].RelatedBizEntity.Name);
                        NewScript = NewScript + " \n\r if  exists (select * from dbo.sysobjects where id = object_id(N'FK_" + bizEntity.Name + "_" + bizEntity.Fields[x].RelatedBizEntity.Name + "')) ";
                        NewScript = NewScript + " \n\r ALTER TABLE dbo." + bizEntity.Name + " Drop CONSTRAINT" + " \n\r FK_" + bizEntity.Name + "_" + bizEntity.Fields[x].RelatedBizEntity.Name;
                    }
                }
            }
            foreach (BizEntity bizEntity in bizEntities)
            {
                DataTable oldTable= new DataTable();
                
                // Matching is by table GUID, so a renamed table still counts as existing; its
                // rename is scripted in the final batch.
                if (tables_guid.Rows.Contains(bizEntity.GUID))
                {
                    //Rename Column or update Type
                    oldTable = dsOld.Tables[tables_guid.Rows.Find(bizEntity.GUID)["Name"].ToString()];
                    
                    //Create new columns
                    foreach (BizField bizField in bizEntity.Fields)
                    {
                        // A field whose GUID has no column in the old table is new: the script
                        // adds the column, tags it with its GUID, adds its default if it has one,
                        // and logs it.
                        if (!oldTable.Rows.Contains(bizField.GUID))
                        {
                            NewScript = NewScript + " \n\r ALTER  Table dbo.[" + oldTable.TableName + "] Add " + bizField.Name + " " + GetFieldType(GetSqlType(bizField.DataType), bizField.Size.ToString());
                            NewScript = NewScript + " \n\r EXEC sys.sp_addextendedproperty @name=N'GUID', @value=N'" + bizField.GUID + "' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + oldTable.TableName + "', @level2type=N'COLUMN',@level2name=N'" + bizField.Name + "'";
                            // Default constraints are named DF_<table>_<column>; the existence
                            // guard avoids a duplicate-name error.
                            if (bizField.DefaultValue != "") NewScript = NewScript + " \n\r if not exists (select * from dbo.sysobjects where id = object_id(N'DF_" + oldTable.TableName + "_" + bizField.Name + "')) ALTER TABLE dbo." + oldTable.TableName + " ADD CONSTRAINT DF_" + oldTable.TableName + "_" + bizField.Name + " Default " + GetFieldDefaultValue(bizField.DataType, bizField.DefaultValue) + " FOR " + bizField.Name;
                            NewScript = NewScript + " \n\r Insert Into  dbo.Tmp_MigrateDataLog (table_Name,[Message]) values ('" + oldTable.TableName + "','Add Column :" + bizField.Name + "')";
                        }
                        else
                        {
                            // check field default value ..
                            DataRow oldField = oldTable.Rows.Find(bizField.GUID);
                            // Three default cases: the model gains a default, so one is added; the
                            // model loses it, so the old one is dropped; both have one, so it is
                            // dropped and re-added with the model's value.
                            if (bizField.DefaultValue != "" && oldField["Column_Default"].ToString() == "")
                            {
                                NewScript = NewScript + "  \n\r if not exists (select * from dbo.sysobjects where id = object_id(N'DF_" + oldTable.TableName + "_" + bizField.Name + "')) \n\r ALTER TABLE dbo." + oldTable.TableName + " ADD CONSTRAINT DF_" + oldTable.TableName + "_" + oldField["Column_Name"].ToString() + " Default " + GetFieldDefaultValue(bizField.DataType, bizField.DefaultValue) + " FOR " + oldField["Column_Name"].ToString();
                                NewScript = NewScript + "  Insert Into  dbo.Tmp_MigrateDataLog (table_Name,[Message]) values ('" + oldTable.TableName + "','Add Default value for Column :" + oldField["Column_Name"].ToString() + "')";
                            }
                            else if (bizField.DefaultValue == "" && oldField["Column_Default"].ToString() != "")
                            {
                                NewScript = NewScript + "  \n\r  if exists (select * from dbo.sysobjects where id = object_id(N'DF_" + oldTable.TableName + "_" + oldField["Column_Name"].ToString()+ "')) ALTER TABLE dbo." + oldTable.TableName + " DROP CONSTRAINT DF_" + oldTable.TableName + "_" + oldField["Column_Name"].ToString();
                                NewScript = NewScript + "  \n\r Insert Into  dbo.Tmp_MigrateDataLog (table_Name,[Message]) values ('" + oldTable.TableName + "','Drop Default value for Column :" + oldField["Column_Name"].ToString() + "')";
                            }
                            else if (bizField.DefaultValue != "")
                            {
                                NewScript = NewScript + "  \n\r if exists (select * from dbo.sysobjects where id = object_id(N'DF_" + oldTable.TableName + "_" + oldField["Column_Name"].ToString() + "')) ALTER TABLE dbo." + oldTable.TableName + " DROP CONSTRAINT DF_" + oldTable.TableName + "_" + oldField["Column_Name"].ToString();
                                NewScript = NewScript + "  \n\r if not exists (select * from dbo.sysobjects where id = object_id(N'DF_" + oldTable.TableName + "_" + oldField["Column_Name"].ToString() + "')) ALTER TABLE dbo." + oldTable.TableName + " ADD CONSTRAINT DF_" + oldTable.TableName + "_" + oldField["Column_Name"].ToString() + " Default " + GetFieldDefaultValue(bizField.DataType, bizField.DefaultValue) + " FOR " + oldField["Column_Name"].ToString();
                            }
                            //Check Size
                                
                                if (oldField["Character_Maximum_Length"].ToString() == "") oldField["Character_Maximum_Length"] = 0;
                                // An empty old length was stored as 0 just above. A String field's
                                // Size is compared as text; for example, Size 100 against an old
                                // nvarchar(50) compares "100" with "50" and rebuilds the table by
                                // copying all rows into Tmp_ with a single INSERT ... SELECT.
                                if (bizField.Size.ToString() != oldField["Character_Maximum_Length"].ToString() && bizField.DataType == "String"&&isError==false)
                                {isError=true;

                                NewScript = NewScript + " \n\r Insert Into  dbo.Tmp_MigrateDataLog (table_Name,[Message]) values ('" + oldTable.TableName + "','Update Max_Character for Column :" + bizField.Name + "')";


                                // The old table's defaults are dropped first because the Tmp_
                                // table reuses the same DF_ names, and constraint names must be
                                // unique within a schema.
                                for (int x = 0; x < bizEntity.Fields.Count; x++)
                                {
                                    if (bizEntity.Fields[x].DefaultValue != "")
                                    NewScript = NewScript + "  \n\r if exists (select * from dbo.sysobjects where id = object_id(N'DF_" + oldTable.TableName + "_" + bizEntity.Fields[x].Name + "')) ALTER TABLE dbo." + oldTable.TableName + " DROP CONSTRAINT DF_" + oldTable.TableName + "_" + bizEntity.Fields[x].Name;
                                }
                                // The new columns are all NULL-able; the identity ID gets its
                                // primary key only after the rename.
                                NewScript = NewScript + "  \n\r CREATE TABLE dbo.Tmp_" + oldTable.TableName + " (ID bigint  NOT NULL IDENTITY (1, 1),";
                                
                                // Only fields already present in the old table are included, so
                                // the copy has a source column for each one.
                                for (int x = 0; x < bizEntity.Fields.Count; x++)
                                    if (ContainsField(oldTable, bizEntity.Fields[x].GUID)) NewScript = NewScript + "[" + bizEntity.Fields[x].Name + "]  " + GetFieldType(GetSqlType(bizEntity.Fields[x].DataType), bizEntity.Fields[x].Size.ToString()) + " NULL,";                                    
                                // Strips the trailing comma left by the loop; the same trim
                                // follows each comma-built list below.
                                NewScript = NewScript.Remove(NewScript.Length - 1, 1);
                                NewScript += ")  ON [PRIMARY] ";
                                for (int x = 0; x < bizEntity.Fields.Count; x++)
                                {
                                    if (ContainsField(oldTable, bizEntity.Fields[x].GUID))
                                        NewScript = NewScript + " \n\r EXEC sys.sp_addextendedproperty @name=N'GUID', @value=N'" + bizEntity.Fields[x].GUID + "' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'Tmp_" + oldTable.TableName + "', @level2type=N'COLUMN',@level2name=N'" + bizEntity.Fields[x].Name+ "'";
                                    if (bizEntity.Fields[x].DefaultValue != "" && ContainsField(oldTable, bizEntity.Fields[x].GUID))
                                        NewScript = NewScript + " \n\r ALTER TABLE dbo.Tmp_" + oldTable.TableName + " ADD CONSTRAINT DF_" + oldTable.TableName + "_" + bizEntity.Fields[x].Name + " DEFAULT (" + GetFieldDefaultValue(bizEntity.Fields[x].DataType, bizEntity.Fields[x].DefaultValue) + ") FOR " + bizEntity.Fields[x].Name;
                                }
                                // The copy runs only when the old table has rows. TABLOCKX with
                                // HOLDLOCK holds an exclusive lock on the old table while it is
                                // read.
                                NewScript = NewScript + "  \n\r IF EXISTS(SELECT * FROM " + oldTable.TableName+") ";
                                NewScript = NewScript + "EXEC('INSERT INTO dbo.Tmp_" + oldTable.TableName + " ( ";
                                for (int x = 0; x < bizEntity.Fields.Count; x++)
                                    if (ContainsField(oldTable, bizEntity.Fields[x].GUID)) NewScript = NewScript + "[" + bizEntity.Fields[x].Name + "],";
                                NewScript = NewScript.Remove(NewScript.Length - 1, 1) + ")  SELECT ";
                                // Converts each column to the model's type by name; a value that
                                // fails conversion makes the whole INSERT fail.
                                for (int x = 0; x < bizEntity.Fields.Count; x++)
                                    if (ContainsField(oldTable, bizEntity.Fields[x].GUID)) NewScript = NewScript + " CONVERT( " + GetFieldType(GetSqlType(bizEntity.Fields[x].DataType), bizEntity.Fields[x].Size.ToString()) + ",[" + bizEntity.Fields[x].Name + "]),";
                                NewScript = NewScript.Remove(NewScript.Length - 1, 1) + "FROM dbo." + oldTable.TableName + " WITH (HOLDLOCK TABLOCKX)')";
                                // Foreign keys from other tables that point at this entity must be
                                // removed before its table can be dropped.
                                for (int y = 0; y < dt_FK.Rows.Count; y++)
                                    if (dt_FK.Rows[y]["TB_Reference"].ToString() == bizEntity.Name)
                                    {
                                        NewScript = NewScript + " \n\r if  exists (select * from dbo.sysobjects where id = object_id(N'FK_" + dt_FK.Rows[y]["TB_Parent"].ToString() + "_" + dt_FK.Rows[y]["TB_Reference"].ToString() + "')) ";
                                        NewScript = NewScript + " \n\r ALTER TABLE dbo." + dt_FK.Rows[y]["TB_Parent"].ToString() + " Drop CONSTRAINT" + " \n\r FK_" + dt_FK.Rows[y]["TB_Parent"].ToString() + "_" + dt_FK.Rows[y]["TB_Reference"].ToString();
                                    }
                                // Swap: drop the old table, tag Tmp_ with the entity GUID, rename
                                // it to the old name and add the clustered primary key on ID.
                                NewScript = NewScript + "  \n\r DROP TABLE dbo." + oldTable.TableName + " ";
                                NewScript = NewScript + " \n\r EXEC sys.sp_addextendedproperty @name=N'GUID', @value=N'" + bizEntity.GUID + "' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'Tmp_" + oldTable.TableName + "'";
                                NewScript = NewScript + "  \n\r EXECUTE sp_rename N'dbo.Tmp_" + oldTable.TableName + "', N'" + oldTable.TableName + "', 'OBJECT' ";
                                NewScript = NewScript + "  \n\r ALTER TABLE dbo." + oldTable.TableName + " ADD CONSTRAINT PK_" + oldTable.TableName + " PRIMARY KEY CLUSTERED ( ID ) WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ";
                            }
                            //Check Type
                            if (GetSqlType(bizField.DataType) != oldField["Data_Type"].ToString()&&isError==false)
                            {isError=true;
                                // A type change rebuilds the table with a row-by-row cursor, so
                                // that each failed conversion can be handled according to the
                                // action chosen in the tree.
                                NewScript = NewScript + "  \n\r Insert Into  dbo.Tmp_MigrateDataLog (table_Name,[Message]) values ('" + oldTable.TableName + "','Update Data_Type for Column :" + bizField.Name + "')";
                                
                                for (int x = 0; x < bizEntity.Fields.Count; x++)
                                {
                                    if(bizEntity.Fields[x].DefaultValue!="")
                                    NewScript = NewScript + "  \n\r if exists (select * from dbo.sysobjects where id = object_id(N'DF_" + oldTable.TableName + "_" + bizEntity.Fields[x].Name + "')) ALTER TABLE dbo." + oldTable.TableName + " DROP CONSTRAINT DF_" + oldTable.TableName + "_" + bizEntity.Fields[x].Name;
                                }

                                NewScript = NewScript + "  \n\r CREATE TABLE dbo.Tmp_" + oldTable.TableName + " (ID bigint  NOT NULL IDENTITY (1, 1),";
                                
                                for (int x = 0; x < bizEntity.Fields.Count; x++)
                                    if (ContainsField(oldTable, bizEntity.Fields[x].GUID)) NewScript = NewScript + "[" + bizEntity.Fields[x].Name + "]  " + GetFieldType(GetSqlType(bizEntity.Fields[x].DataType), bizEntity.Fields[x].Size.ToString()) + " NULL,";                                    
                                NewScript = NewScript.Remove(NewScript.Length - 1, 1);
                                NewScript += ")  ON [PRIMARY] ";
                                for (int x = 0; x < bizEntity.Fields.Count; x++)
                                {
                                    if (ContainsField(oldTable, bizEntity.Fields[x].GUID))
                                        NewScript = NewScript + " \n\r EXEC sys.sp_addextendedproperty @name=N'GUID', @value=N'" + bizEntity.Fields[x].GUID + "' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'Tmp_" + oldTable.TableName + "', @level2type=N'COLUMN',@level2name=N'" + bizEntity.Fields[x].Name+ "'";
                                    if (bizEntity.Fields[x].DefaultValue != "" && ContainsField(oldTable, bizEntity.Fields[x].GUID))
                                        NewScript = NewScript + "  \n\r if not exists (select * from dbo.sysobjects where id = object_id(N'DF_" + oldTable.TableName + "_" + bizEntity.Fields[x].Name + "')) ALTER TABLE dbo.Tmp_" + oldTable.TableName + " ADD CONSTRAINT DF_" + oldTable.TableName + "_" + bizEntity.Fields[x].Name + " DEFAULT (" + GetFieldDefaultValue(bizEntity.Fields[x].DataType, bizEntity.Fields[x].DefaultValue) + ") FOR " + bizEntity.Fields[x].Name;
                                }
                                // Declares one variable per old column, named @<column><n>, where
                                // n is the index of the field that triggered the rebuild; for
                                // example, column Price with the triggering field at index 3 gives
                                // @Price3. Image and ntext are skipped because T-SQL does not
                                // allow local variables of those types.
                                foreach (DataRow col in oldTable.Rows)
                                {
                                    if (GetFieldType(col["Data_Type"].ToString(), col["Character_Maximum_Length"].ToString()) != "image" && GetFieldType(col["Data_Type"].ToString(), col["Character_Maximum_Length"].ToString()) != "ntext")
                                        NewScript = NewScript + "\n\r declare @" + col["Column_Name"].ToString() + bizEntity.Fields.IndexOf(bizField.Name) + " " + GetFieldType(col["Data_Type"].ToString(), col["Character_Maximum_Length"].ToString());
                                }
                                for (int x = 0; x < bizEntity.Fields.Count; x++)
                                {
                                    // The matching target variables are @<field><n>_N, typed with
                                    // the model's type.
                                    if (ContainsField(oldTable, bizEntity.Fields[x].GUID) && GetFieldType(GetSqlType(bizEntity.Fields[x].DataType), bizEntity.Fields[x].Size.ToString()) != "image" && GetFieldType(GetSqlType(bizEntity.Fields[x].DataType), bizEntity.Fields[x].Size.ToString()) != "ntext")
                                        NewScript = NewScript + " \n\r declare @" + bizEntity.Fields[x].Name + bizEntity.Fields.IndexOf(bizField.Name) + "_N " + GetFieldType(GetSqlType(bizEntity.Fields[x].DataType), bizEntity.Fields[x].Size.ToString());
                                }
                                // @row_Delete<n> is 1 to keep a row and becomes 0 once any
                                // conversion in that row fails.
                                NewScript = NewScript + " \n\r Declare @row_Delete" + bizEntity.Fields.IndexOf(bizField.Name) + " bit " + "  set @row_Delete" + bizEntity.Fields.IndexOf(bizField.Name) + " =1";
                                // The cursor's select list and both FETCH INTO lists are built
                                // from the same filtered walk of oldTable.Rows, so columns and
                                // variables line up in the same order.
                                NewScript = NewScript + " \n\r DECLARE import_cursor CURSOR FOR select ";
                                foreach (DataRow col in oldTable.Rows)
                                    if (col["Data_Type"].ToString() != "image" && col["Data_Type"].ToString() != "ntext") NewScript = NewScript + col["Column_Name"].ToString() + ",";
                                NewScript = NewScript.Remove(NewScript.Length - 1, 1);
                                NewScript = NewScript + " From " + oldTable.TableName + " OPEN import_cursor FETCH NEXT FROM import_cursor INTO ";
                                foreach (DataRow col in oldTable.Rows)
                                    if (col["Data_Type"].ToString() != "image" && col["Data_Type"].ToString() != "ntext") NewScript = NewScript + "@" + col["Column_Name"].ToString() + bizEntity.Fields.IndexOf(bizField.Name) + ",";
                                NewScript = NewScript.Remove(NewScript.Length - 1, 1);
                                NewScript = NewScript + " WHILE @@FETCH_STATUS = 0 BEGIN " + " set @row_Delete" + bizEntity.Fields.IndexOf(bizField.Name) + " = 1 ";
                                for (int x = 0; x < bizEntity.Fields.Count; x++)
                                {
                                    // Image fields are left out of the per-row copy.
                                    if (ContainsField(oldTable, bizEntity.Fields[x].GUID)&& bizEntity.Fields[x].DataType!="Image")
                                    {
                                        DataRow ocol = oldTable.Rows.Find(bizEntity.Fields[x].GUID);
                                        // With Delete Record, or for a field without a default, a
                                        // failed conversion marks the row to be skipped.
                                        if (GetNodeSubItem(bizEntity.Name, bizEntity.Fields[x].Name) != "Convert To Default" || bizEntity.Fields[x].DefaultValue == "")
                                        {
                                            NewScript = NewScript + "\n\r BEGIN TRY set @" + bizEntity.Fields[x].Name + bizEntity.Fields.IndexOf(bizField.Name) + "_N = CONVERT(" + GetFieldType(GetSqlType(bizEntity.Fields[x].DataType), bizEntity.Fields[x].Size.ToString()) + ", @" + ocol["Column_Name"].ToString() + bizEntity.Fields.IndexOf(bizField.Name) + ")";
                                            NewScript = NewScript + " \n\r END TRY BEGIN CATCH set @row_Delete" + bizEntity.Fields.IndexOf(bizField.Name) + " = 0 " + " END CATCH;";

                                        }
                                        else if (GetNodeSubItem(bizEntity.Name, bizEntity.Fields[x].Name) == "Convert To Default")
                                        {
                                            // With Convert To Default and a default value present,
                                            // a failed conversion sets the variable to the field's
                                            // default and the row is kept.
                                            NewScript = NewScript + " \n\r BEGIN TRY set @" + bizEntity.Fields[x].Name + bizEntity.Fields.IndexOf(bizField.Name) + "_N = CONVERT(" + GetFieldType(GetSqlType(bizEntity.Fields[x].DataType), bizEntity.Fields[x].Size.ToString()) + ", @" + ocol["Column_Name"].ToString() + bizEntity.Fields.IndexOf(bizField.Name) + ") ";
                                            NewScript = NewScript + " \n\r END TRY BEGIN CATCH set @" + bizEntity.Fields[x].Name + bizEntity.Fields.IndexOf(bizField.Name) + "_N = " + GetFieldDefaultValue(bizEntity.Fields[x].DataType, bizEntity.Fields[x].DefaultValue) + " END CATCH;";
                                        }
                                    }
                                }
                                // Inserts each kept row into Tmp_ and logs success or failure for
                                // that row before fetching the next one.
                                NewScript = NewScript + " \n\r if(@row_Delete" + bizEntity.Fields.IndexOf(bizField.Name) + "=1) begin ";
                                NewScript = NewScript + " INSERT INTO dbo.Tmp_" + oldTable.TableName + "(";
                                for (int x = 0; x < bizEntity.Fields.Count; x++)
                                    if (ContainsField(oldTable, bizEntity.Fields[x].GUID)&&bizEntity.Fields[x].DataType!="Image") NewScript = NewScript +"[" + bizEntity.Fields[x].Name + "],";
                                NewScript = NewScript.Remove(NewScript.Length - 1, 1) + ") values( ";
                                for (int x = 0; x < bizEntity.Fields.Count; x++)
                                    if (ContainsField(oldTable, bizEntity.Fields[x].GUID) && bizEntity.Fields[x].DataType != "Image")
                                        NewScript = NewScript + "@" + bizEntity.Fields[x].Name + bizEntity.Fields.IndexOf(bizField.Name) + "_N,";
                                NewScript = NewScript.Remove(NewScript.Length - 1, 1) + ")";
                                NewScript = NewScript + " \n\r\t Insert Into  dbo.Tmp_MigrateDataLog (table_Name,[Message]) values ('" + oldTable.TableName + "','Convert data type between columns success..') end else begin ";
                                NewScript = NewScript + "  \n\r\t Insert Into  dbo.Tmp_MigrateDataLog (table_Name,[Message]) values ('" + oldTable.TableName + "','Convert data type between columns faild..') end FETCH NEXT FROM import_cursor INTO ";
                                foreach (DataRow col in oldTable.Rows)
                                    if (col["Data_Type"].ToString() != "image" && col["Data_Type"].ToString() != "ntext") NewScript = NewScript + "@" + col["Column_Name"].ToString() + bizEntity.Fields.IndexOf(bizField.Name) + ",";
                                NewScript = NewScript.Remove(NewScript.Length - 1, 1);
                                NewScript = NewScript + " \n\r END\tCLOSE  import_cursor DEALLOCATE  import_cursor ";
                                // As in the size path, the foreign keys that reference this entity
                                // are dropped before the swap.
                                for (int y = 0; y < dt_FK.Rows.Count; y++)
                                    if (dt_FK.Rows[y]["TB_Reference"].ToString() == bizEntity.Name)
                                    {
                                        NewScript = NewScript + " \n\r if  exists (select * from dbo.sysobjects where id = object_id(N'FK_" + dt_FK.Rows[y]["TB_Parent"].ToString() + "_" + dt_FK.Rows[y]["TB_Reference"].ToString() + "')) ";
                                        NewScript = NewScript + " \n\r ALTER TABLE dbo." + dt_FK.Rows[y]["TB_Parent"].ToString() + " Drop CONSTRAINT" + " \n\r FK_" + dt_FK.Rows[y]["TB_Parent"].ToString() + "_" + dt_FK.Rows[y]["TB_Reference"].ToString();
                                    }
                                NewScript = NewScript + "  \n\r DROP TABLE dbo." + oldTable.TableName + " ";
                                NewScript = NewScript + " \n\r EXEC sys.sp_addextendedproperty @name=N'GUID', @value=N'" + bizEntity.GUID + "' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'Tmp_" + oldTable.TableName + "'";
                                NewScript = NewScript + " \n\r EXECUTE sp_rename N'dbo.Tmp_" + oldTable.TableName + "', N'" + oldTable.TableName + "', 'OBJECT' ";
                                NewScript = NewScript + "  \n\r ALTER TABLE dbo." + oldTable.TableName + " ADD CONSTRAINT PK_" + oldTable.TableName + " PRIMARY KEY CLUSTERED ( ID ) WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" + " \n\r ";
                            }
                        }
                    }
                    // Renames run after any rebuild, so they act on whichever table now holds the
                    // old column names.
                    foreach (BizField bizField in bizEntity.Fields)
                    {
                        if (oldTable.Rows.Contains(bizField.GUID))
                        {
                            DataRow oldField = oldTable.Rows.Find(bizField.GUID);
                            if (CheckRename(oldField["Column_Name"].ToString(), bizField.Name))
                            {
                                // Wrapped in TRY with an empty CATCH, so a failing rename does not
                                // stop the batch.
                                NewScript = NewScript + " \n\r Begin Try EXECUTE sp_rename N'dbo." + oldTable.TableName + "." + oldField["Column_Name"].ToString() + "', N'" + bizField.Name + "', 'COLUMN' ";
                                NewScript = NewScript + " \n\r Insert Into  dbo.Tmp_MigrateDataLog (table_Name,[Message]) values ('" + oldTable.TableName + "','Rename Column " + oldField["Column_Name"].ToString() + " :" + bizField.Name + "') End Try begin Catch End Catch;";
                            }
                        }
                    }
                    // Old columns whose name is not a model field name are dropped; the TRY/CATCH
                    // lets the batch go on if a drop fails.
                    foreach (DataRow oldField in oldTable.Rows)
                    {
                        if (bizEntity.Fields.IndexOf(oldField["Column_Name"].ToString()) == -1)
                        {
                            // A column without a default can be dropped directly; otherwise its
                            // DF_ constraint must go first, because a column bound to a default
                            // cannot be dropped.
                            if (oldField["Column_Default"].ToString() == "")
                            {
                                NewScript = NewScript + " \n\r BEGIN TRY ALTER  Table dbo.[" + oldTable.TableName + "] DROP COLUMN [" + oldField["Column_Name"].ToString() + "] END TRY BEGIN CATCH   END CATCH;";
                            }
                            else
                            {
                                NewScript = NewScript + " \n\r if exists (select * from dbo.sysobjects where id = object_id(N'DF_" + oldTable.TableName + "_" + oldField["Column_Name"].ToString() + "')) \n\r ALTER TABLE dbo." + oldTable.TableName + " DROP CONSTRAINT DF_" + oldTable.TableName + "_" + oldField["Column_Name"].ToString() + " \n\r BEGIN TRY ALTER  Table dbo.[" + oldTable.TableName + "] DROP COLUMN [" + oldField["Column_Name"].ToString() + "] ";
                                NewScript = NewScript + " \n\r Insert Into  dbo.Tmp_MigrateDataLog (table_Name,[Message]) values ('" + oldTable.TableName + "','Drop Column :" + oldField["Column_Name"].ToString() + "')END TRY BEGIN CATCH   END CATCH;";
                            }
                        }
                    }
                    // Sends this entity's statements as one batch and clears the text for the next
                    // entity.
                    bl.MigrateDatabase(NewScript);
                    NewScript = "";
                    RunOnUi(delegate { lblstatus.Text = "Migrate " + bizEntity.Name + " Table.."; });
                    // Adds Maximum / entity count with integer division; for example, 1,000,000 /
                    // 7 gives 142,857 per entity.
                    RunOnUi(delegate { progressBar1.Increment(Convert.ToInt32(progressBar1.Maximum / bizEntities.Count)); });
                    isError = false;
                    
                    
               
                }
                else
                {
                    // Entity with no matching old table: create it with an identity ID primary key
                    // and its fields, and log a failure instead of raising it.
                    NewScript = NewScript + " \n\r Begin Try CREATE TABLE [dbo].[" + bizEntity.Name + "] ([ID] [bigint] IDENTITY (1, 1) NOT NULL PRIMARY KEY";
                    foreach (BizField bizField in bizEntity.Fields)
                    {
                        NewScript = NewScript + " ,[" + bizField.Name + "] " + GetFieldType(GetSqlType(bizField.DataType), bizField.Size.ToString());
                    }
                    NewScript += " ) ON [PRIMARY] \n\r ";
                    NewScript = NewScript + " \n\r EXEC sys.sp_addextendedproperty @name=N'GUID', @value=N'" + bizEntity.GUID + "' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + bizEntity.Name + "'";
                    // Each field gets its DF_ default when it has one, plus its GUID property, so
                    // that PrepareOldDataSet can match it on a later run.
                    foreach (BizField bizField in bizEntity.Fields)
                    {
                        if (bizField.DefaultValue != "")                            
                        NewScript = NewScript + "  \n\r ALTER TABLE dbo." + bizEntity.Name + " ADD CONSTRAINT DF_" + bizEntity.Name + "_" + bizField.Name + " Default " + GetFieldDefaultValue(bizField.DataType, bizField.DefaultValue) + " FOR " + bizField.Name;
                        NewScript = NewScript + " \n\r EXEC sys.sp_addextendedproperty @name=N'GUID', @value=N'" + bizField.GUID + "' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + bizEntity.Name + "', @level2type=N'COLUMN',@level2name=N'" + bizField.Name + "'";
                    }
                    NewScript = NewScript + "  \n\r Insert Into  dbo.Tmp_MigrateDataLog (table_Name,[Message]) values ('" + bizEntity.Name + "','Create new Table:" + bizEntity.Name + "')END TRY BEGIN CATCH \n\r Insert Into  dbo.Tmp_MigrateDataLog (table_Name,[Message]) values ('" + bizEntity.Name + "','Faild in Create new Table:" + bizEntity.Name + "')  END CATCH;";
                    bl.MigrateDatabase(NewScript);
                    RunOnUi(delegate { progressBar1.Increment(Convert.ToInt32(progressBar1.Maximum / bizEntities.Count)); });
                    NewScript = "";
                    isError = false;

                }
                
            }
            //Create releation constraints
            foreach (BizEntity bizEntity in bizEntities)
            {
                // Recreates the foreign keys dropped at the start, guarded by an existence check
                // and TRY, with cascade on delete.
                for (int x = 0; x < bizEntity.Fields.Count; x++)
                {
                    if (bizEntity.Fields[x].IsRelational)
                    {
                        NewScript = NewScript + " \n\r Begin Try if not exists (select * from dbo.sysobjects where id = object_id(N'FK_" + bizEntity.Name + "_" + bizEntity.Fields[x].RelatedBizEntity.Name + "')) ";
                        NewScript = NewScript + " \n\r ALTER TABLE dbo." + bizEntity.Name + " ADD CONSTRAINT" + " \n\r FK_" + bizEntity.Name + "_" + bizEntity.Fields[x].RelatedBizEntity.Name + " FOREIGN KEY ([" + bizEntity.Fields[x].Name + "]) REFERENCES dbo." + bizEntity.Fields[x].RelatedBizEntity.Name + " (ID) ON UPDATE  NO ACTION ON DELETE  CASCADE End Try" + " \n\r Begin Catch End Catch;";
                    }
                }
                // Tables matched by GUID but named differently are renamed to the entity name.
                if (tables_guid.Rows.Contains(bizEntity.GUID))
                {
                    DataTable oldTable = dsOld.Tables[tables_guid.Rows.Find(bizEntity.GUID)["Name"].ToString()];
                    if (CheckRename(oldTable.TableName, bizEntity.Name))
                    {
                        NewScript = NewScript + " \n\r EXECUTE sp_rename N'dbo." + tables_guid.Rows.Find(bizEntity.GUID)["Name"].ToString() + "', N'" + bizEntity.Name + "', 'OBJECT' ";
                        if (!isError) NewScript = NewScript + " \n\r Insert Into  dbo.Tmp_MigrateDataLog (table_Name,[Message]) values ('" + oldTable.TableName + "','Rename Table " + oldTable.TableName + " :" + bizEntity.Name + "')";
                    }
                }
            }
            //Drop Old Tables
            foreach (DataTable oldTable in dsOld.Tables)
            {
                // Old tables with no entity of the same name are dropped. A renamed table's old
                // name also lands here, but its rename earlier in this batch means the existence
                // check no longer finds it.
                if (bizEntities.IndexOf(oldTable.TableName) == -1)
                {
                    NewScript = NewScript + " \n\r Begin Try if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[" + oldTable.TableName + "]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)" + " \n\r begin Drop TABLE [dbo].[" + oldTable.TableName + "]";
                    NewScript = NewScript + " \n\r Insert Into  dbo.Tmp_MigrateDataLog (table_Name,[Message] )values ('" + oldTable.TableName + "','Drop Table:" + oldTable.TableName + "')end END TRY BEGIN CATCH   END CATCH;";
                }
            }
            // Returns the collected log as the last result set and then removes the log table.
            NewScript += " \n\r Select * from dbo.Tmp_MigrateDataLog \n\r Drop TABLE dbo.Tmp_MigrateDataLog";
            RunOnUi(delegate { lblstatus.Text = "Migration process completed successfully.."; });
            if (NewScript != "")
            {                
                bl.MigrateDatabase(NewScript);
            }

       }
        /// <summary>
        /// Linear scan on the GUID column. The lookup "Guid" resolves to that column because
        /// DataTable column names fall back to a case-insensitive match when there is no exact
        /// match.
        /// </summary>
        private bool ContainsField(DataTable dt, string guid)
        {
            for (int x = 0; x < dt.Rows.Count; x++)
                if (dt.Rows[x]["Guid"].ToString() == guid) return true;
            return false;
        }
       
        /// <summary>
        /// Runs the delegate on the UI thread. Invoke waits for it to finish, so the worker
        /// continues only after the control has been updated.
        /// </summary>
        private void RunOnUi(MethodInvoker action)
        {
            if (InvokeRequired) Invoke(action);
            else action();
        }

        /// <summary>
        /// True when the names differ under an ordinal, case-sensitive comparison.
        /// </summary>
        private bool CheckRename(string oldName, string newName)
        {
            if (oldName == newName) return false;
            else
                return true;
        }
        /// <summary>
        /// Adds the length to string types only; for example, ("nvarchar", "50") gives
        /// "nvarchar(50)", while ("int", "0") stays "int".
        /// </summary>
        private string GetFieldType(string datatype, string maxLength)
        {
            if (datatype == "String" || datatype == "nvarchar")
                datatype = "nvarchar(" + maxLength + ")";
            return datatype;
        }
        /// <summary>
        /// Maps model type names to SQL type names by position in two parallel arrays; for example,
        /// "SmallInteger" is index 1 and gives "smallint", and Date and Time both map to datetime.
        /// An unknown name gives index -1 and throws IndexOutOfRangeException.
        /// </summary>
        private string GetSqlType(string datatype)
        {
            string[] bizTypes = new string[] { "Integer", "SmallInteger", "BigInteger", "DateTime", "Date", "Time", "Float", "String", "bit", "Image" };
            string[] sqlTypes = new string[] { "int", "smallint", "bigint", "datetime", "datetime", "datetime", "float", "nvarchar", "bit", "image" };
            return sqlTypes[Array.IndexOf(bizTypes, datatype)];
        }
        /// <summary>
        /// Returns the action text of the column node found under the table node whose text equals
        /// tableName, or an empty string when either node is missing. The caller treats an empty
        /// string like Delete Record.
        /// </summary>
        private string GetNodeSubItem(string tableName, string columnName)
        {
            foreach (TreeListNode trN in treeListView1.Nodes)
            {
                if (trN.Text == tableName)
                {
                    foreach (TreeListNode trSN in trN.Nodes)
                    {
                        if (trSN.Text == columnName)
                            return trSN.SubItems[0].Text;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Quotes String defaults for SQL, so abc becomes 'abc'; other types pass through, so
        /// numeric defaults stay bare.
        /// </summary>
        private string GetFieldDefaultValue(string datatype, string defaultValue)
        {
            if (datatype == "String")
                return "'" + defaultValue + "'";
            return defaultValue;
        }
        /// <summary>
        /// Sets up tables_guid before anything calls PrepareOldDataSet. Selecting index 0 raises
        /// SelectedIndexChanged, which finds no nodes yet.
        /// </summary>
        private void DataMigrateForm_Load(object sender, EventArgs e)
        {
            stiWizardMG.NextButtonText = "Migrate";
            cmbAction.SelectedIndex = 0;
            tables_guid.Columns.Clear();
            tables_guid.Columns.Add(new DataColumn("GUID"));
            tables_guid.Columns.Add(new DataColumn("NAME"));
            tables_guid.PrimaryKey = new DataColumn[] { tables_guid.Columns["GUID"] }; 
        }
        /// <summary>
        /// Runs on listThread, so the model and the old schema are read off the UI thread. A single
        /// UI delegate then builds the nodes, re-enables the controls and reports when nothing
        /// needs a decision.
        /// </summary>
        private void FillTreeListView()
        {
            RunOnUi(delegate { treeListView1.Nodes.Clear(); });
            // Paired with EndUpdate inside the final UI delegate.
            RunOnUi(delegate { treeListView1.BeginUpdate(); });
            CaltaVio.SystemDic bizSystem = new CaltaVio.SystemDic(new SpritesLibrary.DrawingSurfaceControl.SpriteTreeView(), new System.Collections.ArrayList[] { });
            BizEntityCollection bizEntities = bizSystem.BizEntities;
            bool bSave = true;
            Control.CheckForIllegalCrossThreadCalls = false;
            DataTable dt_column = new DataTable();
            DataSet ds = new DataSet();
            ds = PrepareOldDataSet();
            RunOnUi(delegate
            {
            foreach (BizEntity biz in bizEntities)
            {
                if (tables_guid.Rows.Contains(biz.GUID))
                {
                    // A renamed table is shown as (old)new, for example (Client)Customer.
                    TreeListNode itemMainNode = new TreeListNode(biz.Name);
                    dt_column = ds.Tables[tables_guid.Rows.Find(biz.GUID)["Name"].ToString()];
                    if (CheckRename(dt_column.TableName, biz.Name))
                        itemMainNode.Text = "(" + dt_column.TableName + ")" + biz.Name;
                    else
                        itemMainNode.Text = biz.Name;
                    itemMainNode.CheckBoxVisible = false;
                    treeListView1.Nodes.Add(itemMainNode);
                    bSave = true;
                    // Only fields present in the old table whose SQL type differs get a child
                    // node, starting with Delete Record; string size changes are not listed.
                    foreach (BizField field in biz.Fields)
                    {
                        if (ContainsField(dt_column, field.GUID))
                        {
                            if (dt_column.Rows.Find(field.GUID)["Data_Type"].ToString() != GetSqlType(field.DataType))
                            {
                                TreeListNode itemSubNode = new TreeListNode(field.Name);
                                itemSubNode.SubItems.Add("Delete Record");
                                itemSubNode.Text = field.Name;
                                itemMainNode.Nodes.Add(itemSubNode);
                                bSave = false;
                            }
                        }
                    }
                    // A table node with no changed columns is removed again.
                    if (bSave) treeListView1.Nodes.Remove(itemMainNode);
                }
            }
            treeListView1.EndUpdate();
            waitPicBox.Visible = false;
            cmbAction.Enabled = true;
            stiWizardMG.BackButtonEnabled = true;
            stiWizardMG.NextButtonEnabled = true;
            // No table had a type change, so there is nothing for the user to choose.
            if (treeListView1.Nodes.Count == 0)
                MessageBox.Show("The new database structure didn't have column changes to be fixed..");
            });
        }
        /// <summary>
        /// Adds a Delete Record child node for each non-ID column of the old table named by the
        /// node's text. It reads all columns and filters them by table name.
        /// </summary>
        private void FillTreeListViewNodes(TreeListNode trData)
        {
            /******                     Fill Columns                      ********/
            DataTable _dt_columns_all = new DataTable();
            DataTable _dt_columns = new DataTable();
            BLManual bl = new BLManual();
            _dt_columns_all = bl.GetOldDatabaseColumns();
            _dt_columns = _dt_columns_all.Clone();
            _dt_columns.Rows.Clear();
            foreach (DataRow dr in _dt_columns_all.Rows)
            {
                if (dr["Table_Name"].ToString() == trData.Text)
                    _dt_columns.ImportRow(dr);
            }
            for (int i = 0; i < _dt_columns.Rows.Count; i++)
            {
                if (_dt_columns.Rows[i]["Column_Name"].ToString() != "ID")
                {
                    TreeListNode itemSubNode = new TreeListNode(_dt_columns.Rows[i]["Column_Name"].ToString());
                    itemSubNode.SubItems.Add("Delete Record");
                    itemSubNode.Text = _dt_columns.Rows[i]["Column_Name"].ToString();
                    trData.Nodes.Add(itemSubNode);
                }
            }
        }

        /// <summary>
        /// Applies the chosen action to each checked column node and then unchecks it, so the combo
        /// works as an apply-to-checked command.
        /// </summary>
        private void cmbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (TreeListNode trN in treeListView1.Nodes)
            {
                foreach (TreeListNode trSN in trN.Nodes)
                {
                    if (trSN.Checked)
                    {
                        trSN.SubItems[0].Text = cmbAction.SelectedItem.ToString();
                        trSN.Checked = false;
                    }
                }
            }
            treeListView1.Refresh();
        }

        /// <summary>
        /// Polls MyThread once a second. When the thread has ended, it stops the timer, re-enables
        /// Next and writes the log from bl.Output grouped by table.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // MyThread is assigned before timer1 can first tick, because the timer start and the
            // thread start run in the same click handler.
            if (MyThread.IsAlive == false)
            {
                timer1.Stop();
                stiWizardMG.NextButtonEnabled = true;
                stiWizardMG.BackButtonEnabled = false;
                BLManual bl = new BLManual();
                DataSet ds = new DataSet();
                ds = bl.Output;
                lblLog.Text = "These are the full migartion database process details:\r\n";
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Prints a header whenever Table_Name differs from the previous row. For
                        // example, rows (A,m1),(A,m2),(B,m3) print header A, m1, m2, a blank line,
                        // header B and m3; a table that appears again later gets a second header.
                        string tableName = ds.Tables[0].Rows[0]["Table_Name"].ToString();
                        lblLog.Text += "Table Name : " + tableName + " \r\n";
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            if (tableName == ds.Tables[0].Rows[i]["Table_Name"].ToString())
                                lblLog.Text += "\t" + ds.Tables[0].Rows[i]["Message"].ToString() + "\r\n";
                            else
                            {
                                tableName = ds.Tables[0].Rows[i]["Table_Name"].ToString();
                                lblLog.Text += "\r\nTable Name : " + tableName + " \r\n";
                                lblLog.Text += "\t" + ds.Tables[0].Rows[i]["Message"].ToString() + "\r\n";
                            }
                        }
                    }
                    else
                        lblLog.Text += "\n\r\t Nothing changed on your database structure..";
                }
                // A caught exception is shown after the log, on both the progress label and the
                // log box.
                if (migrateError != "")
                {
                    lblstatus.Text = migrateError;
                    lblLog.Text += "\r\n" + migrateError;
                }
            }
        }

        /// <summary>
        /// Back stays disabled on each page after the first, so the user cannot return to the
        /// welcome page.
        /// </summary>
        private void stiWizardMG_CurrentStepIndexChanged(object sender, EventArgs e)
        {
            if (stiWizardMG.CurrentStepIndex == 1 || stiWizardMG.CurrentStepIndex == 2 || stiWizardMG.CurrentStepIndex == 3)
                stiWizardMG.BackButtonEnabled = false;
        }
    }
}
