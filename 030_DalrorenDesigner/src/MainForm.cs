using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using DeserializeClassLibrary;
using FactoriesCommon;
using ProgressForms;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.Helper;
using SpritesLibrary.SpriteCreators;

namespace DalrorenDesigner
{
	/// <summary>
	/// The main window: the project tree, one page per diagram file, the toolbox of the project's
	/// factory (or of BizForge mode), the factory settings, and New, Open, Save and Generate.
	/// </summary>
	public class MainForm : Form
	{
		public const string BizForge = "BizForge";

		public SpriteTreeView tree = new SpriteTreeView();
		public TabControl pages = new TabControl();
		public ListBox toolbox = new ListBox();
		public DataGrid settingsGrid = new DataGrid();
		public Panel propertiesPanel = new Panel();
		public TextBox reportBox = new TextBox();

		public FactoryLoader factoryLoader;
		public FactorySetting[] factorySettings = new FactorySetting[0];
		public SavedProject project = new SavedProject();
		public string projectPath = "";
		//the pages' surfaces: every diagram hands them to its invokes and relations (activeControls)
		public ArrayList surfaces = new ArrayList();

		//a toolbox entry: its text and the creator it hands to the surface (null: the pointer)
		public class ToolItem
		{
			public string text;
			public SpriteCreator creator;
			public ToolItem(string text, SpriteCreator creator) { this.text = text; this.creator = creator; }
			public override string ToString() { return text; }
		}

		public MainForm()
		{
			Text = "Dalroren Designer";
			Size = new Size(1000, 700);

			MainMenu menu = new MainMenu();
			MenuItem file = menu.MenuItems.Add("&File");
			file.MenuItems.Add("&New Project...", new EventHandler(newProject_Click));
			file.MenuItems.Add("New &Diagram", new EventHandler(newDiagram_Click));
			file.MenuItems.Add("New P&rocess", new EventHandler(delegate { if (project.isBizForgeMode) AddProcess(); }));
			file.MenuItems.Add("&Open...", new EventHandler(open_Click));
			file.MenuItems.Add("&Save...", new EventHandler(save_Click));
			file.MenuItems.Add("E&xit", new EventHandler(delegate { Close(); }));
			MenuItem projectMenu = menu.MenuItems.Add("&Project");
			projectMenu.MenuItems.Add("&Generate...", new EventHandler(generate_Click));
			Menu = menu;

			Splitter leftSplitter = new Splitter();
			Splitter rightSplitter = new Splitter();
			Panel left = new Panel();
			left.Dock = DockStyle.Left;
			left.Width = 200;
			tree.Dock = DockStyle.Fill;
			tree.DoubleClick += new EventHandler(tree_DoubleClick);
			toolbox.Dock = DockStyle.Bottom;
			toolbox.Height = 250;
			toolbox.SelectedIndexChanged += new EventHandler(toolbox_SelectedIndexChanged);
			left.Controls.Add(tree);
			left.Controls.Add(toolbox);

			Panel right = new Panel();
			right.Dock = DockStyle.Right;
			right.Width = 250;
			propertiesPanel.Dock = DockStyle.Fill;
			settingsGrid.Dock = DockStyle.Bottom;
			settingsGrid.Height = 200;
			settingsGrid.CaptionText = "Factory settings";
			right.Controls.Add(propertiesPanel);
			right.Controls.Add(settingsGrid);

			reportBox.Dock = DockStyle.Bottom;
			reportBox.Multiline = true;
			reportBox.ReadOnly = true;
			reportBox.ScrollBars = ScrollBars.Vertical;
			reportBox.Height = 90;

			pages.Dock = DockStyle.Fill;
			rightSplitter.Dock = DockStyle.Right;
			Controls.Add(pages);
			Controls.Add(rightSplitter);
			Controls.Add(right);
			Controls.Add(leftSplitter);
			Controls.Add(left);
			Controls.Add(reportBox);
		}

		public static string FactoriesPath
		{
			get { return AppDomain.CurrentDomain.BaseDirectory + "Factories" + Path.DirectorySeparatorChar; }
		}

		public static string ExecutorsPath
		{
			get { return AppDomain.CurrentDomain.BaseDirectory + "Executors" + Path.DirectorySeparatorChar; }
		}

