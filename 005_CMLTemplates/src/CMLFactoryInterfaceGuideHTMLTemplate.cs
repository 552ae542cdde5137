/*
 * Builds an HTML guide that shows every artifact, relation and setting held in a system dictionary
 * as a bordered table of its default and user properties with their type names. One of three
 * constructors builds that dictionary once through FactorySystemDictionary.GetSysDic. The only
 * state that Run and RunExe read afterwards is the resulting SysDic. Run writes the page straight
 * to a file named "Factory Interface Guide.html" inside a given folder. RunExe writes the same
 * markup into an EXEWorkSpace and returns its OutputCode, or returns a three-item error list if
 * anything throws. Both walk the three collections in the same order, place two entries side by
 * side per outer table row, and send each user property's type name through
 * ReplaceOurTypeWithCSharpType.
 */
using System;
using CodeModifierLib;
using SpritesLibrary.DrawingSurfaceControl;
using ProgressForms;
using CaltaVio;
using System.Data;

namespace CMLTemplates
{
	/// <summary>
	/// Holds the system dictionary that feeds both generators. SysDic is assigned only in the
	/// constructors and is never reassigned. A different dictionary therefore needs a new instance,
	/// while Run and RunExe can each be called repeatedly on the same one.
	/// </summary>
	public class CMLFactoryInterfaceGuideHTMLTemplate
	{
		/// <summary>
		/// Filled by whichever constructor runs. ProjectName, Artifacts, Relations and Settings,
		/// and every name and property table written to the page, are read from it. It must hold a
		/// non-null dictionary before Run or RunExe is called, or the first member access throws.
		/// </summary>
		SystemDic SysDic;
		/// <summary>
		/// Keeps the tree view passed to the constructor. The same object is also handed to
		/// GetSysDic, which builds SysDic from it.
		/// </summary>
		SpriteTreeView treeView;
		/// <summary>
		/// Keeps the array of factory settings lists passed to the constructor. The same array is
		/// also handed on to GetSysDic.
		/// </summary>
		System.Collections.ArrayList [] factorySettingsData;

		/// <summary>
		/// Shortest overload. The dictionary is built from the tree view and the factory settings
		/// alone, and no template settings or progress form are passed on.
		/// </summary>
		public CMLFactoryInterfaceGuideHTMLTemplate(SpriteTreeView treeView , System.Collections.ArrayList [] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			// A fresh FactorySystemDictionary is created for each instance and used only to
			// produce SysDic. It is a local, so it is not kept once the constructor returns.
			CaltaVio.FactorySystemDictionary factDic = new FactorySystemDictionary();
			SysDic = factDic.GetSysDic(treeView,factorySettingsData);
		}

		/// <summary>
		/// Adds the template settings list and a progress form, which are forwarded unchanged to
		/// the four-argument GetSysDic. Neither is stored on this instance, so they matter only
		/// while the dictionary is being built.
		/// </summary>
		public CMLFactoryInterfaceGuideHTMLTemplate(SpriteTreeView treeView , System.Collections.ArrayList [] factorySettingsData , System.Collections.ArrayList templateSettingsData , ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factDic = new FactorySystemDictionary();
			SysDic = factDic.GetSysDic(treeView ,factorySettingsData , templateSettingsData , progreesFrm);
		}

		/// <summary>
		/// Longest overload. It forwards ProjectInfo and executorSettingsData as well, giving
		/// GetSysDic six arguments. Like the other overloads, it keeps only the tree view and
		/// factory settings in fields.
		/// </summary>
		public CMLFactoryInterfaceGuideHTMLTemplate(SpriteTreeView treeView , System.Collections.ArrayList [] factorySettingsData , System.Collections.ArrayList templateSettingsData , ProgressFrm2 progreesFrm , System.Collections.ArrayList ProjectInfo , System.Collections.ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			CaltaVio.FactorySystemDictionary factDic = new FactorySystemDictionary();
			// The arguments reach GetSysDic in the order received. Swapping the two trailing lists
			// at a call site would compile, since both are ArrayList, but would hand GetSysDic the
			// wrong data.
			SysDic = factDic.GetSysDic(treeView ,factorySettingsData , templateSettingsData , progreesFrm , ProjectInfo , executorSettingsData);
		}

