/*
 * Checks a web service for a newer package of the configured product, saves the returned zip, and
 * installs it by unzipping it and running the scripts it contains. Load reads the settings and
 * looks for a package that was downloaded but not installed. Check Updates runs
 * DownloadLiveUpdates on backgroundWorker1, and the saved file's path goes into
 * LastDownloadedNotInstalledFile. Install Updates runs InstallUpdate on backgroundWorker2, which
 * calls CheckingIsAppClosed, ExpandFolder and then UpdateProcess in that order. Progress text
 * lives in the shared results array, and worker threads reach the controls through ShowResults and
 * ShowStatus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using BinaryIntellect.ZipUtils;
using AutoUpdator.net.hakayastudio.www;
using System.Xml;
using System.Reflection;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Timers;
using GetShortPathName;
namespace AutoUpdator
{
	/// <summary>
	/// Summary description for frmAutoUpdator.
	/// </summary>
	public class frmAutoUpdator : System.Windows.Forms.Form
	{
		

		private System.Windows.Forms.TextBox txtResult;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Button btnInstall;
		private System.Windows.Forms.PictureBox picAppLogo;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.LinkLabel linkSettings;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private KDHLib.Controls.GradientWaitingBar gradientWaitingBar1;
		private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.Windows.Forms.Label label2;
        private ProgressBar progressBar2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Loaded in Load. Its LastVer is the installed version that every validity check and
		/// version comparison starts from, and UpdateProcess moves it forward after a completed
		/// install.
		/// </summary>
		DalrorenProductUpdateInfo SelectedProductUpdateInfo=null;
		/// <summary>
		/// The transaction log. Its transaction count numbers the saved update files, and
		/// UpdateProcess adds one entry for each install that reaches the saving step.
		/// </summary>
		UpdateTransactionsLog SelectedUpdateLog=null;
		string DalrorenProductUpdateInfoFile="";
		string DalrorenProductUpdateLogFile="";
		/// <summary>
		/// This name is also the subfolder inside an expanded package that holds the install
		/// scripts, the prefix of saved update files, and the name a package must carry to be
		/// valid.
		/// </summary>
		string ProductName="";
		string UpdateHost="";
		/// <summary>
		/// UpdatesPath and UnzipUpdatesPath are joined straight to file and folder names, so their
		/// configured values need a trailing backslash.
		/// </summary>
		string UpdatesPath="";
		string UnzipUpdatesPath="";
		string DBConnectionString="";
		bool IsLocalServer=false;
		/// <summary>
		/// Path of the newest valid package that is waiting to be installed, or null. Load and
		/// backgroundWorker1 set it; both buttons and backgroundWorker2 read it.
		/// </summary>
		string LastDownloadedNotInstalledFile="";
		/// <summary>
		/// ExpandFolder sets this to the folder a package was unzipped into, so it must run before
		/// UpdateProcess, which reads scripts from that folder and finally deletes it.
		/// </summary>
		string VerExpandedFolder="";
		public EventHandler abortService;

		private const int MAX_NO_LINES = 20;
		/// <summary>
		/// results is the line buffer behind txtResult, and contLines is the index of its next free
		/// slot; only a Check Updates click resets it to 0.
		/// </summary>
		string [] results = null; // Variable for results text box..
		int contLines=0;

		/// <summary>
		/// The constructor turns off the WinForms cross-thread check, so a control touched from a
		/// worker thread without Invoke does not throw.
		/// </summary>
		public frmAutoUpdator()
		{
			//
			// Required for Windows Form Designer support
			//
			Control.CheckForIllegalCrossThreadCalls = false;
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoUpdator));
			this.txtResult = new System.Windows.Forms.TextBox();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.btnInstall = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.linkSettings = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.progressBar2 = new System.Windows.Forms.ProgressBar();
			this.label2 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.gradientWaitingBar1 = new KDHLib.Controls.GradientWaitingBar();
			this.panel3 = new System.Windows.Forms.Panel();
			this.picAppLogo = new System.Windows.Forms.PictureBox();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAppLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// txtResult
			// 
			this.txtResult.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtResult.Location = new System.Drawing.Point(9, 232);
			this.txtResult.Multiline = true;
			this.txtResult.Name = "txtResult";
			this.txtResult.ReadOnly = true;
			this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtResult.Size = new System.Drawing.Size(533, 73);
			this.txtResult.TabIndex = 2;
			// 
			// btnUpdate
			// 
			this.btnUpdate.BackColor = System.Drawing.SystemColors.Control;
			this.btnUpdate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.btnUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DodgerBlue;
			this.btnUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnUpdate.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.btnUpdate.Location = new System.Drawing.Point(449, 2);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(90, 23);
			this.btnUpdate.TabIndex = 3;
			this.btnUpdate.Text = "Check Updates";
			this.btnUpdate.UseVisualStyleBackColor = false;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			this.btnUpdate.EnabledChanged += new System.EventHandler(this.btnUpdate_EnabledChanged);
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(68, 3);
			this.lblTitle.Margin = new System.Windows.Forms.Padding(3);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(364, 53);
			this.lblTitle.TabIndex = 4;
			this.lblTitle.Text = "Updator ..";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnInstall
			// 
			this.btnInstall.BackColor = System.Drawing.SystemColors.Control;
			this.btnInstall.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.btnInstall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DodgerBlue;
			this.btnInstall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.btnInstall.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnInstall.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.btnInstall.Location = new System.Drawing.Point(346, 2);
			this.btnInstall.Name = "btnInstall";
			this.btnInstall.Size = new System.Drawing.Size(91, 23);
			this.btnInstall.TabIndex = 8;
			this.btnInstall.Text = "Install Updates";
			this.btnInstall.UseVisualStyleBackColor = false;
			this.btnInstall.Visible = false;
			this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
			this.btnInstall.EnabledChanged += new System.EventHandler(this.btnInstall_EnabledChanged);
			// 
			// lblStatus
			// 
			this.lblStatus.AutoEllipsis = true;
			this.lblStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.lblStatus.Location = new System.Drawing.Point(16, 99);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(407, 48);
			this.lblStatus.TabIndex = 10;
			// 
			// linkSettings
			// 
			this.linkSettings.ActiveLinkColor = System.Drawing.Color.DarkOrange;
			this.linkSettings.AutoSize = true;
			this.linkSettings.BackColor = System.Drawing.Color.Transparent;
			this.linkSettings.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkSettings.LinkColor = System.Drawing.Color.Black;
			this.linkSettings.Location = new System.Drawing.Point(8, 5);
			this.linkSettings.Name = "linkSettings";
			this.linkSettings.Size = new System.Drawing.Size(54, 16);
			this.linkSettings.TabIndex = 11;
			this.linkSettings.TabStop = true;
			this.linkSettings.Text = "Settings";
			this.linkSettings.Visible = false;
			this.linkSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSettings_LinkClicked);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(9, 78);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(414, 21);
			this.label1.TabIndex = 14;
			this.label1.Text = "Status";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Tan;
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.btnInstall);
			this.panel1.Controls.Add(this.btnUpdate);
			this.panel1.Controls.Add(this.linkSettings);
			this.panel1.Location = new System.Drawing.Point(2, 317);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(559, 33);
			this.panel1.TabIndex = 16;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.progressBar2);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.progressBar1);
			this.panel2.Controls.Add(this.gradientWaitingBar1);
			this.panel2.Location = new System.Drawing.Point(1, 68);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(556, 250);
			this.panel2.TabIndex = 17;
			// 
			// progressBar2
			// 
			this.progressBar2.Location = new System.Drawing.Point(10, 113);
			this.progressBar2.Name = "progressBar2";
			this.progressBar2.Size = new System.Drawing.Size(519, 14);
			this.progressBar2.Step = 2;
			this.progressBar2.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar2.TabIndex = 24;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(6, 138);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(414, 21);
			this.label2.TabIndex = 18;
			this.label2.Text = "Progress";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(10, 91);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(520, 17);
			this.progressBar1.TabIndex = 23;
			// 
			// gradientWaitingBar1
			// 
			this.gradientWaitingBar1.BackColor = System.Drawing.Color.White;
			this.gradientWaitingBar1.GradientColor1 = System.Drawing.Color.Linen;
			this.gradientWaitingBar1.GradientColor2 = System.Drawing.Color.Tan;
			this.gradientWaitingBar1.Interval = 10;
			this.gradientWaitingBar1.Location = new System.Drawing.Point(12, 114);
			this.gradientWaitingBar1.Name = "gradientWaitingBar1";
			this.gradientWaitingBar1.ScrollWAY = KDHLib.Controls.GradientWaitingBar.SCROLLGRADIENTALIGN.HORIZONTAL;
			this.gradientWaitingBar1.Size = new System.Drawing.Size(518, 13);
			this.gradientWaitingBar1.Speed = 6;
			this.gradientWaitingBar1.TabIndex = 22;
			this.gradientWaitingBar1.Text = "gradientWaitingBar1";
			this.gradientWaitingBar1.Visible = false;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.lblTitle);
			this.panel3.Controls.Add(this.picAppLogo);
			this.panel3.Location = new System.Drawing.Point(1, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(556, 68);
			this.panel3.TabIndex = 0;
			// 
			// picAppLogo
			// 
			this.picAppLogo.BackColor = System.Drawing.Color.Transparent;
			this.picAppLogo.Image = global::AutoUpdator.Properties.Resources.appLogo;
			this.picAppLogo.InitialImage = ((System.Drawing.Image)(resources.GetObject("picAppLogo.InitialImage")));
			this.picAppLogo.Location = new System.Drawing.Point(10, 3);
			this.picAppLogo.Name = "picAppLogo";
			this.picAppLogo.Size = new System.Drawing.Size(52, 50);
			this.picAppLogo.TabIndex = 9;
			this.picAppLogo.TabStop = false;
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			// 
			// backgroundWorker2
			// 
			this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
			this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
			this.backgroundWorker2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker2_ProgressChanged);
			// 
			// frmAutoUpdator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Linen;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(554, 351);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtResult);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.DoubleBuffered = true;
			this.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmAutoUpdator";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Veldania AutoUpdator";
			this.Load += new System.EventHandler(this.frmAutoUpdator_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picAppLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Reads all paths and settings, then looks in UpdatesPath for a package that was
		/// downloaded but not installed, and shows the Install button only if one is still valid.
		/// </summary>
		private void frmAutoUpdator_Load(object sender, System.EventArgs e)
		{
			DalrorenProductUpdateInfoFile =AppDomain.CurrentDomain.BaseDirectory+ ConfigurationSettings.AppSettings["DalrorenProductUpdateInfoFile"];
			DalrorenProductUpdateLogFile =AppDomain.CurrentDomain.BaseDirectory+ ConfigurationSettings.AppSettings["DalrorenProductUpdateLogFile"];
			ProductName =ConfigurationSettings.AppSettings["ProductName"];
			UpdateHost= ConfigurationSettings.AppSettings["UpdateHost"];
			UpdatesPath =AppDomain.CurrentDomain.BaseDirectory+  ConfigurationSettings.AppSettings["UpdatesPath"];
			UnzipUpdatesPath=AppDomain.CurrentDomain.BaseDirectory+  ConfigurationSettings.AppSettings["UnzipUpdatesPath"];
			// The connection string comes from a separate file, read through AppConfigFileSettings
			// with the file, node and key names given in this app's settings. UpdateProcess later
			// splits it to pass the server and login to the database script.
			DBConnectionString=AppConfigFileSettings.GetAppSettings(AppDomain.CurrentDomain.BaseDirectory+ ConfigurationSettings.AppSettings["DBConnStrFile"],
				                                                    ConfigurationSettings.AppSettings["DBConnStrNodes"],									                                  ConfigurationSettings.AppSettings["DBConnStrKey"]);
			// Convert.ToBoolean turns a missing setting (null) into false.
			IsLocalServer=Convert.ToBoolean( ConfigurationSettings.AppSettings["IsLocalServer"]);
			LastDownloadedNotInstalledFile=null;


			//Licence
			DalrorenControl.LicControl ua;


			if (ProductName!=null)
			{
			   lblTitle.Text ="Updator .. "+ this.ProductName;
			}

			results = new String[MAX_NO_LINES];
			for (int i = 0; i < MAX_NO_LINES; i++) results[i] = ""; // Mono's TextBox.Lines takes no null line
			txtResult.Lines =results ;


			// Both files must load here, because CheckLocalUpdateFolder and every later version
			// check read SelectedProductUpdateInfo.LastVer.
			SelectedProductUpdateInfo=DalrorenProductUpdateInfo.Load(DalrorenProductUpdateInfoFile);
			SelectedUpdateLog=UpdateTransactionsLog.GetUpdateTransactionsLog(this.DalrorenProductUpdateLogFile);


			lblStatus.Text="Checking downloaded updates...";
			lblStatus.ForeColor =Color.Black;

			 LastDownloadedNotInstalledFile=  CheckLocalUpdateFolder();

			if (LastDownloadedNotInstalledFile!=null)
			{
				lblStatus.Text="Having updates did not installed . Click on Install Updates to Installet now...";
				lblStatus.ForeColor =Color.Red;
				btnInstall.Enabled=true;
				btnInstall.Visible =true;
			}
			else
			{
				lblStatus.Text="Click the (Check Updates) button to check for latest updates...";
				lblStatus.ForeColor =Color.Green;
				btnInstall.Enabled=false;
				btnInstall.Visible =false;
			}


			 
			// A disabled waiting bar and a still, continuous progressBar2 mark the idle state. The
			// buttons set both moving, and the completion handlers put them back.
			gradientWaitingBar1.Enabled =false;

            progressBar2.MarqueeAnimationSpeed = 0;
            progressBar2.Style=ProgressBarStyle.Continuous;


		}

		/// <summary>
		/// Starts a check. A pending package is validated again first, and the download on
		/// backgroundWorker1 starts only when no pending package is still valid.
		/// </summary>
		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			

			   progressBar1.Value =0;
		       gradientWaitingBar1.Enabled =true;
            // The marquee speed reuses MAX_NO_LINES, that is 20 milliseconds per animation step.
            progressBar2.MarqueeAnimationSpeed = MAX_NO_LINES;
            progressBar2.Style = ProgressBarStyle.Marquee;
              
			results = new String[MAX_NO_LINES];
			for (int i = 0; i < MAX_NO_LINES; i++) results[i] = ""; // Mono's TextBox.Lines takes no null line
			contLines=0;
			 txtResult.Lines =results ;
			 lblStatus.Text="Checking For Latest Updates ...";
			 lblStatus.ForeColor =Color.Black;
			 lblStatus.Refresh();

			bool CheckLatestUpdates=true;
			// File.Exists returns false for a null path, so having no pending package leads
			// straight to a check.
			if (File.Exists(LastDownloadedNotInstalledFile))
			{
				string CheckNewToVer="0.0.0.0";
			
				// A pending package may stop fitting if LastVer changed after it was downloaded;
				// only a package that is still valid cancels the download.
				if (ValidateSelectedUpdate(LastDownloadedNotInstalledFile,ref CheckNewToVer))
				{
					lblStatus.Text="You have New Updates that were not installed. Click on (Install Updates) button to install." ;
					lblStatus.ForeColor =Color.Red;
					btnInstall.Visible =true;
					btnInstall.Enabled =true;
					CheckLatestUpdates=false;
				}
			}
			
		
			if (CheckLatestUpdates)
			{
				lblStatus.Text="Checking For Latest Updates ..." ;
				lblStatus.ForeColor =Color.Green;
	            btnInstall.Visible = false;
	            btnInstall.Enabled = false;
  
			
				// Check Updates stays disabled until backgroundWorker1_RunWorkerCompleted enables
				// it again, which keeps a second check from starting while one runs.
				this.btnUpdate.Enabled =false;
				this.btnUpdate.Refresh();
     
				backgroundWorker1.WorkerReportsProgress =true;
				backgroundWorker1.RunWorkerAsync();
			}
			else
			{
				gradientWaitingBar1.Enabled =false;
	            progressBar2.MarqueeAnimationSpeed = 0;
	            progressBar2.Style = ProgressBarStyle.Continuous;
			}
		
		}

		/// <summary>
		/// Runs on backgroundWorker2's thread after ExpandFolder. It looks in
		/// VerExpandedFolder\ProductName\ for four optional steps and runs each one present in a
		/// fixed order: appFiles.bat, appDB.bat, appReg.bat, then appUpdates.exe, waiting for each
		/// to exit. A step counts as failed only if starting or waiting throws. After the steps it
		/// logs the attempt, moves the recorded version forward on success and deletes the expanded
		/// folder.
		/// </summary>
		public void UpdateProcess()
		{
			
			// Each step that runs overwrites IsTransDone, so it reflects only the last step, while
			// IsStepFailed remembers any failure; the two are combined after the last step. If
			// none of the four files exists, IsTransDone stays false and the update is logged and
			// reported as failed.
			bool IsTransDone=false;
			bool IsStepFailed=false;

            //Updates AppFiles if found !!!!
            string AutoExecNamePath = VerExpandedFolder + ProductName + "\\";
            if (File.Exists(AutoExecNamePath + "appFiles.bat"))
            {
                results[contLines++] = "Updateing Application Files...";
                ShowResults();
                // When the base directory ends in a separator, the first GetParent only drops that
                // separator, so AppDir is the folder above the updater's own: ...\Product\Updater\
                // gives ...\Product\.
                string AppDir = Directory.GetParent(Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory).ToString()).ToString() + "\\";
                Process p = null;
                try
                {
                    IsTransDone = false;
                    //Execute AutoRun File
                    p = new Process();
                    p.StartInfo.WorkingDirectory = AutoExecNamePath.Replace('\\', Path.DirectorySeparatorChar); // Mono hands it to chdir as it is
                    p.StartInfo.FileName = p.StartInfo.WorkingDirectory + "appFiles.bat"; // Mono looks for a bare name in its own folder, not the working one


                    StringBuilder shortPath1 = new StringBuilder(1024);
                    int result1 = Interop.GetShortPathName(AutoExecNamePath, shortPath1, 1024);
                    StringBuilder shortPath2 = new StringBuilder(1024);
                    result1 = Interop.GetShortPathName(AppDir, shortPath2, 1024);

                    // The script receives the short (8.3) forms of its own folder and of AppDir,
                    // joined by a comma.
                    p.StartInfo.Arguments = shortPath1 + "," + shortPath2;


                    p.StartInfo.CreateNoWindow = true;  //If the application not a console application then please make this property false;
                    p.Start();
                    p.WaitForExit();
                    IsTransDone = true;
                }
                catch (Exception ex)
                {
                    results[contLines++] = "Application Files update failed...";
                    IsStepFailed = true;
                    ShowResults();
                    IsTransDone = false;
                    Console.WriteLine("Exception Occurred :{0},{1}", ex.Message, ex.StackTrace.ToString());
                }
                //End Of AppFiles.bat

            }
            // Each ReportProgress call moves progressBar1 forward by a fixed 10, whatever number
            // is passed.
            backgroundWorker2.ReportProgress(4);



			
			//Updates DataBase if found !!!!
			AutoExecNamePath = VerExpandedFolder + ProductName +"\\"; 
			if (File.Exists(AutoExecNamePath+"appDB.bat"))
			{
			   results[contLines++]="Updating DataBase ..." ;
			   ShowResults();
			   IsTransDone =false;
				// The builder parses the connection string so that its server, user and password
				// can be passed to appDB.bat as comma-separated arguments.
				SqlConnectionStringBuilder ConnStrBuilder = new SqlConnectionStringBuilder(this.DBConnectionString);

				Process p=null;
				try
				{
					//Execute AutoRun File
					p=new Process();
					p.StartInfo.WorkingDirectory =AutoExecNamePath.Replace('\\', Path.DirectorySeparatorChar); // Mono hands it to chdir as it is
					p.StartInfo.FileName =p.StartInfo.WorkingDirectory + "appDB.bat"; // Mono looks for a bare name in its own folder, not the working one
					p.StartInfo.Arguments =ConnStrBuilder.DataSource +","+ConnStrBuilder.UserID +"," +ConnStrBuilder.Password +"," +  p.StartInfo.WorkingDirectory + ", c:\\test"; 
					p.StartInfo.CreateNoWindow =true;  //If the application not a console application then please make this property false;
					p.Start();
					p.WaitForExit();
					IsTransDone=true;
				}
				catch(Exception ex)
				{
					results[contLines++]="DataBase Update failed...";
					IsStepFailed=true;
					ShowResults();
					IsTransDone =false; 
					Console.WriteLine("Exception Occurred :{0},{1}",ex.Message,ex.StackTrace.ToString() );   
				}
				//End Of appDB.bat

			}
			backgroundWorker2.ReportProgress(5);




			//Updates Registry if found !!!!
			AutoExecNamePath = VerExpandedFolder + ProductName +"\\"; 

			if (File.Exists(AutoExecNamePath+"appReg.bat"))
			{
				
				
				results[contLines++]="Updating Registry ..." ;
				ShowResults();
				IsTransDone =false;
				Process p=null;
				try
				{
					//Execute AutoRun File
					p=new Process();
					p.StartInfo.WorkingDirectory =AutoExecNamePath.Replace('\\', Path.DirectorySeparatorChar); // Mono hands it to chdir as it is
					p.StartInfo.FileName =p.StartInfo.WorkingDirectory + "appReg.bat"; // Mono looks for a bare name in its own folder, not the working one
					p.StartInfo.CreateNoWindow =true;  //If the application not a console application then please make this property false;
					p.Start();
					p.WaitForExit();
					IsTransDone=true;
				}
				catch(Exception ex)
				{
					results[contLines++]="Registry Update failed...";
					IsStepFailed=true;
					ShowResults();
					IsTransDone =false; 
					Console.WriteLine("Exception Occurred :{0},{1}",ex.Message,ex.StackTrace.ToString() );   
				}
				//End Of appReg.bat

			}
			backgroundWorker2.ReportProgress(7);



			//Updates Application if found !!!!
			AutoExecNamePath = VerExpandedFolder + ProductName +"\\"; 
			if (File.Exists(AutoExecNamePath+"appUpdates.exe"))
			{

				results[contLines++]="Updating Application...";
				ShowResults();

				IsTransDone =false;
				Process p=null;
				try
				{
					//Execute AutoRun File
					p=new Process();
					p.StartInfo.WorkingDirectory =AutoExecNamePath.Replace('\\', Path.DirectorySeparatorChar); // Mono hands it to chdir as it is
					p.StartInfo.FileName =p.StartInfo.WorkingDirectory + "appUpdates.exe"; // Mono looks for a bare name in its own folder, not the working one
					p.StartInfo.CreateNoWindow =true;  //If the application not a console application then please make this property false;
					p.Start();
					p.WaitForExit();
					IsTransDone=true;
				}
				catch(Exception ex)
				{
					results[contLines++]="Application Update failed...";
					IsStepFailed=true;
					ShowResults();
					IsTransDone =false; 
					Console.WriteLine("Exception Occurred :{0},{1}",ex.Message,ex.StackTrace.ToString() );   
				}
				//End Of appUpdates.exe

			}
			backgroundWorker2.ReportProgress(8);
			// Example: appFiles.bat throws and appUpdates.exe then runs without error. IsTransDone
			// is true from the last step and IsStepFailed is true, so the result is false.
			IsTransDone = IsTransDone && !IsStepFailed;





			//Saving Update Info To Data File (1)
			try
			{


				results[contLines++]="Saving Information Update Transaction ...";
			    ShowResults();

				// VerExpandedFolder ends in a backslash, so GetParent returns that same folder,
				// and the info file read here is the one at the root of the expanded package.
				DirectoryInfo ParentDir = Directory.GetParent(VerExpandedFolder);
				HakUpInfo tempUpInfo=null;
				if (ParentDir!=null)
				{
					if (File.Exists(ParentDir.FullName+"\\HakUpInfo.xhakup"))
						tempUpInfo=HakUpInfo.Load(ParentDir.FullName+"\\HakUpInfo.xhakup");
				}


				UpdatTransaction NTrans=new UpdatTransaction();
	            NTrans.Completed=IsTransDone;
				NTrans.FromVersion = this.SelectedProductUpdateInfo.LastVer;
				NTrans.Host=this.UpdateHost;
				// If the package has no info file at its root, tempUpInfo is null and this line
				// throws. The catch below then reports failure without logging the transaction or
				// changing the version.
				NTrans.ToVersion=tempUpInfo.ToVer;
				SelectedUpdateLog.AddTransaction(NTrans);
				// Only a completed install moves versions: the old LastVer becomes PreLastVer and
				// the package's ToVer becomes LastVer. Any later package must therefore start from
				// this new version.
				if (IsTransDone)
				{
					SelectedProductUpdateInfo.PreLastVer=SelectedProductUpdateInfo.LastVer;
					SelectedProductUpdateInfo.LastVer = tempUpInfo.ToVer;
					SelectedProductUpdateInfo.LastUpdateDate  = DateTime.Now;
					SelectedProductUpdateInfo.Save(DalrorenProductUpdateInfoFile);
				}
				results[contLines++]="Transaction Saved Succesfully  ...";
			    ShowResults();
			}
			catch(Exception ex)
			{
				results[contLines++]="Saving Information Update Transaction failed ...";
				ShowResults();
			
			}
			backgroundWorker2.ReportProgress(9);
			//End of Update Info to Data File (1)



			//Clean the Un_XX Folds 
			try
			{

				results[contLines++]="Cleaning folders ...";
			    ShowResults();

				// The expanded package is deleted recursively whether or not the install
				// succeeded. A failure here is only reported and does not change the final result.
				Directory.Delete(VerExpandedFolder,true);
				DirectoryInfo ParentDir = Directory.GetParent(VerExpandedFolder);
				HakUpInfo tempUpInfo=null;
				if (ParentDir!=null)
				{
					if (File.Exists(ParentDir.FullName+"\\temp\\HakUpInfo.xhakup"))
						tempUpInfo=HakUpInfo.Load(ParentDir.FullName+"\\temp\\HakUpInfo.xhakup");
				}
			}
			catch(Exception ex)
			{
				results[contLines++]="Cleaning folders Failed  ...";
				ShowResults();

			}
			// Reporting 0 still counts as one more step of 10 on the bar.
			backgroundWorker2.ReportProgress(0);
			//End of Cleaning Info to Data File


			//Cleaning Updates 
			results[contLines++]="Cleaning folders Completed  ...";
			ShowResults();

			backgroundWorker2.ReportProgress(10);



			results[contLines++]="Update  Completed  ...";
			ShowResults();
			// The final status follows IsTransDone as combined after the steps, not the result of
			// saving or cleaning.
			if (IsTransDone)
			{
				ShowStatus("Update Process Completed Successfully .", Color.Green);
			
			}
			else
			{
				ShowStatus("Update Process Failed", Color.Red);
			}

		}
		/// <summary>
		/// Writes the downloaded bytes as ProductName_N.zhakup, where N is the log's current
		/// transaction count; for example, product App with 3 logged transactions gives
		/// App_3.zhakup. FileMode.Create overwrites any file with the same name.
		/// </summary>
		public string SaveUpdateFile(string path,byte[] data)
		{
			string FileName = path + this.ProductName +"_" +SelectedUpdateLog.GetNumberOfTransaction() + ".zhakup";
			FileStream myFileStream = new FileStream(FileName,FileMode.Create);
			BinaryWriter myBinaryWriter = new BinaryWriter(myFileStream);
			myBinaryWriter.Write(data);
			myBinaryWriter.Flush();
			myFileStream.Flush();
			myBinaryWriter.Close();
			myFileStream.Close();
			return FileName;
		}
		
		/// <summary>
		/// Unzips into a new subfolder of ExpandedFolder named EF followed by the unpadded year,
		/// month and day. If that folder exists it tries the same name with _0, _1 and so on until
		/// one is free. VerExpandedFolder keeps the chosen path, ending in a backslash. Any
		/// exception makes it return false.
		/// </summary>
		public bool ExpandFolder(string CompressedFileName  ,  string ExpandedFolder )
		{
			bool result=false;
			try
			{
				string datesubfolder  = "EF"+	Convert.ToString(DateTime.Now.Year)+ Convert.ToString(DateTime.Now.Month)+ Convert.ToString(DateTime.Now.Day)+"\\" ;
				int i=0;
				VerExpandedFolder = ExpandedFolder + datesubfolder;
				while (Directory.Exists(VerExpandedFolder))
				{
					VerExpandedFolder = ExpandedFolder + datesubfolder.TrimEnd('\\')+"_"+ Convert.ToString(i++)+"\\";
				}
				Directory.CreateDirectory(VerExpandedFolder);
				ZipFileHelper.ExtractZipFile(CompressedFileName,VerExpandedFolder);
				result=true;
			}
			catch
			{result=false;}
			return result;
		}
		/// <summary>
		/// Runs on backgroundWorker1's thread and sends the product name and installed version to
		/// the web service. The first byte of the reply is a status code, and any bytes after it
		/// are the package, which is saved and whose path is returned. Every other outcome returns
		/// null and shows the reason.
		/// </summary>
		public string  DownloadLiveUpdates()
		{

			string fileName = null;

			HakUpInfo upInfo=null;
			try
			{

				AutoUpdateService upSvc = new AutoUpdateService();

				results[contLines++]="Connecting ...";
				results[contLines++]="Downloading...";
			    ShowResults();
				//Update Prog bar
				 backgroundWorker1.ReportProgress(0);


				XmlDocument upVerInfo = new XmlDocument();
				string strupVerInfo=upVerInfo.OuterXml ;
				byte[] response = upSvc.UpdateProduct(ProductName,this.SelectedProductUpdateInfo.LastVer,strupVerInfo,"","");
				this.Invoke((MethodInvoker)this.Refresh);
				
				// Example: a 5-byte reply saves the 4 bytes after the status byte, while a 1-byte
				// reply is read only as a status code.
				if (response.Length>0)   
				{  
					byte mresult=response[0];
					if (response.Length>1)
					{  
						//Update prog bar
						 backgroundWorker1.ReportProgress(1);
						//
						byte[] mdata=new byte[response.Length-1];
						results[contLines++]="Saveing file ...";
						ShowResults();

						for (int i=0;i<mdata.Length;i++)
						{
							mdata[i]=response[i+1];
						}
						fileName = SaveUpdateFile(UpdatesPath,mdata);
						backgroundWorker1.ReportProgress(2);
						results[contLines++]="File saved successfully ...";
						ShowResults();
						ShowStatus("Updates saved successfully. Click on (Install Updates) button to Install.", Color.Green);
					}
					else
					{  
						string mstrResult="";  
						Color mColor =Color.Red;
						// Only 102, the up-to-date case, is shown in green; every other code,
						// known or not, is shown in red.
						switch (mresult)
						{
							case 200:
								mstrResult = "Invalid license"; //Error in user or passw.
								break;
							case 202:
								mstrResult = "Server error"; //Error in Database or query
								break;
							case 102:
								mstrResult = "You already have the latest version"; //User version equal to the server version
								mColor =Color.Green;
								break;
							case 101:
								mstrResult = "No new updates are available"; //No other update for the given user
								break;
							case 201:
								mstrResult = "Invalid application"; //Application not defined on the server
								break;
							default: 
								mstrResult = "Unknown error ?!"; 
								break;
						}
						results[contLines++]=mstrResult;
						results[contLines++]="Request completed .";
						ShowResults();
						ShowStatus(mstrResult, mColor);
						fileName=null;
						
					}
				}
				else 
				{
					results[contLines++]="Failed to download updates  ...";
						ShowResults();
					fileName=null;
					ShowStatus("Download Failed ...", Color.Red);
				}
			}
			catch(Exception ex)
			{
				results[contLines++]="Failed to connect to server   ...";
				
				ShowResults();
				fileName=null;
				ShowStatus("Connection Failed ...", Color.Red);
                // This is marshalled to the window's thread because the method runs on the worker.
                this.Invoke((MethodInvoker)delegate
                {
                    btnInstall.Visible = false;
                    btnInstall.Enabled = false;
                });
				
			}
			

			
			//Update prog bar
			 backgroundWorker1.ReportProgress(3);
			
            return fileName;
		}

		public string DownloadLocalUpdates()
		{  
			string fileName=null;
			//this local Service not exist :)
			return fileName;
		}

		public void AbortServiceDownloadUpdates(Object sender , EventArgs e)
		{
			
		}
		
		
		

		/// <summary>
		/// Starts the install on backgroundWorker2. The worker disables both buttons itself, and
		/// its completion handler hides Install and enables Check Updates again.
		/// </summary>
		private void btnInstall_Click(object sender, System.EventArgs e)
		{
		   progressBar1.Value =0;
		   gradientWaitingBar1.Enabled =true;
            progressBar2.MarqueeAnimationSpeed = MAX_NO_LINES;
            progressBar2.Style = ProgressBarStyle.Marquee;
              
			
		    backgroundWorker2.RunWorkerAsync();
			backgroundWorker2.WorkerReportsProgress =true;
				
		}

		private string CheckLocalUpdateFolder()
		{
			string selUpdateVer=SelectedProductUpdateInfo.LastVer;
			string fileName=null;
			string toVer="0.0.0.0";
			if (Directory.Exists(this.UpdatesPath))
			{
				string[] files  = Directory.GetFiles(this.UpdatesPath,"*.zhakup");
				foreach (string file in files)
				{   
					toVer="0.0.0.0";
					if (ValidateSelectedUpdate(file,ref toVer))
					{
						if (CompareVersions(selUpdateVer,toVer)>0)
						{
							selUpdateVer=toVer;
							fileName=file;


						}
					}

				}
			}
			return fileName;
		}
		protected int CompareVersions(string ver1, string ver2)
		{
			int result=0;
			string [] v1=ver1.Split('.');
			string [] v2=ver2.Split('.');
			if (v1.Length==4 && v2.Length==4)
			{
				result=Convert.ToInt32 (v2[0])- Convert.ToInt32 ( v1[0]);
				if  (result==0)
				{
					result=Convert.ToInt32 (v2[1])- Convert.ToInt32 ( v1[1]);
					if (result==0)
					{
						result=Convert.ToInt32 (v2[2])- Convert.ToInt32 ( v1[2]);
						if (result==0)
						{
							result=Convert.ToInt32 (v2[3])- Convert.ToInt32 ( v1[3]);
						}
				
					}
				}
			}
			return result; 
		}
		/// <summary>
		/// Returns true whenever the package exists and is valid, even if the install stops because
		/// the application is open or unzipping fails; it returns false only for a missing or
		/// invalid file. On the full path it reports progress three times and UpdateProcess adds
		/// seven more, which brings the bar to 100.
		/// </summary>
		private bool InstallUpdate(string updateFile)
		{
			bool result=false;

			if (File.Exists(updateFile))
			{
				string CheckNewToVer="0.0.0.0";

				if (ValidateSelectedUpdate(updateFile,ref CheckNewToVer))
				{


					//Update prog bar

					 backgroundWorker2.ReportProgress(1);
					 results[contLines++]="Checking the application is closed  ...";
		             ShowResults();
					 // This can block on a Yes/No dialog shown on the window's thread.
					 bool IsAppClosed=CheckingIsAppClosed();
                    //
		             backgroundWorker2.ReportProgress(2);
					if (IsAppClosed)
					{
						

							results[contLines++]="Expanding update file ...";
							ShowResults();

							if (ExpandFolder(updateFile,UnzipUpdatesPath))
							{

								       backgroundWorker2.ReportProgress(3);

									   results[contLines++]="Updates expanded sucssfully ...";
							
									   results[contLines++]="Starting Update ...";
									   ShowResults();
									   ShowStatus("Updates expanded sucssfully. Starting Update ...", Color.Black);
									   
									   UpdateProcess();
							}
							else
							{
								    backgroundWorker2.ReportProgress(3);
									results[contLines++]="Expanding Updates failed ...";
							        ShowResults();
								    ShowStatus("The update process aborted. since expanding failed.", Color.Red);
						    }
				    }
				     else
					{
                        backgroundWorker2.ReportProgress(2);
						ShowStatus("The update process aborted.since the application open", Color.Red);
						results[contLines++]="The application was not closed...";
						results[contLines++]="The update process terminated...";
						ShowResults();

				
					}
					result =true;
			
				}
				else
				{
					  backgroundWorker2.ReportProgress(1);
                        results[contLines++] = "Updates file did not valid for current version or application ...";
					ShowResults();
				}

			}
			else
			{
				backgroundWorker2.ReportProgress(0);
                results[contLines++] = "Missing update file ...";
				ShowResults();
			}
			return result;
		}
		/// <summary>
		/// A package is valid only if its zip contains HakUpInfo.xhakup, that file's Name equals
		/// ProductName, its FromVer equals the installed LastVer and its ToVer is newer. The entry
		/// is extracted to UnzipUpdatesPath\temp\ to be read. toVer changes only on success, and
		/// any exception gives false.
		/// </summary>
		private bool ValidateSelectedUpdate(string fileName, ref string toVer)
		{
			try
			{

				if (ZipFileHelper.CheckIsEnteryByName(fileName,"HakUpInfo.xhakup"))
				{
					string FilePath = this.UnzipUpdatesPath+"temp\\";
					ZipFileHelper.ExtractEntry(fileName,  FilePath ,"HakUpInfo.xhakup");
					FilePath = FilePath +"HakUpInfo.xhakup";
					
					if (File.Exists(FilePath))
					{
						HakUpInfo Info = HakUpInfo.Load(FilePath) ;
						if (Info!=null)
						{
							if (Info.Name.Equals(this.ProductName))
							{
								if (CompareVersions(SelectedProductUpdateInfo.LastVer,Info.FromVer)==0)
								{
									if ( CompareVersions(SelectedProductUpdateInfo.LastVer,Info.ToVer)>0 )
									{
										toVer=Info.ToVer;
										return true; 
									}
								}
							}
						}
					}
				}
			}
			catch
			{
				return false;
			}
			return false;

		}

		/// <summary>
		/// Recolours Install whenever it is enabled or disabled, so every place that toggles
		/// Enabled gets the matching look.
		/// </summary>
		private void btnInstall_EnabledChanged(object sender, System.EventArgs e)
		{
			if (this.btnInstall.Enabled )
			{
                btnInstall.BackColor = System.Drawing.Color.LightSkyBlue;
				btnInstall.ForeColor =Color.FromArgb(0,0,64);
				btnInstall.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,64);
				this.Refresh();
			}
			else
			{
                btnInstall.BackColor = System.Drawing.Color.WhiteSmoke;
				btnInstall.ForeColor= Color.Silver;
				btnInstall.FlatAppearance.BorderColor =Color.Silver;
				this.Refresh();
			}
		}

		private void btnUpdate_EnabledChanged(object sender, System.EventArgs e)
		{
			if (this.btnUpdate.Enabled )
			{
			}
			else
			{
			}
		}

		/// <summary>
		/// Checks in two rounds: first GetProductNameProcess with true, then, only if that round
		/// passed, with false; the messages speak of this user's copies and then other users'. A
		/// non-zero result means a copy is running. The user may close it and answer Yes for one
		/// re-check, while No, or a copy still running, gives false.
		/// </summary>
		private bool CheckingIsAppClosed()
		{
			bool result=true;

			long existProcess=0L;

			existProcess=AlreadyRunningChecker.GetProductNameProcess(true, this.ProductName);

			if (!existProcess.Equals(0L))
			{  
				result=false;
				ShowStatus("This application is  running .\n\rClose to continue.", Color.Red);
				// The MessageBox call goes through Invoke so the dialog appears on the window's
				// thread while the worker waits for the answer.
				if (this.Invoke((Func<DialogResult>)delegate { return MessageBox.Show("This application is  running .\n\r you should close the application to resume update process. \n\r Did you want to resume update?",ProductName,MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation); }).Equals(DialogResult.Yes))
				{
					existProcess=AlreadyRunningChecker.GetProductNameProcess(true, this.ProductName);
					if (!existProcess.Equals(0L))
					{
						result=false;
					}
					else
					{
						result=true;
					}
				}

			}

			if (result)
			{
			
			    existProcess=AlreadyRunningChecker.GetProductNameProcess(false, this.ProductName);

				if (!existProcess.Equals(0L))
				{  
					ShowStatus("This application is  running by another user .\n\r Close to continue.", Color.Black);
					result=false;
				    if (this.Invoke((Func<DialogResult>)delegate { return MessageBox.Show("This application is  running by another user.\n\r All users should close the application.\n\r Did you want to resume update?",ProductName,MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation); }).Equals(DialogResult.Yes))
					{
						existProcess=AlreadyRunningChecker.GetProductNameProcess(false, this.ProductName);
						if (!existProcess.Equals(0L))
						{
							result=false;
						}
						else
						{
							result=true;
						}
					}
				
				}
			}
			return result;
		}

		/// <summary>
		/// Opens the settings dialog modally.
		/// </summary>
		private void linkSettings_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmChaneSettings c =new frmChaneSettings();
			c.ShowDialog();
		}

		/// <summary>
		/// Both branches call DownloadLiveUpdates, so IsLocalServer does not change where updates
		/// come from. The returned path, or null, replaces LastDownloadedNotInstalledFile, which
		/// drives the Install button.
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
		     if (!IsLocalServer)
			 {  
				 
				LastDownloadedNotInstalledFile=DownloadLiveUpdates();


			 }
			 else
			 {
			    //This service was not exist (Local server) !!!!!  
				LastDownloadedNotInstalledFile=DownloadLiveUpdates();
			 }
		}

		/// <summary>
		/// Runs on the window's thread once the download ends. It shows Install only when a package
		/// was saved, then restores the idle state.
		/// </summary>
		private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			 if (LastDownloadedNotInstalledFile!=null)
			 {
				 btnInstall.Enabled=true;
				 btnInstall.Visible=true;
			 }
			 else
			 {
				btnInstall.Enabled=false;
				 btnInstall.Visible=false;
			 }
            btnUpdate.Enabled = true;
			gradientWaitingBar1.Enabled =false;
            progressBar2.MarqueeAnimationSpeed = 0;
            progressBar2.Style = ProgressBarStyle.Continuous;
			backgroundWorker1.Dispose();
			this.Focus ();
			this.Refresh ();
		}

        /// <summary>
        /// Does nothing if no package is pending; otherwise it installs the package and fills the
        /// bar to its maximum when InstallUpdate returns true.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (this.LastDownloadedNotInstalledFile != null)
            {
                ShowStatus("Updating the application...", Color.Black);
                this.Invoke((MethodInvoker)delegate
                {
                    btnUpdate.Enabled = false;
                    btnUpdate.Refresh();
                    btnInstall.Enabled = false;
                    btnInstall.Refresh();
                });
                if (InstallUpdate(this.LastDownloadedNotInstalledFile))
                {
                    this.Invoke((MethodInvoker)delegate { progressBar1.Value = progressBar1.Maximum; });
                    results[contLines++] = "Updates installed .";
                    ShowResults();
                }
                else
                {
                    results[contLines++] = "Updates did not installed ...";
                    ShowResults();
                }
            }


    	}

        /// <summary>
        /// Install is hidden after any install attempt, and the next Check Updates click shows it
        /// again if a valid package remains.
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			 
			btnInstall.Enabled=false;
			btnInstall.Visible=false;
            btnUpdate.Enabled = true;
			gradientWaitingBar1.Enabled =false;
            progressBar2.MarqueeAnimationSpeed = 0;
            progressBar2.Style = ProgressBarStyle.Continuous;


		}

        /// <summary>
        /// The percentage passed to ReportProgress is ignored; each report adds 10 to progressBar1,
        /// whose default range is 0 to 100.
        /// </summary>
        private void backgroundWorker2_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value += 10;

        }

		// The workers' DoWork runs on a pool thread: the window's controls are updated on the window's own thread.
		private void ShowResults()
		{
			if (this.InvokeRequired)
			{
				// Invoke blocks until the call has run on the window's thread, where
				// InvokeRequired is false and the lines are set.
				this.Invoke((MethodInvoker)ShowResults);
				return;
			}
			txtResult.Lines =results ;
			txtResult.Refresh();
		}

		private void ShowStatus(string text, Color color)
		{
			if (this.InvokeRequired)
			{
				this.Invoke((MethodInvoker)delegate { ShowStatus(text, color); });
				return;
			}
			lblStatus.Text =text;
			lblStatus.ForeColor =color;
			lblStatus.Refresh();
		}
	}
}