		/// <summary>
		/// The factories a project can be made for: every folder of Factories that holds its
		/// factory assembly, and BizForge mode.
		/// </summary>
		public static ArrayList GetFactoryNames()
		{
			ArrayList names = new ArrayList();
			if (Directory.Exists(FactoriesPath))
			{
				foreach (string dir in Directory.GetDirectories(FactoriesPath))
				{
					string name = Path.GetFileName(dir);
					if (name != BizForge && File.Exists(Path.Combine(dir, name + ".dll")))
						names.Add(name);
				}
			}
			names.Sort();
			names.Add(BizForge);
			return names;
		}

		public DrawingSurface ActiveSurface
		{
			get
			{
				if (pages.SelectedTab == null || pages.SelectedTab.Controls.Count == 0)
					return null;
				return (DrawingSurface)pages.SelectedTab.Controls[0];
			}
		}

		/// <summary>
		/// Starts a project for a factory (its elements fill the toolbox, its settings the settings
		/// grid) or, for "BizForge", in BizForge mode; it has one empty diagram.
		/// </summary>
		public void NewProject(string factoryName)
		{
			LoadFactory(factoryName);
			project = new SavedProject();
			project.factoryName = factoryName;
			project.isBizForgeMode = factoryName == BizForge;
			projectPath = "";
			AddDiagram("Diagram1");
		}

		private void LoadFactory(string factoryName)
		{
			//a page whose surface has the focus hands it to the pages while they are cleared: Mono's TabControl then reads a page it no longer has
			tree.Focus();
			pages.TabPages.Clear();
			surfaces.Clear();
			tree.Nodes.Clear();
			toolbox.Items.Clear();
			toolbox.Items.Add(new ToolItem("Pointer", null));

			ConnectionSettings.isBizForgeMode = factoryName == BizForge;
			if (factoryName == BizForge)
			{
				factoryLoader = null;
				factorySettings = new FactorySetting().GetFactorySettings(BizForge);
				toolbox.Items.Add(new ToolItem("Table", new TableSpriteCreator()));
				toolbox.Items.Add(new ToolItem("View", new ViewSpriteCreator()));
				toolbox.Items.Add(new ToolItem("Form", new FormSpriteCreator()));
				toolbox.Items.Add(new ToolItem("Report", new ReportSpriteCreator()));
				toolbox.Items.Add(new ToolItem("Relation", new RelationSpriteCreator()));
				toolbox.Items.Add(new ToolItem("Link", new LinkSpriteCreator()));
				toolbox.Items.Add(new ToolItem("Start", new SCircleSpriteCreator()));
				toolbox.Items.Add(new ToolItem("End", new WCircleSpriteCreator()));
				toolbox.Items.Add(new ToolItem("Invoke", new InvokeSpriteCreator()));
				toolbox.Items.Add(new ToolItem("Switch", new SwitchSpriteCreator()));
				toolbox.Items.Add(new ToolItem("While", new WhileSpriteCreator()));
				toolbox.Items.Add(new ToolItem("Flow", new FlowSpriteCreator()));
			}
			else
			{
				factoryLoader = new FactoryLoader();
				factoryLoader.LoadFactory(factoryName);
				foreach (SystemDictionaryElement element in factoryLoader.GetFactoryElements())
				{
					string type = "CaltaVio." + element.name.Replace(" ", "");
					if (element.isRelation)
					{
						FactoryRelation relation = factoryLoader.GetFactoryRelation(type);
						relation.factoryLoader = factoryLoader;
						toolbox.Items.Add(new ToolItem(element.name, new ArtifactRelationSpriteCreator(relation)));
					}
					else
					{
						FactoryArtifact artifact = factoryLoader.GetFactoryArtifact(type);
						artifact.aggregatedArtifact = factoryLoader.GetAggregatedArtifact(type);
						toolbox.Items.Add(new ToolItem(element.name, new ArtifactSpriteCreator(artifact)));
					}
				}
				factorySettings = factoryLoader.GetFactorySettings();
			}
			DataSet settings = new DataSet();
			foreach (FactorySetting setting in factorySettings)
			{
				setting.settingDetails.TableName = setting.Type + settings.Tables.Count;
				if (setting.settingDetails.DataSet == null)
					settings.Tables.Add(setting.settingDetails);
			}
			settingsGrid.DataSource = settings;
			Text = "Dalroren Designer - " + factoryName;
		}

		/// <summary>
		/// Adds a diagram file: a page with its drawing surface, and its node in the project tree.
		/// </summary>
		public DrawingSurface AddDiagram(string name)
		{
			DrawingSurface surface = new DrawingSurface();
			surface.diagram.Name = name;
			ShowDiagram(surface);
			return surface;
		}