		/// <summary>
		/// Writes the whole guide to disk in one pass: the style sheet, a title page carrying
		/// SysDic.ProjectName, then the Artifacts, Relations and Settings sections in that fixed
		/// order, and finally Close. There is no try block, so an exception while reading the
		/// dictionary or writing leaves Close unreached and propagates to the caller. RunExe is the
		/// variant that catches and reports instead.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			// A backslash is appended unconditionally. A folder passed as out becomes out\ and the
			// file is created as out\Factory Interface Guide.html. A path that already ends in a
			// backslash gets a second one.
			generation_path_to_go = generation_path_to_go + "\\" ;
			// The workspace is opened on the full file path before anything is written. Every
			// later Write and EvaluateWrite call appends to it strictly in call order, so the
			// sequence of calls below is the sequence of the HTML.
			WorkSpace ws = new WorkSpace( generation_path_to_go + "Factory Interface Guide.html");
			#region
			// The head declares the UTF-8 content type and an embedded style sheet. Of the classes
			// defined there, the body below uses only MsoNormal, MsoToc1 and TabBorder. The
			// remaining mso- prefixed rules, hyperlink colours and list margins have no matching
			// elements on this page.
			ws.Write("<HTML >\r\n");
			ws.Write("	<HEAD>\r\n");
			ws.Write("		<TITLE>Requirements Documnet</TITLE>\r\n");
			ws.Write("		<META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n");
			ws.Write("		<STYLE>\r\n");
			ws.Write("	P.MsoNormal { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-style-parent: \"\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\" }\r\n");
			ws.Write("	LI.MsoNormal { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-style-parent: \"\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\" }\r\n");
			ws.Write("	DIV.MsoNormal { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-style-parent: \"\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\" }\r\n");
			ws.Write("	H1 { FONT-SIZE: 16pt; MARGIN: 12pt 0in 3pt; FONT-FAMILY: Arial; mso-pagination: widow-orphan; mso-style-next: Normal; mso-outline-level: 1; mso-font-kerning: 16.0pt }\r\n");
			ws.Write("	P.MsoToc1 { FONT-WEIGHT: bold; FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: Tahoma; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; mso-style-next: Normal; mso-style-update: auto; mso-style-noshow: yes; tab-stops: right dotted 691.05pt; mso-ansi-language: EN-GB; mso-no-proof: yes }\r\n");
			ws.Write("	LI.MsoToc1 { FONT-WEIGHT: bold; FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: Tahoma; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; mso-style-next: Normal; mso-style-update: auto; mso-style-noshow: yes; tab-stops: right dotted 691.05pt; mso-ansi-language: EN-GB; mso-no-proof: yes }\r\n");
			ws.Write("	DIV.MsoToc1 { FONT-WEIGHT: bold; FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: Tahoma; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; mso-style-next: Normal; mso-style-update: auto; mso-style-noshow: yes; tab-stops: right dotted 691.05pt; mso-ansi-language: EN-GB; mso-no-proof: yes }\r\n");
			ws.Write("	P.MsoHeader { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; tab-stops: center 3.0in right 6.0in; mso-style-name: \"Header,h,Header (Do Not Use),page-header,ph\" }\r\n");
			ws.Write("	LI.MsoHeader { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; tab-stops: center 3.0in right 6.0in; mso-style-name: \"Header,h,Header (Do Not Use),page-header,ph\" }\r\n");
			ws.Write("	DIV.MsoHeader { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; tab-stops: center 3.0in right 6.0in; mso-style-name: \"Header,h,Header (Do Not Use),page-header,ph\" }\r\n");
			ws.Write("	P.MsoFooter { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; tab-stops: center 3.0in right 6.0in }\r\n");
			ws.Write("	LI.MsoFooter { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; tab-stops: center 3.0in right 6.0in }\r\n");
			ws.Write("	DIV.MsoFooter { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; tab-stops: center 3.0in right 6.0in }\r\n");
			ws.Write("	A:link { COLOR: blue; TEXT-DECORATION: underline; text-underline: single }\r\n");
			ws.Write("	SPAN.MsoHyperlink { COLOR: blue; TEXT-DECORATION: underline; text-underline: single }\r\n");
			ws.Write("	A:visited { COLOR: purple; TEXT-DECORATION: underline; text-underline: single }\r\n");
			ws.Write("	SPAN.MsoHyperlinkFollowed { COLOR: purple; TEXT-DECORATION: underline; text-underline: single }\r\n");
			ws.Write("	DIV.Section1 { page: Section1 }\r\n");
			ws.Write("	OL { MARGIN-BOTTOM: 0in }\r\n");
			ws.Write("	UL { MARGIN-BOTTOM: 0in }\r\n");
			// TabBorder draws a one-pixel black border on all four sides. Every heading and cell
			// paragraph in the property tables carries this class, so editing this rule restyles
			// all of them at once.
			ws.Write("	.TabBorder\r\n");
			ws.Write("{   BORDER-RIGHT: #000000 1px solid;    BORDER-LEFT: #000000 1px solid;    BORDER-TOP: #000000 1px solid;    BORDER-BOTTOM: #000000 1px solid;\r\n");
			ws.Write("   }\r\n");
			ws.Write("   ");
			ws.Write("	</STYLE>\r\n");
			ws.Write("	</HEAD>\r\n");
			ws.Write("	<BODY >\r\n");
			// Ten empty MsoNormal paragraphs push the title down the first page. They carry no
			// content and act as vertical spacing only.
			ws.Write("	<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			// The fixed title uses MsoToc1, which the style sheet sets bold Tahoma at 12pt. The
			// two empty centred paragraphs after it add space before the project name.
			ws.Write("		<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\">Factory Interface Guide</SPAN></P>\r\n");
			ws.Write("		<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
			ws.Write("		<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
			ws.Write("		");
			ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			// The project name is the only dynamic value on the title page. It goes through
			// EvaluateWrite between two fixed spaces inside its SPAN, while everything around it
			// is literal text.
			ws.Write("		<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\"> "); ws.EvaluateWrite(SysDic.ProjectName); ws.Write(" </SPAN></P>\r\n");
			ws.Write("		<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
			ws.Write("		<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
			ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			ws.Write("		");
			ws.Write("		<SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\">\r\n");
			ws.Write("			<P class=\"MsoToc1\" align=\"center\">&nbsp;</P>\r\n");
			ws.Write("			<P class=\"MsoToc1\" align=\"center\">&nbsp;</P>\r\n");
			ws.Write("			<P class=\"MsoToc1\" align=\"center\">&nbsp;</P>\r\n");
			ws.Write("		</SPAN><SPAN lang=\"EN-GB\"></SPAN>\r\n");
			ws.Write("		<!----Company------------->\r\n");
			// The BR in this paragraph carries PAGE-BREAK-BEFORE: always. In print, the sections
			// that follow therefore begin on a page after this closing title line.
			ws.Write("		<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"> Dalroren Technologies  </SPAN><SPAN lang=\"AR-SA\" dir=\"rtl\"><BR style=\"PAGE-BREAK-BEFORE: always; mso-special-character: line-break\" clear=\"all\"></P>\r\n");
			ws.Write("		</SPAN>\r\n");
			ws.Write("		<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
			ws.Write("		<P class=\"MsoToc1\" align=\"left\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
			ws.Write("		<P class=\"MsoToc1\" align=\"left\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
			ws.Write("		<P class=\"MsoToc1\" align=\"left\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
			ws.Write("		<P class=\"MsoToc1\" align=\"left\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
			ws.Write("		<P class=\"MsoToc1\" align=\"left\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
			// Each of the three sections opens with the same three centred paragraphs: a row of
			// asterisks, the section title padded with non-breaking spaces, and another row of
			// asterisks. Only the title word differs between Artifacts, Relations and Settings.
			ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\"> ******************************************************************************* </SPAN></P>\r\n");
			ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\">&nbsp;&nbsp;&nbsp;&nbsp;&nbspArtifacts&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; </SPAN></P>\r\n");
			ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\"> ******************************************************************************* </SPAN></P>\r\n");
			// Artifacts are laid out two per outer row, so i steps by 2 and indexes the left table
			// while i+1 feeds the right one. With 5 artifacts the passes are i = 0, 2 and 4,
			// giving the pairs (0,1), (2,3) and (4, none). With no artifacts the loop never runs
			// and the section shows only its banner.
			for(int i=0;i<SysDic.Artifacts.Count;i+=2)
			{
				// Each pass begins with a spacer paragraph and then opens a new outer table, 1030
				// wide, whose first cell is 500 wide and top-aligned. That cell holds a
				// left-aligned DIV 300pt wide for the left-hand interface table.
				ws.Write("\r\n<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("			</SPAN></P>\r\n");
				ws.Write("	<P class=\"MsoNormal\">\r\n");
				ws.Write("			<SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"></P>\r\n");
				ws.Write("		<P class=\"MsoNormal\">\r\n");
				ws.Write("			<TABLE id=\"Table6\" cellSpacing=\"0\" cellPadding=\"0\" width=\"1030\" border=\"0\" align=\"center\">\r\n");
				ws.Write("				<TR>\r\n");
				ws.Write("					<TD vAlign=\"top\" align=\"right\" width=\"500\">\r\n");
				ws.Write("						<DIV align=\"left\" style=\"WIDTH: 300pt;\">\r\n");


				// Fills the left column from Artifacts[i]. Its inner table starts with a bold
				// heading on a #808080 background, made of the artifact name followed by the fixed
				// word Interface.
				if(i < SysDic.Artifacts.Count)
				{
					ws.Write("\r\n							<TABLE  id=\"Table5\" style=\"MARGIN-LEFT: 34pt; mso-padding-alt: 0in 5.4pt 0in 5.4pt; \"\r\n");
					ws.Write("								height=\"0\" cellSpacing=\"0\" cellPadding=\"0\" align=\"center\" border=\"0\">\r\n");
					ws.Write("								<TR style=\"HEIGHT:25.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"60\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: center;FONT-WEIGHT: bold;BACKGROUND-Color: #808080; HEIGHT:40pt; WIDTH:300pt;\" align=\"center\">");ws.EvaluateWrite(SysDic.Artifacts[i].Name); ws.Write(" Interface</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					ws.Write("								<TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
					// The Default Properties heading spans both columns through colSpan 2. It uses
					// the lighter #cccccc shade that also marks the User Properties heading
					// further down, which sets the two groups apart from the darker name heading.
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">Default Properties</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
								// Adds one row per row of ArtifactProps. The type cell is always
								// the literal text string, and the name is column 0 of that row,
								// written as the raw cell object. An empty table adds no rows
								// here, and the fixed DataTable rows that follow are still
								// written.
								for(int k=0;k<SysDic.Artifacts[i].ArtifactProps.Rows.Count;k++)
								{
									ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
									ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
									ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;string\r\n");
									ws.Write("											<o:p></o:p></P>\r\n");
									ws.Write("									</TD>\r\n");
									ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
									ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Artifacts[i].ArtifactProps.Rows[k][0]);ws.Write("\r\n											<o:p></o:p></P>\r\n");
									ws.Write("									</TD>\r\n");
									ws.Write("								</TR>\r\n");
								}

					// After the per-property rows come two fixed rows typed DataTable. Their names
					// are the artifact name with Props and with UserProps appended, so an artifact
					// named Order yields OrderProps and OrderUserProps. These two rows appear even
					// when ArtifactProps has no rows.
					ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
					ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;DataTable\r\n");
					ws.Write("											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Artifacts[i].Name);ws.Write("Props\r\n											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					ws.Write("								<TR style=\"HEIGHT: 17.3pt;  WIDTH:300pt;mso-yfti-irow: 1\">\r\n");
					ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;DataTable\r\n");
					ws.Write("											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Artifacts[i].Name);ws.Write("UserProps\r\n											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					ws.Write("								 <TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">User Properties</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
								// User property rows take their type from column 1 and their name
								// from column 0, so each row of ArtifactUserProps must have at
								// least two columns. ToString turns a DBNull cell into an empty
								// string, which leaves that cell blank apart from its leading
								// space.
								for(int k=0;k<SysDic.Artifacts[i].ArtifactUserProps.Rows.Count;k++)
								{
									ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
									ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
									// ReplaceOurTypeWithCSharpType writes the mapped name straight
									// into ws instead of returning it, so the call must sit
									// exactly between the opening paragraph text and the closing
									// markup. A type with no case in its switch leaves the cell
									// holding only the non-breaking space.
									ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ReplaceOurTypeWithCSharpType(SysDic.Artifacts[i].ArtifactUserProps.Rows[k][1].ToString(),ws); ws.Write("\r\n											<o:p></o:p></P>\r\n");
									ws.Write("									</TD>\r\n");
									ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
									ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Artifacts[i].ArtifactUserProps.Rows[k][0].ToString());ws.Write("\r\n											<o:p></o:p></P>\r\n");
									ws.Write("									</TD>\r\n");
									ws.Write("								</TR>\r\n");
								}
					ws.Write("\r\n                                ");
					// Closes the inner table. The DIV and cell that wrap it are closed after this
					// block ends, so they are written on every pass.
					ws.Write("							</TABLE>\r\n");
				}
				ws.Write("\r\n						</DIV>\r\n");
				ws.Write("					</TD>\r\n");
				// The second cell of the outer row has no width attribute and holds a
				// right-aligned DIV 300pt wide. Both are opened on every pass, whether or not
				// there is a right-hand entry to put in them.
				ws.Write("					<TD>\r\n");
				ws.Write("						<DIV align=\"right\" style=\"WIDTH: 300pt;\">\r\n");
				// The right column is filled only when a partner entry exists. With 3 artifacts,
				// the pass at i = 2 tests 3 < 3, which is false, so the right DIV stays empty and
				// the last artifact appears alone on the left.
				if(i+1 < SysDic.Artifacts.Count)
				{
					// Writes the same structure as the left column, with every read taken from
					// Artifacts[i+1]: name heading, Default Properties heading, per-property rows,
					// the two DataTable rows, then User Properties. A change to the left table
					// needs the matching change here to keep both columns alike.
					ws.Write("\r\n						");
					ws.Write("							<TABLE  id=\"Table5\" style=\"MARGIN-LEFT: 34pt; mso-padding-alt: 0in 5.4pt 0in 5.4pt; \"\r\n");
					ws.Write("								height=\"0\" cellSpacing=\"0\" cellPadding=\"0\" align=\"center\" border=\"0\">\r\n");
					ws.Write("								<TR style=\"HEIGHT: 25.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"60\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: center;FONT-WEIGHT: bold;BACKGROUND-Color: #808080; HEIGHT:40pt; WIDTH:300pt;\" align=\"center\">");ws.EvaluateWrite(SysDic.Artifacts[i+1].Name); ws.Write(" Interface</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					ws.Write("								<TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt; \" align=\"center\">Default Properties</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
								// Iterates the partner's own ArtifactProps, so the left and right
								// tables in a pair can have different heights when their property
								// counts differ.
								for(int k=0;k<SysDic.Artifacts[i+1].ArtifactProps.Rows.Count;k++)
								{
									ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
									ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
									ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;string\r\n");
									ws.Write("											<o:p></o:p></P>\r\n");
									ws.Write("									</TD>\r\n");
									ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
									ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Artifacts[i+1].ArtifactProps.Rows[k][0]);ws.Write("\r\n											<o:p></o:p></P>\r\n");
									ws.Write("									</TD>\r\n");
									ws.Write("								</TR>\r\n");
								}
					ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt;  WIDTH:300pt;mso-yfti-irow: 1\">\r\n");
					ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;DataTable\r\n");
					ws.Write("											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
					// Same Props and UserProps naming as the left column, built from the partner's
					// name. For example, an artifact named Invoice in this position yields
					// InvoiceProps and InvoiceUserProps.
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Artifacts[i+1].Name);ws.Write("Props\r\n											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					ws.Write("								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
					ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;DataTable\r\n");
					ws.Write("											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Artifacts[i+1].Name);ws.Write("UserProps\r\n											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					ws.Write("								 <TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">User Properties</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
								// The partner's user properties follow the same column rule:
								// column 1 is the type passed through the mapper and column 0 is
								// the name. A table with no rows leaves just the User Properties
								// heading at the bottom of the right table.
								for(int k=0;k<SysDic.Artifacts[i+1].ArtifactUserProps.Rows.Count;k++)
								{
									ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
									ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
									ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ReplaceOurTypeWithCSharpType(SysDic.Artifacts[i+1].ArtifactUserProps.Rows[k][1].ToString(),ws); ws.Write("\r\n											<o:p></o:p></P>\r\n");
									ws.Write("									</TD>\r\n");
									ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
									ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Artifacts[i+1].ArtifactUserProps.Rows[k][0].ToString());ws.Write("\r\n											<o:p></o:p></P>\r\n");
									ws.Write("									</TD>\r\n");
									ws.Write("								</TR>\r\n");
								}
					ws.Write("\r\n                                ");
					ws.Write("							</TABLE>\r\n");
				}
				// Closes the right DIV, its cell, the outer row, the outer table and the wrapping
				// paragraph. The next pass then opens a fresh outer table, so each pair of entries
				// forms its own table.
				ws.Write("\r\n						</DIV>\r\n");
				ws.Write("					</TD>\r\n");
				ws.Write("				</TR>\r\n");
				ws.Write("			</TABLE>\r\n");
				ws.Write("		</P>\r\n");
				ws.Write("		");
			}
			// A spacer paragraph separates the last artifact pair from the Relations banner. It is
			// written even when the Artifacts section was empty.
			ws.Write("\r\n<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			ws.Write("			</SPAN></P>\r\n");
			ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\"> ******************************************************************************* </SPAN></P>\r\n");
			ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\">&nbsp;&nbsp;&nbsp;&nbsp;&nbspRelations&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; </SPAN></P>\r\n");
			ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\"> ******************************************************************************* </SPAN></P>\r\n");
			// Relations use the same two-per-row layout as artifacts but read RelationProps and
			// RelationUserProps. With 2 relations a single pass at i = 0 shows both side by side.
			// With 1 relation the right half of that only row stays empty.
			for(int i=0;i<SysDic.Relations.Count;i+=2)
			{
				ws.Write("\r\n<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("			</SPAN></P>\r\n");
				ws.Write("	<P class=\"MsoNormal\">\r\n");
				ws.Write("			<SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"></P>\r\n");
				ws.Write("		<P class=\"MsoNormal\">\r\n");
				ws.Write("			<TABLE id=\"Table6\" cellSpacing=\"0\" cellPadding=\"0\" width=\"1030\" border=\"0\" align=\"center\">\r\n");
				ws.Write("				<TR>\r\n");
				ws.Write("					<TD vAlign=\"top\" align=\"right\" width=\"500\">\r\n");
				ws.Write("						<DIV align=\"left\" style=\"WIDTH: 300pt;\">\r\n");


				if(i < SysDic.Relations.Count)
				{
					ws.Write("\r\n							<TABLE  id=\"Table5\" style=\"MARGIN-LEFT: 34pt; mso-padding-alt: 0in 5.4pt 0in 5.4pt; \"\r\n");
					ws.Write("								height=\"0\" cellSpacing=\"0\" cellPadding=\"0\" align=\"center\" border=\"0\">\r\n");
					ws.Write("								<TR style=\"HEIGHT:25.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"60\">\r\n");
					// Relation tables are headed with the relation name plus the fixed word
					// Interface, the same suffix that artifacts get.
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: center;FONT-WEIGHT: bold;BACKGROUND-Color: #808080; HEIGHT:40pt; WIDTH:300pt;\" align=\"center\">");ws.EvaluateWrite(SysDic.Relations[i].Name); ws.Write(" Interface</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					ws.Write("								<TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">Default Properties</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
								// Each row of RelationProps becomes one row typed string, named
								// from column 0. No type lookup happens for default properties.
								for(int k=0;k<SysDic.Relations[i].RelationProps.Rows.Count;k++)
								{
									ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
									ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
									ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;string\r\n");
									ws.Write("											<o:p></o:p></P>\r\n");
									ws.Write("									</TD>\r\n");
									ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
									ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Relations[i].RelationProps.Rows[k][0]);ws.Write("\r\n											<o:p></o:p></P>\r\n");
									ws.Write("									</TD>\r\n");
									ws.Write("								</TR>\r\n");
								}

					ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
					ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;DataTable\r\n");
					ws.Write("											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
					// A relation named Owns would get fixed DataTable rows named OwnsProps and
					// OwnsUserProps, built the same way as for artifacts.
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Relations[i].Name);ws.Write("Props\r\n											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					ws.Write("								<TR style=\"HEIGHT: 17.3pt;  WIDTH:300pt;mso-yfti-irow: 1\">\r\n");
					ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;DataTable\r\n");
					ws.Write("											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Relations[i].Name);ws.Write("UserProps\r\n											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					ws.Write("								 <TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">User Properties</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
								// Relation user property types come from column 1 and pass through
								// ReplaceOurTypeWithCSharpType, while names come from column 0
								// converted with ToString.
								for(int k=0;k<SysDic.Relations[i].RelationUserProps.Rows.Count;k++)
								{
									ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
									ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
									ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ReplaceOurTypeWithCSharpType(SysDic.Relations[i].RelationUserProps.Rows[k][1].ToString(),ws); ws.Write("\r\n											<o:p></o:p></P>\r\n");
									ws.Write("									</TD>\r\n");
									ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
									ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[k][0].ToString());ws.Write("\r\n											<o:p></o:p></P>\r\n");
									ws.Write("									</TD>\r\n");
									ws.Write("								</TR>\r\n");
								}
					ws.Write("\r\n                                ");
					ws.Write("							</TABLE>\r\n");
				}
				ws.Write("\r\n						</DIV>\r\n");
				ws.Write("					</TD>\r\n");
				ws.Write("					<TD>\r\n");
				ws.Write("						<DIV align=\"right\" style=\"WIDTH: 300pt;\">\r\n");
				// Fills the right column only when a second relation exists for this pass. With an
				// odd count, the last pass leaves this DIV empty.
				if(i+1 < SysDic.Relations.Count)
				{
					ws.Write("\r\n						");
					ws.Write("							<TABLE  id=\"Table5\" style=\"MARGIN-LEFT: 34pt; mso-padding-alt: 0in 5.4pt 0in 5.4pt; \"\r\n");
					ws.Write("								height=\"0\" cellSpacing=\"0\" cellPadding=\"0\" align=\"center\" border=\"0\">\r\n");
					ws.Write("								<TR style=\"HEIGHT: 25.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"60\">\r\n");
					// The right-hand relation heading reads Relations[i+1], whose existence the
					// enclosing test has just established.
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: center;FONT-WEIGHT: bold;BACKGROUND-Color: #808080; HEIGHT:40pt; WIDTH:300pt;\" align=\"center\">");ws.EvaluateWrite(SysDic.Relations[i+1].Name); ws.Write(" Interface</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					ws.Write("								<TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt; \" align=\"center\">Default Properties</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
								// Iterates the right-hand relation's own RelationProps, which can
								// be longer or shorter than the left one's.
								for(int k=0;k<SysDic.Relations[i+1].RelationProps.Rows.Count;k++)
								{
									ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
									ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
									ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;string\r\n");
									ws.Write("											<o:p></o:p></P>\r\n");
									ws.Write("									</TD>\r\n");
									ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
									ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Relations[i+1].RelationProps.Rows[k][0]);ws.Write("\r\n											<o:p></o:p></P>\r\n");
									ws.Write("									</TD>\r\n");
									ws.Write("								</TR>\r\n");
								}
					ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt;  WIDTH:300pt;mso-yfti-irow: 1\">\r\n");
					ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;DataTable\r\n");
					ws.Write("											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Relations[i+1].Name);ws.Write("Props\r\n											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					ws.Write("								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
					ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;DataTable\r\n");
					ws.Write("											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Relations[i+1].Name);ws.Write("UserProps\r\n											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					ws.Write("								 <TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">User Properties</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
								// Right-hand relation user properties follow the same column-1
								// type and column-0 name rule as every other user property table
								// on the page.
								for(int k=0;k<SysDic.Relations[i+1].RelationUserProps.Rows.Count;k++)
								{
									ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
									ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
									ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ReplaceOurTypeWithCSharpType(SysDic.Relations[i+1].RelationUserProps.Rows[k][1].ToString(),ws); ws.Write("\r\n											<o:p></o:p></P>\r\n");
									ws.Write("									</TD>\r\n");
									ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
									ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Relations[i+1].RelationUserProps.Rows[k][0].ToString());ws.Write("\r\n											<o:p></o:p></P>\r\n");
									ws.Write("									</TD>\r\n");
									ws.Write("								</TR>\r\n");
								}
					ws.Write("\r\n                                ");
					ws.Write("							</TABLE>\r\n");
				}
				// Closes the right cell, the outer row and the outer table for this relation pair,
				// in the same order as the artifact loop.
				ws.Write("\r\n						</DIV>\r\n");
				ws.Write("					</TD>\r\n");
				ws.Write("				</TR>\r\n");
				ws.Write("			</TABLE>\r\n");
				ws.Write("		</P>\r\n");
				ws.Write("		");
			}
			// Spacer before the Settings banner, written regardless of how many relations there
			// were.
			ws.Write("\r\n<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
			ws.Write("			</SPAN></P>\r\n");
			ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\"> ******************************************************************************* </SPAN></P>\r\n");
			ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\">&nbsp;&nbsp;&nbsp;&nbsp;&nbspSettings&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; </SPAN></P>\r\n");
			ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\"> ******************************************************************************* </SPAN></P>\r\n");
			// Settings keep the two-per-row pairing but differ in the Default Properties block.
			// Instead of looping over a props table, it writes a single fixed row typed string and
			// named Type, and no Props or UserProps DataTable rows follow. With 4 settings the
			// passes are i = 0 and i = 2, and both rows are full.
			for(int i=0;i<SysDic.Settings.Count;i+=2)
			{
				ws.Write("\r\n<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("			</SPAN></P>\r\n");
				ws.Write("	<P class=\"MsoNormal\">\r\n");
				ws.Write("			<SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"></P>\r\n");
				ws.Write("		<P class=\"MsoNormal\">\r\n");
				ws.Write("			<TABLE id=\"Table6\" cellSpacing=\"0\" cellPadding=\"0\" width=\"1030\" border=\"0\" align=\"center\">\r\n");
				ws.Write("				<TR>\r\n");
				ws.Write("					<TD vAlign=\"top\" align=\"right\" width=\"500\">\r\n");
				ws.Write("						<DIV align=\"left\" style=\"WIDTH: 300pt;\">\r\n");


				if(i < SysDic.Settings.Count)
				{
					ws.Write("\r\n							<TABLE  id=\"Table5\" style=\"MARGIN-LEFT: 34pt; mso-padding-alt: 0in 5.4pt 0in 5.4pt; \"\r\n");
					ws.Write("								height=\"0\" cellSpacing=\"0\" cellPadding=\"0\" align=\"center\" border=\"0\">\r\n");
					ws.Write("								<TR style=\"HEIGHT:25.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"60\">\r\n");
					// The setting heading also uses the Interface suffix, so a setting named Paths
					// reads as Paths Interface.
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: center;FONT-WEIGHT: bold;BACKGROUND-Color: #808080; HEIGHT:40pt; WIDTH:300pt;\" align=\"center\">");ws.EvaluateWrite(SysDic.Settings[i].Name); ws.Write(" Interface</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					ws.Write("								<TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">Default Properties</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					// This fixed string/Type row is the entire Default Properties content for a
					// setting. The setting objects are not consulted for default properties at
					// all.
					ws.Write("								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
					ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;string\r\n");
					ws.Write("											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;Type\r\n");
					ws.Write("											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");

					ws.Write("								 <TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">User Properties</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					// Setting user properties are walked with foreach over the rows. Column 1 is
					// converted to text and mapped through ReplaceOurTypeWithCSharpType. Column 0
					// is passed as the raw cell object to EvaluateWrite, not converted with
					// ToString as the artifact and relation loops do.
					foreach(System.Data.DataRow dr in SysDic.Settings[i].SettingUserProps.Rows)
					{
						ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
						ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ReplaceOurTypeWithCSharpType(dr[1].ToString(),ws); ws.Write("\r\n											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(dr[0]);ws.Write("\r\n											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
					}
					ws.Write("\r\n                                ");
					ws.Write("							</TABLE>\r\n");
				}
				ws.Write("\r\n						</DIV>\r\n");
				ws.Write("					</TD>\r\n");
				ws.Write("					<TD>\r\n");
				ws.Write("						<DIV align=\"right\" style=\"WIDTH: 300pt;\">\r\n");
				// The right-hand setting table is written only when Settings[i+1] exists. With 3
				// settings the pass at i = 2 leaves it empty.
				if(i+1 < SysDic.Settings.Count)
				{
					ws.Write("\r\n						");
					ws.Write("							<TABLE  id=\"Table5\" style=\"MARGIN-LEFT: 34pt; mso-padding-alt: 0in 5.4pt 0in 5.4pt; \"\r\n");
					ws.Write("								height=\"0\" cellSpacing=\"0\" cellPadding=\"0\" align=\"center\" border=\"0\">\r\n");
					ws.Write("								<TR style=\"HEIGHT:25.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"60\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: center;FONT-WEIGHT: bold;BACKGROUND-Color: #808080; HEIGHT:40pt; WIDTH:300pt;\" align=\"center\">");ws.EvaluateWrite(SysDic.Settings[i+1].Name); ws.Write(" Interface</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					ws.Write("								<TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">Default Properties</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					ws.Write("								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
					ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;string\r\n");
					ws.Write("											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
					// Same fixed Type row as the left column. Nothing from Settings[i+1] is read
					// for default properties.
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;Type\r\n");
					ws.Write("											<o:p></o:p></P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");

					ws.Write("								 <TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
					ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
					ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">User Properties</P>\r\n");
					ws.Write("									</TD>\r\n");
					ws.Write("								</TR>\r\n");
					// The partner setting's user property rows use the same foreach and the same
					// column order as the left column.
					foreach(System.Data.DataRow dr in SysDic.Settings[i+1].SettingUserProps.Rows)
					{
						ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
						ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ReplaceOurTypeWithCSharpType(dr[1].ToString(),ws); ws.Write("\r\n											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(dr[0]);ws.Write("\r\n											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
					}
					ws.Write("\r\n                                ");
					ws.Write("							</TABLE>\r\n");
				}
				// Closes the pair's right cell, row, outer table and paragraph, the same closing
				// used in the other two sections.
				ws.Write("\r\n						</DIV>\r\n");
				ws.Write("					</TD>\r\n");
				ws.Write("				</TR>\r\n");
				ws.Write("			</TABLE>\r\n");
				ws.Write("		</P>\r\n");
				ws.Write("		");
			}
			// The body and document are closed only after all three sections, so the closing tags
			// come last even when every collection is empty.
			ws.Write("	</BODY>\r\n");
			ws.Write("</HTML>\r\n");
			#endregion
			// Close is the final step and runs only if every write above succeeded. Nothing in Run
			// catches an exception.
			ws.Close();
		}

		/// <summary>
		/// Maps a property type name held in the dictionary to a C# type name and writes it
		/// straight to ws instead of returning it. Matching is exact and case-sensitive, which is
		/// why both Image and image have cases. Several inputs share an output: Integer and
		/// SmallInteger both write int, and DateTime and Time both write DateTime. Input with no
		/// case, including null, writes nothing. Both WorkSpace and EXEWorkSpace are passed in, so
		/// both must convert to TemplateWorkSpace.
		/// </summary>
		private void ReplaceOurTypeWithCSharpType(string ourType , CodeModifierLib.TemplateWorkSpace ws )
		{
			switch(ourType)
			{
				// String, Image, image and FolderPath all map to string, so the guide cannot tell
				// them apart by type alone.
				case "String":
					ws.Write("string");
					break;
				// Bit maps to bool.
				case "Bit":
					ws.Write("bool");
					break;
				case "Integer":
					ws.Write("int");
					break;
				// BigInteger is the only input that maps to long. SmallInteger falls to the same
				// int as Integer.
				case "BigInteger":
					ws.Write("long");
					break;
				case "SmallInteger":
					ws.Write("int");
					break;
				case "DateTime":
					ws.Write("DateTime");
					break;
				case "Time":
					ws.Write("DateTime");
					break;
				// Float maps to double.
				case "Float":
					ws.Write("double");
					break;
				case "Image":
					ws.Write("string");
					break;
				case "image":
					ws.Write("string");
					break;
				// Color is written unchanged as Color.
				case "Color":
					ws.Write("Color");
					break;
				// Enum and LinkToDiagram both map to object, so no specific type appears in the
				// guide for either.
				case "Enum":
					ws.Write("object");
					break;
				case "FolderPath":
					ws.Write("string");
					break;
				case "LinkToDiagram":
					ws.Write("object");
					break;
			}
		}

		/// <summary>
		/// Produces the same page as Run, but into an EXEWorkSpace opened under the bare file name
		/// with no folder. On success it returns ws.OutputCode after Close. Any exception inside
		/// the try stops generation and returns instead a new three-element list: a fixed marker
		/// string, the exception message and its stack trace. Callers can therefore check the first
		/// element for that marker to tell a failure from generated output.
		/// </summary>
		public System.Collections.ArrayList RunExe()
		{
			// Created before the try so that the final return, which sits outside the try, can
			// still reach ws.
			EXEWorkSpace ws = new EXEWorkSpace();
			try
			{
				// Only the file name is supplied here. Where the output ends up depends on
				// EXEWorkSpace, unlike Run, which builds a full path from its argument.
				ws.StartNewWorkSpace("Factory Interface Guide.html");
				#region
				// The head, style sheet and title page below are character-for-character the
				// markup Run writes, so a change to one should be mirrored in the other or the two
				// outputs will differ.
				ws.Write("<HTML >\r\n");
				ws.Write("	<HEAD>\r\n");
				ws.Write("		<TITLE>Requirements Documnet</TITLE>\r\n");
				ws.Write("		<META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n");
				ws.Write("		<STYLE>\r\n");
				ws.Write("	P.MsoNormal { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-style-parent: \"\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\" }\r\n");
				ws.Write("	LI.MsoNormal { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-style-parent: \"\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\" }\r\n");
				ws.Write("	DIV.MsoNormal { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-style-parent: \"\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\" }\r\n");
				ws.Write("	H1 { FONT-SIZE: 16pt; MARGIN: 12pt 0in 3pt; FONT-FAMILY: Arial; mso-pagination: widow-orphan; mso-style-next: Normal; mso-outline-level: 1; mso-font-kerning: 16.0pt }\r\n");
				ws.Write("	P.MsoToc1 { FONT-WEIGHT: bold; FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: Tahoma; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; mso-style-next: Normal; mso-style-update: auto; mso-style-noshow: yes; tab-stops: right dotted 691.05pt; mso-ansi-language: EN-GB; mso-no-proof: yes }\r\n");
				ws.Write("	LI.MsoToc1 { FONT-WEIGHT: bold; FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: Tahoma; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; mso-style-next: Normal; mso-style-update: auto; mso-style-noshow: yes; tab-stops: right dotted 691.05pt; mso-ansi-language: EN-GB; mso-no-proof: yes }\r\n");
				ws.Write("	DIV.MsoToc1 { FONT-WEIGHT: bold; FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: Tahoma; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; mso-style-next: Normal; mso-style-update: auto; mso-style-noshow: yes; tab-stops: right dotted 691.05pt; mso-ansi-language: EN-GB; mso-no-proof: yes }\r\n");
				ws.Write("	P.MsoHeader { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; tab-stops: center 3.0in right 6.0in; mso-style-name: \"Header,h,Header (Do Not Use),page-header,ph\" }\r\n");
				ws.Write("	LI.MsoHeader { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; tab-stops: center 3.0in right 6.0in; mso-style-name: \"Header,h,Header (Do Not Use),page-header,ph\" }\r\n");
				ws.Write("	DIV.MsoHeader { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; tab-stops: center 3.0in right 6.0in; mso-style-name: \"Header,h,Header (Do Not Use),page-header,ph\" }\r\n");
				ws.Write("	P.MsoFooter { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; tab-stops: center 3.0in right 6.0in }\r\n");
				ws.Write("	LI.MsoFooter { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; tab-stops: center 3.0in right 6.0in }\r\n");
				ws.Write("	DIV.MsoFooter { FONT-SIZE: 12pt; MARGIN: 0in 0in 0pt; FONT-FAMILY: \"Times New Roman\"; mso-pagination: widow-orphan; mso-fareast-font-family: \"Times New Roman\"; tab-stops: center 3.0in right 6.0in }\r\n");
				ws.Write("	A:link { COLOR: blue; TEXT-DECORATION: underline; text-underline: single }\r\n");
				ws.Write("	SPAN.MsoHyperlink { COLOR: blue; TEXT-DECORATION: underline; text-underline: single }\r\n");
				ws.Write("	A:visited { COLOR: purple; TEXT-DECORATION: underline; text-underline: single }\r\n");
				ws.Write("	SPAN.MsoHyperlinkFollowed { COLOR: purple; TEXT-DECORATION: underline; text-underline: single }\r\n");
				ws.Write("	DIV.Section1 { page: Section1 }\r\n");
				ws.Write("	OL { MARGIN-BOTTOM: 0in }\r\n");
				ws.Write("	UL { MARGIN-BOTTOM: 0in }\r\n");
				ws.Write("	.TabBorder\r\n");
				ws.Write("{   BORDER-RIGHT: #000000 1px solid;    BORDER-LEFT: #000000 1px solid;    BORDER-TOP: #000000 1px solid;    BORDER-BOTTOM: #000000 1px solid;\r\n");
				ws.Write("   }\r\n");
				ws.Write("   ");
				ws.Write("	</STYLE>\r\n");
				ws.Write("	</HEAD>\r\n");
				ws.Write("	<BODY >\r\n");
				ws.Write("	<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("		<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\">Factory Interface Guide</SPAN></P>\r\n");
				ws.Write("		<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
				ws.Write("		<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
				ws.Write("		");
				ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				// SysDic.ProjectName is read here inside the try, so a missing name surfaces as
				// the error list rather than as an exception thrown to the caller.
				ws.Write("		<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\"> "); ws.EvaluateWrite(SysDic.ProjectName); ws.Write(" </SPAN></P>\r\n");
				ws.Write("		<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
				ws.Write("		<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
				ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("		<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("		");
				ws.Write("		<SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\">\r\n");
				ws.Write("			<P class=\"MsoToc1\" align=\"center\">&nbsp;</P>\r\n");
				ws.Write("			<P class=\"MsoToc1\" align=\"center\">&nbsp;</P>\r\n");
				ws.Write("			<P class=\"MsoToc1\" align=\"center\">&nbsp;</P>\r\n");
				ws.Write("		</SPAN><SPAN lang=\"EN-GB\"></SPAN>\r\n");
				ws.Write("		<!----Company------------->\r\n");
				// Same forced page break as in Run: the sections after this line start on a new
				// printed page.
				ws.Write("		<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"> Dalroren Technologies  </SPAN><SPAN lang=\"AR-SA\" dir=\"rtl\"><BR style=\"PAGE-BREAK-BEFORE: always; mso-special-character: line-break\" clear=\"all\"></P>\r\n");
				ws.Write("		</SPAN>\r\n");
				ws.Write("		<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
				ws.Write("		<P class=\"MsoToc1\" align=\"left\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
				ws.Write("		<P class=\"MsoToc1\" align=\"left\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
				ws.Write("		<P class=\"MsoToc1\" align=\"left\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
				ws.Write("		<P class=\"MsoToc1\" align=\"left\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
				ws.Write("		<P class=\"MsoToc1\" align=\"left\"><SPAN lang=\"EN-GB\"></SPAN>&nbsp;</P>\r\n");
				ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\"> ******************************************************************************* </SPAN></P>\r\n");
				ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\">&nbsp;&nbsp;&nbsp;&nbsp;&nbspArtifacts&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; </SPAN></P>\r\n");
				ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\"> ******************************************************************************* </SPAN></P>\r\n");
				// Same pairing as Run. With a single artifact, one pass at i = 0 fills the left
				// table and leaves the right DIV empty. With 6 artifacts, the passes are i = 0, 2
				// and 4, and all three rows are full.
				for(int i=0;i<SysDic.Artifacts.Count;i+=2)
				{
					ws.Write("\r\n<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
					ws.Write("			</SPAN></P>\r\n");
					ws.Write("	<P class=\"MsoNormal\">\r\n");
					ws.Write("			<SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"></P>\r\n");
					ws.Write("		<P class=\"MsoNormal\">\r\n");
					ws.Write("			<TABLE id=\"Table6\" cellSpacing=\"0\" cellPadding=\"0\" width=\"1030\" border=\"0\" align=\"center\">\r\n");
					ws.Write("				<TR>\r\n");
					ws.Write("					<TD vAlign=\"top\" align=\"right\" width=\"500\">\r\n");
					ws.Write("						<DIV align=\"left\" style=\"WIDTH: 300pt;\">\r\n");


					// The left table is built from Artifacts[i], and any exception thrown while
					// reading it is caught below and turned into the error list.
					if(i < SysDic.Artifacts.Count)
					{
						ws.Write("\r\n							<TABLE  id=\"Table5\" style=\"MARGIN-LEFT: 34pt; mso-padding-alt: 0in 5.4pt 0in 5.4pt; \"\r\n");
						ws.Write("								height=\"0\" cellSpacing=\"0\" cellPadding=\"0\" align=\"center\" border=\"0\">\r\n");
						ws.Write("								<TR style=\"HEIGHT:25.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"60\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: center;FONT-WEIGHT: bold;BACKGROUND-Color: #808080; HEIGHT:40pt; WIDTH:300pt;\" align=\"center\">");ws.EvaluateWrite(SysDic.Artifacts[i].Name); ws.Write(" Interface</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						ws.Write("								<TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">Default Properties</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
									// Default property rows are typed string and named from column
									// 0 of ArtifactProps, exactly as in Run.
									for(int k=0;k<SysDic.Artifacts[i].ArtifactProps.Rows.Count;k++)
									{
										ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
										ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
										ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;string\r\n");
										ws.Write("											<o:p></o:p></P>\r\n");
										ws.Write("									</TD>\r\n");
										ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
										ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Artifacts[i].ArtifactProps.Rows[k][0]);ws.Write("\r\n											<o:p></o:p></P>\r\n");
										ws.Write("									</TD>\r\n");
										ws.Write("								</TR>\r\n");
									}

						// The fixed DataTable rows follow the property rows. An artifact named
						// Item yields ItemProps and ItemUserProps.
						ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
						ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;DataTable\r\n");
						ws.Write("											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Artifacts[i].Name);ws.Write("Props\r\n											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						ws.Write("								<TR style=\"HEIGHT: 17.3pt;  WIDTH:300pt;mso-yfti-irow: 1\">\r\n");
						ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;DataTable\r\n");
						ws.Write("											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Artifacts[i].Name);ws.Write("UserProps\r\n											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						ws.Write("								 <TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">User Properties</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
									// Reads column 1 for the type and column 0 for the name. A row
									// with fewer than two columns makes the indexer throw, which
									// ends generation through the catch.
									for(int k=0;k<SysDic.Artifacts[i].ArtifactUserProps.Rows.Count;k++)
									{
										ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
										ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
										ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ReplaceOurTypeWithCSharpType(SysDic.Artifacts[i].ArtifactUserProps.Rows[k][1].ToString(),ws); ws.Write("\r\n											<o:p></o:p></P>\r\n");
										ws.Write("									</TD>\r\n");
										ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
										ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Artifacts[i].ArtifactUserProps.Rows[k][0].ToString());ws.Write("\r\n											<o:p></o:p></P>\r\n");
										ws.Write("									</TD>\r\n");
										ws.Write("								</TR>\r\n");
									}
						ws.Write("\r\n                                ");
						ws.Write("							</TABLE>\r\n");
					}
					ws.Write("\r\n						</DIV>\r\n");
					ws.Write("					</TD>\r\n");
					ws.Write("					<TD>\r\n");
					ws.Write("						<DIV align=\"right\" style=\"WIDTH: 300pt;\">\r\n");
					// The right table appears only while i+1 is still a valid index. With an odd
					// artifact count, the final pass skips it.
					if(i+1 < SysDic.Artifacts.Count)
					{
						ws.Write("\r\n						");
						ws.Write("							<TABLE  id=\"Table5\" style=\"MARGIN-LEFT: 34pt; mso-padding-alt: 0in 5.4pt 0in 5.4pt; \"\r\n");
						ws.Write("								height=\"0\" cellSpacing=\"0\" cellPadding=\"0\" align=\"center\" border=\"0\">\r\n");
						ws.Write("								<TR style=\"HEIGHT: 25.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"60\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: center;FONT-WEIGHT: bold;BACKGROUND-Color: #808080; HEIGHT:40pt; WIDTH:300pt;\" align=\"center\">");ws.EvaluateWrite(SysDic.Artifacts[i+1].Name); ws.Write(" Interface</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						ws.Write("								<TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt; \" align=\"center\">Default Properties</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
									// The partner's ArtifactProps are walked on their own, so each
									// column lists only its own artifact's properties.
									for(int k=0;k<SysDic.Artifacts[i+1].ArtifactProps.Rows.Count;k++)
									{
										ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
										ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
										ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;string\r\n");
										ws.Write("											<o:p></o:p></P>\r\n");
										ws.Write("									</TD>\r\n");
										ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
										ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Artifacts[i+1].ArtifactProps.Rows[k][0]);ws.Write("\r\n											<o:p></o:p></P>\r\n");
										ws.Write("									</TD>\r\n");
										ws.Write("								</TR>\r\n");
									}
						ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt;  WIDTH:300pt;mso-yfti-irow: 1\">\r\n");
						ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;DataTable\r\n");
						ws.Write("											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Artifacts[i+1].Name);ws.Write("Props\r\n											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						ws.Write("								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
						ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;DataTable\r\n");
						ws.Write("											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Artifacts[i+1].Name);ws.Write("UserProps\r\n											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						ws.Write("								 <TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">User Properties</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
									// The partner's user property types go through the shared
									// mapper, which writes into this same EXEWorkSpace.
									for(int k=0;k<SysDic.Artifacts[i+1].ArtifactUserProps.Rows.Count;k++)
									{
										ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
										ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
										ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ReplaceOurTypeWithCSharpType(SysDic.Artifacts[i+1].ArtifactUserProps.Rows[k][1].ToString(),ws); ws.Write("\r\n											<o:p></o:p></P>\r\n");
										ws.Write("									</TD>\r\n");
										ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
										ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Artifacts[i+1].ArtifactUserProps.Rows[k][0].ToString());ws.Write("\r\n											<o:p></o:p></P>\r\n");
										ws.Write("									</TD>\r\n");
										ws.Write("								</TR>\r\n");
									}
						ws.Write("\r\n                                ");
						ws.Write("							</TABLE>\r\n");
					}
					// Closes the pair's DIV, cell, row and outer table before the loop advances i
					// by 2.
					ws.Write("\r\n						</DIV>\r\n");
					ws.Write("					</TD>\r\n");
					ws.Write("				</TR>\r\n");
					ws.Write("			</TABLE>\r\n");
					ws.Write("		</P>\r\n");
					ws.Write("		");
				}
				ws.Write("\r\n<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("			</SPAN></P>\r\n");
				ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\"> ******************************************************************************* </SPAN></P>\r\n");
				ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\">&nbsp;&nbsp;&nbsp;&nbsp;&nbspRelations&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; </SPAN></P>\r\n");
				ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\"> ******************************************************************************* </SPAN></P>\r\n");
				// Relations are paired the same way. With 4 relations the passes are i = 0 and i =
				// 2, giving rows (0,1) and (2,3), and no column is left empty.
				for(int i=0;i<SysDic.Relations.Count;i+=2)
				{
					ws.Write("\r\n<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
					ws.Write("			</SPAN></P>\r\n");
					ws.Write("	<P class=\"MsoNormal\">\r\n");
					ws.Write("			<SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"></P>\r\n");
					ws.Write("		<P class=\"MsoNormal\">\r\n");
					ws.Write("			<TABLE id=\"Table6\" cellSpacing=\"0\" cellPadding=\"0\" width=\"1030\" border=\"0\" align=\"center\">\r\n");
					ws.Write("				<TR>\r\n");
					ws.Write("					<TD vAlign=\"top\" align=\"right\" width=\"500\">\r\n");
					ws.Write("						<DIV align=\"left\" style=\"WIDTH: 300pt;\">\r\n");


					// The left relation table opens with the relation's name and the fixed word
					// Interface.
					if(i < SysDic.Relations.Count)
					{
						ws.Write("\r\n							<TABLE  id=\"Table5\" style=\"MARGIN-LEFT: 34pt; mso-padding-alt: 0in 5.4pt 0in 5.4pt; \"\r\n");
						ws.Write("								height=\"0\" cellSpacing=\"0\" cellPadding=\"0\" align=\"center\" border=\"0\">\r\n");
						ws.Write("								<TR style=\"HEIGHT:25.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"60\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: center;FONT-WEIGHT: bold;BACKGROUND-Color: #808080; HEIGHT:40pt; WIDTH:300pt;\" align=\"center\">");ws.EvaluateWrite(SysDic.Relations[i].Name); ws.Write(" Interface</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						ws.Write("								<TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">Default Properties</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
									// Each row of RelationProps is written with the fixed type
									// string and the name from column 0.
									for(int k=0;k<SysDic.Relations[i].RelationProps.Rows.Count;k++)
									{
										ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
										ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
										ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;string\r\n");
										ws.Write("											<o:p></o:p></P>\r\n");
										ws.Write("									</TD>\r\n");
										ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
										ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Relations[i].RelationProps.Rows[k][0]);ws.Write("\r\n											<o:p></o:p></P>\r\n");
										ws.Write("									</TD>\r\n");
										ws.Write("								</TR>\r\n");
									}

						// Two fixed DataTable rows follow, named from the relation name with Props
						// and UserProps appended.
						ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
						ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;DataTable\r\n");
						ws.Write("											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Relations[i].Name);ws.Write("Props\r\n											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						ws.Write("								<TR style=\"HEIGHT: 17.3pt;  WIDTH:300pt;mso-yfti-irow: 1\">\r\n");
						ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;DataTable\r\n");
						ws.Write("											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Relations[i].Name);ws.Write("UserProps\r\n											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						ws.Write("								 <TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">User Properties</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
									// Relation user properties: column 1 goes through the mapper
									// and column 0 becomes text with ToString.
									for(int k=0;k<SysDic.Relations[i].RelationUserProps.Rows.Count;k++)
									{
										ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
										ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
										ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ReplaceOurTypeWithCSharpType(SysDic.Relations[i].RelationUserProps.Rows[k][1].ToString(),ws); ws.Write("\r\n											<o:p></o:p></P>\r\n");
										ws.Write("									</TD>\r\n");
										ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
										ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Relations[i].RelationUserProps.Rows[k][0].ToString());ws.Write("\r\n											<o:p></o:p></P>\r\n");
										ws.Write("									</TD>\r\n");
										ws.Write("								</TR>\r\n");
									}
						ws.Write("\r\n                                ");
						ws.Write("							</TABLE>\r\n");
					}
					ws.Write("\r\n						</DIV>\r\n");
					ws.Write("					</TD>\r\n");
					ws.Write("					<TD>\r\n");
					ws.Write("						<DIV align=\"right\" style=\"WIDTH: 300pt;\">\r\n");
					// The right relation table needs Relations[i+1] to exist. With 1 relation, the
					// only pass leaves the right side empty.
					if(i+1 < SysDic.Relations.Count)
					{
						ws.Write("\r\n						");
						ws.Write("							<TABLE  id=\"Table5\" style=\"MARGIN-LEFT: 34pt; mso-padding-alt: 0in 5.4pt 0in 5.4pt; \"\r\n");
						ws.Write("								height=\"0\" cellSpacing=\"0\" cellPadding=\"0\" align=\"center\" border=\"0\">\r\n");
						ws.Write("								<TR style=\"HEIGHT: 25.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"60\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: center;FONT-WEIGHT: bold;BACKGROUND-Color: #808080; HEIGHT:40pt; WIDTH:300pt;\" align=\"center\">");ws.EvaluateWrite(SysDic.Relations[i+1].Name); ws.Write(" Interface</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						ws.Write("								<TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt; \" align=\"center\">Default Properties</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
									// The right-hand relation's own props table drives its default
									// property rows.
									for(int k=0;k<SysDic.Relations[i+1].RelationProps.Rows.Count;k++)
									{
										ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
										ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
										ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;string\r\n");
										ws.Write("											<o:p></o:p></P>\r\n");
										ws.Write("									</TD>\r\n");
										ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
										ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Relations[i+1].RelationProps.Rows[k][0]);ws.Write("\r\n											<o:p></o:p></P>\r\n");
										ws.Write("									</TD>\r\n");
										ws.Write("								</TR>\r\n");
									}
						ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt;  WIDTH:300pt;mso-yfti-irow: 1\">\r\n");
						ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;DataTable\r\n");
						ws.Write("											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Relations[i+1].Name);ws.Write("Props\r\n											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						ws.Write("								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
						ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;DataTable\r\n");
						ws.Write("											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Relations[i+1].Name);ws.Write("UserProps\r\n											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						ws.Write("								 <TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">User Properties</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
									// The right-hand relation's user properties follow the same
									// column order as the left.
									for(int k=0;k<SysDic.Relations[i+1].RelationUserProps.Rows.Count;k++)
									{
										ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
										ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
										ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ReplaceOurTypeWithCSharpType(SysDic.Relations[i+1].RelationUserProps.Rows[k][1].ToString(),ws); ws.Write("\r\n											<o:p></o:p></P>\r\n");
										ws.Write("									</TD>\r\n");
										ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
										ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(SysDic.Relations[i+1].RelationUserProps.Rows[k][0].ToString());ws.Write("\r\n											<o:p></o:p></P>\r\n");
										ws.Write("									</TD>\r\n");
										ws.Write("								</TR>\r\n");
									}
						ws.Write("\r\n                                ");
						ws.Write("							</TABLE>\r\n");
					}
					// Ends this pair's outer table so the next pass starts a new one.
					ws.Write("\r\n						</DIV>\r\n");
					ws.Write("					</TD>\r\n");
					ws.Write("				</TR>\r\n");
					ws.Write("			</TABLE>\r\n");
					ws.Write("		</P>\r\n");
					ws.Write("		");
				}
				ws.Write("\r\n<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
				ws.Write("			</SPAN></P>\r\n");
				ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\"> ******************************************************************************* </SPAN></P>\r\n");
				ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\">&nbsp;&nbsp;&nbsp;&nbsp;&nbspSettings&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; </SPAN></P>\r\n");
				ws.Write("<P class=\"MsoToc1\" align=\"center\"><SPAN lang=\"EN-GB\"></SPAN><SPAN lang=\"EN-GB\"> ******************************************************************************* </SPAN></P>\r\n");
				// Settings section in the in-memory output. With 3 settings, the passes are i = 0,
				// which fills both sides, and i = 2, which fills only the left.
				for(int i=0;i<SysDic.Settings.Count;i+=2)
				{
					ws.Write("\r\n<P class=\"MsoNormal\"><SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"><o:p>&nbsp;</o:p>\r\n");
					ws.Write("			</SPAN></P>\r\n");
					ws.Write("	<P class=\"MsoNormal\">\r\n");
					ws.Write("			<SPAN lang=\"EN-GB\" style=\"mso-ansi-language: EN-GB\"></P>\r\n");
					ws.Write("		<P class=\"MsoNormal\">\r\n");
					ws.Write("			<TABLE id=\"Table6\" cellSpacing=\"0\" cellPadding=\"0\" width=\"1030\" border=\"0\" align=\"center\">\r\n");
					ws.Write("				<TR>\r\n");
					ws.Write("					<TD vAlign=\"top\" align=\"right\" width=\"500\">\r\n");
					ws.Write("						<DIV align=\"left\" style=\"WIDTH: 300pt;\">\r\n");


					if(i < SysDic.Settings.Count)
					{
						ws.Write("\r\n							<TABLE  id=\"Table5\" style=\"MARGIN-LEFT: 34pt; mso-padding-alt: 0in 5.4pt 0in 5.4pt; \"\r\n");
						ws.Write("								height=\"0\" cellSpacing=\"0\" cellPadding=\"0\" align=\"center\" border=\"0\">\r\n");
						ws.Write("								<TR style=\"HEIGHT:25.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"60\">\r\n");
						// The setting name heads the table with the Interface suffix, as in the
						// other sections.
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: center;FONT-WEIGHT: bold;BACKGROUND-Color: #808080; HEIGHT:40pt; WIDTH:300pt;\" align=\"center\">");ws.EvaluateWrite(SysDic.Settings[i].Name); ws.Write(" Interface</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						ws.Write("								<TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">Default Properties</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						// The single fixed string/Type row stands in for a default properties
						// loop. Settings have no Props table read here.
						ws.Write("								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
						ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;string\r\n");
						ws.Write("											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;Type\r\n");
						ws.Write("											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");

						ws.Write("								 <TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">User Properties</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						// foreach over SettingUserProps.Rows. Column 0 is passed to EvaluateWrite
						// as the raw cell object, while column 1 is converted and mapped.
						foreach(System.Data.DataRow dr in SysDic.Settings[i].SettingUserProps.Rows)
						{
							ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
							ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
							ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ReplaceOurTypeWithCSharpType(dr[1].ToString(),ws); ws.Write("\r\n											<o:p></o:p></P>\r\n");
							ws.Write("									</TD>\r\n");
							ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
							ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(dr[0]);ws.Write("\r\n											<o:p></o:p></P>\r\n");
							ws.Write("									</TD>\r\n");
							ws.Write("								</TR>\r\n");
						}
						ws.Write("\r\n                                ");
						ws.Write("							</TABLE>\r\n");
					}
					ws.Write("\r\n						</DIV>\r\n");
					ws.Write("					</TD>\r\n");
					ws.Write("					<TD>\r\n");
					ws.Write("						<DIV align=\"right\" style=\"WIDTH: 300pt;\">\r\n");
					// The right setting table is written only when a second setting exists in this
					// pass.
					if(i+1 < SysDic.Settings.Count)
					{
						ws.Write("\r\n						");
						ws.Write("							<TABLE  id=\"Table5\" style=\"MARGIN-LEFT: 34pt; mso-padding-alt: 0in 5.4pt 0in 5.4pt; \"\r\n");
						ws.Write("								height=\"0\" cellSpacing=\"0\" cellPadding=\"0\" align=\"center\" border=\"0\">\r\n");
						ws.Write("								<TR style=\"HEIGHT:25.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"60\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: center;FONT-WEIGHT: bold;BACKGROUND-Color: #808080; HEIGHT:40pt; WIDTH:300pt;\" align=\"center\">");ws.EvaluateWrite(SysDic.Settings[i+1].Name); ws.Write(" Interface</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						ws.Write("								<TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">Default Properties</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						ws.Write("								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
						ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;string\r\n");
						ws.Write("											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;Type\r\n");
						ws.Write("											<o:p></o:p></P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");

						ws.Write("								 <TR style=\"HEIGHT: 17.3pt; mso-yfti-irow: 0; mso-yfti-firstrow: yes\">\r\n");
						ws.Write("									<TD vAlign=\"top\" width=\"300\" colSpan=\"2\" height=\"23\">\r\n");
						ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left;BACKGROUND-Color: #cccccc;  WIDTH:300pt;\" align=\"center\">User Properties</P>\r\n");
						ws.Write("									</TD>\r\n");
						ws.Write("								</TR>\r\n");
						// The partner setting's user property rows use the same column order as
						// the left side.
						foreach(System.Data.DataRow dr in SysDic.Settings[i+1].SettingUserProps.Rows)
						{
							ws.Write("\r\n								<TR style=\"HEIGHT: 17.3pt; WIDTH:300pt; mso-yfti-irow: 1\">\r\n");
							ws.Write("									<TD width=\"150\" height=\"23\">\r\n");
							ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ReplaceOurTypeWithCSharpType(dr[1].ToString(),ws); ws.Write("\r\n											<o:p></o:p></P>\r\n");
							ws.Write("									</TD>\r\n");
							ws.Write("									<TD width=\"300\" height=\"23\">\r\n");
							ws.Write("										<P class=\"TabBorder\" style=\"TEXT-ALIGN: left\" align=\"center\">&nbsp;");ws.EvaluateWrite(dr[0]);ws.Write("\r\n											<o:p></o:p></P>\r\n");
							ws.Write("									</TD>\r\n");
							ws.Write("								</TR>\r\n");
						}
						ws.Write("\r\n                                ");
						ws.Write("							</TABLE>\r\n");
					}
					ws.Write("\r\n						</DIV>\r\n");
					ws.Write("					</TD>\r\n");
					ws.Write("				</TR>\r\n");
					ws.Write("			</TABLE>\r\n");
					ws.Write("		</P>\r\n");
					ws.Write("		");
				}
				// Closing body and html tags are written inside the try, so they are missing from
				// any output abandoned by an exception.
				ws.Write("	</BODY>\r\n");
				ws.Write("</HTML>\r\n");
				#endregion
				// Close runs inside the try. A failure before it skips Close and returns the error
				// list, and OutputCode is read only after a successful Close.
				ws.Close(); 
			}
			catch(Exception ex)
			{
				// On failure a new list is returned in place of any partial output. The marker
				// string comes first, then ex.Message, then ex.StackTrace, so callers must check
				// the first element to tell an error from generated output.
				System.Collections.ArrayList error = new System.Collections.ArrayList();
				error.Add("#$* Exception Occured *$#");
				error.Add(ex.Message);
				error.Add(ex.StackTrace);
				return error;
			}
			// Reached only when the try completed without an exception. It returns whatever the
			// workspace accumulated as OutputCode.
			return ws.OutputCode;
		}
	}
}