		/// <summary>
		/// Adds a workflow process of BizForge mode: a diagram page that is the process, named
		/// after it; its parameters are edited by double-clicking its node in the project tree.
		/// </summary>
		public DrawingSurface AddProcess()
		{
			DrawingSurface surface = new DrawingSurface();
			surface.diagram.process = new Process(surface.diagram);
			surface.diagram.IsProcess = true;
			surface.diagram.Name = surface.diagram.process.processName;
			ShowDiagram(surface);
			return surface;
		}

		private void ShowDiagram(DrawingSurface surface)
		{
			ContainerSprite diagram = surface.diagram;
			diagram.tree = tree;
			diagram.propertiesPanel = propertiesPanel;
			diagram.activeControls = surfaces;
			surfaces.Add(surface);
			surface.Dock = DockStyle.Fill;
			surface.page.Text = diagram.Name;
			surface.page.Controls.Add(surface);
			pages.TabPages.Add(surface.page);
			pages.SelectedTab = surface.page;
			diagram.addNodeToTree();
		}

		public void SaveProject(string path)
		{
			project.diagrams.Clear();
			foreach (TabPage page in pages.TabPages)
				project.diagrams.Add(((DrawingSurface)page.Controls[0]).diagram);
			using (FileStream stream = new FileStream(path, FileMode.Create))
				new BinaryFormatter().Serialize(stream, project);
			projectPath = path;
		}

		public void OpenProject(string path)
		{
			SavedProject loaded;
			using (FileStream stream = new FileStream(path, FileMode.Open))
				loaded = (SavedProject)new VersionSupportingBinaryFormatter().Deserialize(stream);
			if (loaded == null)
				return;
			LoadFactory(loaded.factoryName);
			project = loaded;
			projectPath = path;
			foreach (ContainerSprite diagram in loaded.diagrams)
			{
				DrawingSurface surface = new DrawingSurface();
				surface.diagram = diagram;
				diagram.setArea(surface);
				ShowDiagram(surface);
				diagram.repair();
				//a process's grid style and change handlers are not saved with it
				if (diagram.IsProcess)
					diagram.process.repair();
			}
		}

		/// <summary>
		/// The template classes of the project's factory: the public classes of the assemblies in
		/// Factories\factory\Templates that have RunExe.
		/// </summary>
		public ArrayList GetTemplateClasses()
		{
			ArrayList classes = new ArrayList();
			string dir = TemplatesPath;
			if (!Directory.Exists(dir))
				return classes;
			foreach (string dll in Directory.GetFiles(dir, "*.dll"))
			{
				if (Path.GetFileNameWithoutExtension(dll) == project.factoryName)
					continue;
				foreach (Type type in Assembly.LoadFrom(dll).GetExportedTypes())
				{
					if (type.GetMethod("RunExe", Type.EmptyTypes) != null)
						classes.Add(type);
				}
			}
			return classes;
		}

		public string TemplatesPath
		{
			get { return FactoriesPath + project.factoryName + Path.DirectorySeparatorChar + "Templates" + Path.DirectorySeparatorChar; }
		}

		public static ArrayList GetExecutorNames()
		{
			ArrayList names = new ArrayList();
			if (Directory.Exists(ExecutorsPath))
			{
				foreach (string dir in Directory.GetDirectories(ExecutorsPath))
				{
					if (File.Exists(Path.Combine(dir, "TemplateExecutor.dll")))
						names.Add(Path.GetFileName(dir));
				}
			}
			names.Sort();
			return names;
		}

		/// <summary>
		/// Every executor is an assembly named TemplateExecutor, so each is loaded from its own file;
		/// what it uses besides the libraries here is found in its folder.
		/// </summary>
		public static object CreateExecutor(string executorName)
		{
			string dir = ExecutorsPath + executorName + Path.DirectorySeparatorChar;
			AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs e)
			{
				string file = dir + new AssemblyName(e.Name).Name + ".dll";
				return File.Exists(file) ? Assembly.LoadFrom(file) : null;
			};
			Assembly assembly = Assembly.LoadFile(dir + "TemplateExecutor.dll");
			return Activator.CreateInstance(assembly.GetType("TemplateExecutor.Executor"));
		}

		/// <summary>
		/// The settings grid of an executor, as this project last kept it or as the executor gives it.
		/// </summary>
		public DataTable GetExecutorParams(string executorName)
		{
			if (project.executorsSettings[executorName] == null)
			{
				object executor = CreateExecutor(executorName);
				project.executorsSettings[executorName] = executor.GetType().GetMethod("GetParams").Invoke(executor, null);
			}
			return (DataTable)project.executorsSettings[executorName];
		}

		/// <summary>
		/// Runs template classes of one template assembly (one class, or the whole set) on the
		/// project's model with an executor: each template is built with its six-argument
		/// constructor, RunExe returns the generated files, and one Execute writes (or compiles)
		/// them all. Returns the executor's errors; a setting that cannot be read, a template's own
		/// failure and the executor's own failure come back as an error.
		/// </summary>
		public CompilationErrorCollection Generate(string executorName, params Type[] templateClasses)
		{
			CompilationErrorCollection errors = new CompilationErrorCollection();
			DataTable executorParams = GetExecutorParams(executorName);

			ArrayList[] factorySettingsData = new ArrayList[factorySettings.Length];
			for (int i = 0; i < factorySettings.Length; i++)
			{
				factorySettingsData[i] = new ArrayList();
				DataTable details = factorySettings[i].settingDetails;
				try
				{
					DataStructureBuilder.BuildData(ref factorySettingsData[i], ref details);
				}
				catch (Exception ex)
				{
					AddError(errors, factorySettings[i].Type, ex.Message);
				}
			}
			if (errors.Count > 0)
				return errors;
			string projectName = Path.GetFileNameWithoutExtension(projectPath);
			if (projectName == "")
				projectName = "Project1";
			//the template set is the assembly the classes come from
			string templateSet = templateClasses[0].Assembly.GetName().Name;
			ArrayList templateSettings = (ArrayList)project.templatesSettings[templateSet];
			if (templateSettings == null)
			{
				//the database the generated code uses: server, name (the project's), Windows login,
				//and the user and password of a SQL login
				templateSettings = new ArrayList(new object[] { "localhost", projectName, "true", "", "" });
				project.templatesSettings[templateSet] = templateSettings;
			}
			//the resources path: the folder of the images the model names (the factory's own by default)
			string resourcesPath = FactoriesPath + project.factoryName + Path.DirectorySeparatorChar + "Images" + Path.DirectorySeparatorChar;
			ArrayList projectInfo = new ArrayList(new object[] { projectPath, resourcesPath, projectName, executorName });
			ArrayList executorSettings = new ArrayList();
			foreach (DataRow row in executorParams.Rows)
				executorSettings.Add(row["Default"]);
			project.activeTemplateNow = templateSet;
			project.activeTemplateExecutor[templateSet] = executorName;

			ArrayList allCode = new ArrayList();
			foreach (Type templateClass in templateClasses)
			{
				ProgressFrm2 progress = new ProgressFrm2();
				ArrayList code;
				try
				{
					object template = Activator.CreateInstance(templateClass, new object[] {
						tree, factorySettingsData, templateSettings, progress, projectInfo, executorSettings });
					code = (ArrayList)templateClass.GetMethod("RunExe", Type.EmptyTypes).Invoke(template, null);
				}
				catch (TargetInvocationException ex)
				{
					code = new ArrayList(new object[] { "#$* Exception Occured *$#", ex.InnerException.Message, ex.InnerException.StackTrace });
				}
				finally
				{
					progress.Close();
				}
				if (code.Count > 0 && code[0].ToString() == "#$* Exception Occured *$#")
				{
					AddError(errors, templateClass.Name, code[1].ToString());
					continue;
				}
				//EXEWorkSpace always ends the list with an empty section
				if (code.Count > 0 && code[code.Count - 1].ToString() == "")
					code.RemoveAt(code.Count - 1);
				allCode.AddRange(code);
			}
			if (errors.Count > 0)
				return errors;

			object executor = CreateExecutor(executorName);
			try
			{
				errors.Add((CompilationErrorCollection)executor.GetType().GetMethod("Execute").Invoke(executor, new object[] {
					factorySettingsData, templateSettings, executorSettings, allCode, project.factoryName, TemplatesPath }));
			}
			catch (TargetInvocationException ex)
			{
				AddError(errors, executorName, ex.InnerException.Message);
			}
			return errors;
		}

		//an error of the report: what failed (a setting, a template, an executor) and its message
		private static void AddError(CompilationErrorCollection errors, string fileName, string text)
		{
			CompilationError error = new CompilationError();
			error.ErrorText = text;
			error.FileName = fileName;
			errors.Add(error);
		}

		/// <summary>
		/// The compilation errors and the factory's messages, as shown under the pages.
		/// </summary>
		public string ShowReport(CompilationErrorCollection errors)
		{
			string text = "";
			foreach (CompilationError error in errors)
				text += error.FileName + "(" + error.Line + "): " + error.ErrorText + Environment.NewLine;
			if (factoryLoader != null)
			{
				foreach (object message in factoryLoader.GetReport())
					text += message + Environment.NewLine;
			}
			reportBox.Text = text == "" ? "Done." : text;
			return reportBox.Text;
		}

		private void toolbox_SelectedIndexChanged(object sender, EventArgs e)
		{
			DrawingSurface surface = ActiveSurface;
			ToolItem item = toolbox.SelectedItem as ToolItem;
			if (surface == null || item == null)
				return;
			if (item.creator == null)
				surface.ChangeTool(NavigationTool.Instance());
			else
				surface.SetSpriteCreator(item.creator);
		}

		private void tree_DoubleClick(object sender, EventArgs e)
		{
			SpriteTreeNode node = tree.SelectedNode as SpriteTreeNode;
			ContainerSprite diagram = node == null ? null : node.sp as ContainerSprite;
			if (diagram != null && diagram.IsProcess)
			{
				diagram.process.constructFrm();
				diagram.process.frm.ShowDialog(this);
			}
		}

		private void newProject_Click(object sender, EventArgs e)
		{
			string factory = Choose("New Project", "Factory:", GetFactoryNames());
			if (factory != null)
				NewProject(factory);
		}

		private void newDiagram_Click(object sender, EventArgs e)
		{
			AddDiagram("Diagram" + (pages.TabPages.Count + 1));
		}

		private void open_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Projects (*.dpr)|*.dpr|All files (*.*)|*.*";
			if (dialog.ShowDialog(this) == DialogResult.OK)
				OpenProject(dialog.FileName);
		}

		private void save_Click(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "Projects (*.dpr)|*.dpr";
			dialog.FileName = projectPath;
			if (dialog.ShowDialog(this) == DialogResult.OK)
				SaveProject(dialog.FileName);
		}

		private void generate_Click(object sender, EventArgs e)
		{
			ArrayList templates = GetTemplateClasses();
			if (templates.Count == 0)
			{
				MessageBox.Show("The factory " + project.factoryName + " has no templates.");
				return;
			}
			//each template class, and each template set (all the classes of one assembly)
			ArrayList choices = new ArrayList();
			foreach (Type type in templates)
			{
				string set = type.Assembly.GetName().Name + " (all templates)";
				if (!choices.Contains(set))
					choices.Add(set);
			}
			choices.AddRange(templates);
			string template = Choose("Generate", "Template:", choices);
			if (template == null)
				return;
			string executor = Choose("Generate", "Executor:", GetExecutorNames());
			if (executor == null)
				return;
			Form settings = new Form();
			settings.Text = executor + " settings";
			DataGrid grid = new DataGrid();
			grid.Dock = DockStyle.Fill;
			grid.DataSource = GetExecutorParams(executor);
			Button ok = new Button();
			ok.Text = "Generate";
			ok.Dock = DockStyle.Bottom;
			ok.DialogResult = DialogResult.OK;
			settings.Controls.Add(grid);
			settings.Controls.Add(ok);
			settings.AcceptButton = ok;
			if (settings.ShowDialog(this) != DialogResult.OK)
				return;
			ArrayList chosen = new ArrayList();
			foreach (Type type in templates)
			{
				if (type.ToString() == template || type.Assembly.GetName().Name + " (all templates)" == template)
					chosen.Add(type);
			}
			ShowReport(Generate(executor, (Type[])chosen.ToArray(typeof(Type))));
		}

		/// <summary>
		/// A small dialog to pick one of the items; null when cancelled.
		/// </summary>
		private string Choose(string title, string label, ArrayList items)
		{
			Form dialog = new Form();
			dialog.Text = title;
			dialog.Size = new Size(360, 130);
			Label caption = new Label();
			caption.Text = label;
			caption.SetBounds(10, 12, 70, 20);
			ComboBox box = new ComboBox();
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			box.SetBounds(85, 10, 250, 20);
			foreach (object item in items)
				box.Items.Add(item.ToString());
			if (box.Items.Count > 0)
				box.SelectedIndex = 0;
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(260, 45, 75, 25);
			dialog.Controls.AddRange(new Control[] { caption, box, ok });
			dialog.AcceptButton = ok;
			if (dialog.ShowDialog(this) != DialogResult.OK || box.SelectedItem == null)
				return null;
			return box.SelectedItem.ToString();
		}
	}
}
