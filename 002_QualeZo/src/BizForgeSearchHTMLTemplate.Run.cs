using System;
using System.Collections;
using CodeModifierLib;
using SystemDictionary;

namespace QualeZo
{
	public partial class BizForgeSearchHTMLTemplate
	{
		public void Run(string generation_path_to_go)
		{
			generation_path_to_go += "\\";
			WorkSpace w;
			for (int f = 0; f < SysDic.Forms.Count; f++)
			{
				if (SysDic.Forms[f].Views.Count > 0)
				if ((SysDic.Forms[f].Views[0].Type == "Search") || (SysDic.Forms[f].Views[0].Type == "SearchCriteria"))
				{
					w = new WorkSpace(generation_path_to_go + SysDic.Forms[f].Name + "Search.aspx");
					ArrayList arr_panls = new ArrayList();
					int count = 0;
					int tcount1 = 0;
					int tcount2 = 0;
					FindFieldsGrouping(SysDic.Forms[f].Views[0], ref arr_panls);
					w.Write("<%@ Page language=\"C#\" CodeFile=\"");
					w.EvaluateWrite(SysDic.Forms[f].Name + "Search.aspx.cs");
					w.Write("\" Inherits=\"");
					w.EvaluateWrite("WinForm." + SysDic.Forms[f].Name);
					w.Write("Search\" %>\r\n");
					w.Write("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n");
					w.Write("<html xmlns=\"http://www.w3.org/1999/xhtml\"  >\r\n");
					w.Write("<head runat = \"server\" >\r\n");
					w.Write("    <title>");
					w.EvaluateWrite(SysDic.Forms[f].DisplayName);
					w.Write("</title>\r\n");
					w.Write("<style type=\"text/css\">\r\n");
					w.Write("<!--\r\n");
					w.Write(".DarkBlue-Small {\r\n");
					w.Write("\tfont-family: Tahoma;\r\n");
					w.Write("\tfont-size: 11px;\r\n");
					w.Write("\tcolor: #0655A3;\r\n");
					w.Write("}\r\n");
					w.Write("body {\r\n");
					w.Write("\tbackground-color: #F4F5F5;\r\n");
					w.Write("\tmargin-left: 0px;\r\n");
					w.Write("\tmargin-top: 0px;\r\n");
					w.Write("\tmargin-right: 0px;\r\n");
					w.Write("\tmargin-bottom: 0px;\r\n");
					w.Write("}\r\n");
					w.Write("-->\r\n");
					w.Write("</style>\r\n");
					w.Write("<link href=\"css.css\" rel=\"stylesheet\" type=\"text/css\"/>\r\n");
					w.Write("<meta content=\"Microsoft Visual Studio .NET 7.1\" name=\"GENERATOR\"/>\r\n");
					w.Write("\t\t<meta content=\"C#\" name=\"CODE_LANGUAGE\"/>\r\n");
					w.Write("\t\t<meta content=\"JavaScript\" name=\"vs_defaultClientScript\"/>\r\n");
					w.Write("\t\t<meta content=\"http://schemas.microsoft.com/intellisense/ie5\" name=\"vs_targetSchema\"/>\r\n");
					w.Write("</head>\r\n");
					w.Write("<body  dir=");
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("\"rtl\"");
					}
					else
					{
						w.Write("\"ltr\"");
					}
					w.Write(">\r\n");
					w.Write("<script type= \"text/javascript\" >\r\n");
					w.Write("<!--\r\n");
					w.Write("function Go(){return}\r\n");
					w.Write("/***********************************************************************\r\n");
					w.Write("    YOU CAN MANUALLY CHANGE THE MENU HERE, BUT BE VERY CAREFUL !\r\n");
					w.Write("***********************************************************************/\r\n");
					ArrayList arr1 = new ArrayList();
					ArrayList arr2 = new ArrayList();
					for (int z = 0; z < SysDic.Menus.Count; z++)
					{
						PrepareMenuArray(ref arr1, ref arr2, SysDic.Menus[z], z);
					}
					string Concat = "";
					int Olevel = 1;
					for (int z = 0; z < arr1.Count; z++)
					{
						SystemDictionary.Menu menu = (SystemDictionary.Menu)arr1[z];
						w.Write("\r\n\tMenu");
						w.EvaluateWrite(GetMenuConcate(ref Concat, menu.Level, Olevel, Convert.ToInt32(arr2[z]) + 1));
						w.Write(" = new Array(\" ");
						w.EvaluateWrite(menu.DisplayName.ToString().Replace("*", ""));
						w.Write(" \",\"");
						if (menu.FormName != null)
						{
							w.EvaluateWrite(menu.FormName);
							w.Write(".aspx");
						}
						w.Write("\",\"\",");
						w.EvaluateWrite(menu.Menus.Count);
						w.Write(",20,125);\r\n");
						Olevel = menu.Level;
					}
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("\r\nMenu");
						w.EvaluateWrite(SysDic.Menus.Count + 1);
						w.Write(" = new Array(\"الرئيسية\",\"StartPage.aspx\",\"\",0,20,90);\r\n");
					}
					else
					{
						w.Write("\r\nMenu");
						w.EvaluateWrite(SysDic.Menus.Count + 1);
						w.Write(" = new Array(\"Home\",\"StartPage.aspx\",\"\",0,20,90);\r\n");
					}
					w.Write("\r\nvar NoOffFirstLineMenus=");
					w.EvaluateWrite(SysDic.Menus.Count + 1);
					w.Write(" ;\t// Number of first level items\r\n");
					w.Write("var LowBgColor='284E99';\t\t// Background color when mouse is not over\r\n");
					w.Write("var LowSubBgColor='284E99';\t// Background color when mouse is not over on subs\r\n");
					w.Write("var HighBgColor='284E99';\t// Background color when mouse is over\r\n");
					w.Write("var HighSubBgColor='b7defb';\t// Background color when mouse is over on subs\r\n");
					w.Write("var FontLowColor='ffffff';\t// Font color when mouse is not over\r\n");
					w.Write("var FontSubLowColor='ffffff';\t// Font color subs when mouse is not over\r\n");
					w.Write("var FontHighColor='b7defb';\t// Font color when mouse is over\r\n");
					w.Write("var FontSubHighColor='284E99';\t// Font color subs when mouse is over\r\n");
					w.Write("var BorderColor='FFFFFF';\t// Border color\r\n");
					w.Write("var BorderSubColor='FFFFFF';\t// Border color for subs\r\n");
					w.Write("var BorderWidth=1;\t\t// Border width\r\n");
					w.Write("var BorderBtwnElmnts=1;\t\t// Border between elements 1 or 0\r\n");
					w.Write("var FontFamily=\"Arial\"\t        // Font family menu items\r\n");
					w.Write("var FontSize=10;\t\t\t// Font size menu items\r\n");
					w.Write("var FontBold=1;\t\t\t// Bold menu items 1 or 0\r\n");
					w.Write("var FontItalic=0;\t\t// Italic menu items 1 or 0\r\n");
					w.Write("var MenuTextCentered='center';\t// Item text position 'left', 'center' or 'right'\r\n");
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("\r\nvar MenuCentered='right';\t// Menu horizontal position 'left', 'center' or 'right'\r\n");
					}
					else
					{
						w.Write("\r\nvar MenuCentered='left';\t// Menu horizontal position 'left', 'center' or 'right'\r\n");
					}
					w.Write("\r\nMenuVerticalCentered='top';\t// Menu vertical position 'top', 'middle','bottom' or static\r\n");
					w.Write("var ChildOverlap=.1;\t\t// horizontal overlap child/ parent\r\n");
					w.Write("var ChildVerticalOverlap=.1;\t// vertical overlap child/ parent\r\n");
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("\r\nvar StartTop=80;\t\t// Menu offset x coordinate\r\n");
						w.Write("var StartLeft=-160;\t\t// Menu offset y coordinate\r\n");
					}
					else
					{
						w.Write("\r\nvar StartTop=80;\t\t// Menu offset x coordinate\r\n");
						w.Write("var StartLeft=120;\t\t// Menu offset y coordinate\r\n");
					}
					w.Write("\r\nvar VerCorrect=0;\t\t// Multiple frames y correction\r\n");
					w.Write("var HorCorrect=0;\t\t// Multiple frames x correction\r\n");
					w.Write("var LeftPaddng=3;\t\t// Left padding\r\n");
					w.Write("var TopPaddng=3;\t\t// Top padding\r\n");
					w.Write("var FirstLineHorizontal=1;\t// SET TO 1 FOR HORIZONTAL MENU, 0 FOR VERTICAL\r\n");
					w.Write("var MenuFramesVertical=1;\t// Frames in cols or rows 1 or 0\r\n");
					w.Write("var DissapearDelay=1000;\t// delay before menu folds in\r\n");
					w.Write("var TakeOverBgColor=1;\t\t// Menu frame takes over background color subitem frame\r\n");
					w.Write("var FirstLineFrame='navig';\t// Frame where first level appears\r\n");
					w.Write("var SecLineFrame='space';\t// Frame where sub levels appear\r\n");
					w.Write("var DocTargetFrame='space';\t// Frame where target documents appear\r\n");
					w.Write("var TargetLoc='';\t\t// span id for relative positioning\r\n");
					w.Write("var HideTop=0;\t\t\t// Hide first level when loading new document 1 or 0\r\n");
					w.Write("var MenuWrap=1;\t\t\t// enables/ disables menu wrap 1 or 0\r\n");
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("\r\nvar RightToLeft=1;\t\t// enables/ disables right to left unfold 1 or 0\r\n");
					}
					else
					{
						w.Write("\r\nvar RightToLeft=0;\t\t// enables/ disables right to left unfold 1 or 0\r\n");
					}
					w.Write("\r\nvar UnfoldsOnClick=0;\t\t// Level 1 unfolds onclick/ onmouseover\r\n");
					w.Write("var WebMasterCheck=0;\t\t// menu tree checking on or off 1 or 0\r\n");
					w.Write("var ShowArrow=1;\t\t// Uses arrow gifs when 1\r\n");
					w.Write("var KeepHilite=0;\t\t// Keep selected path highligthed\r\n");
					w.Write("var Arrws=['tri.gif',5,10,'tridown.gif',10,5,'trileft.gif',5,10];\t// Arrow source, width and height\r\n");
					w.Write("/***********************************************************************\r\n");
					w.Write("   DO NOT EDIT ANYTHING BELOW THIS LINE - IT WILL BREAK THE SCRIPT !\r\n");
					w.Write("***********************************************************************/\r\n");
					w.Write("var AgntUsr=navigator.userAgent.toLowerCase();\r\n");
					w.Write("var DomYes=document.getElementById?1:0;\r\n");
					w.Write("var NavYes=AgntUsr.indexOf('mozilla')!=-1&&AgntUsr.indexOf('compatible')==-1?1:0;\r\n");
					w.Write("var ExpYes=AgntUsr.indexOf('msie')!=-1?1:0;\r\n");
					w.Write("var Opr=AgntUsr.indexOf('opera')!=-1?1:0;\r\n");
					w.Write("var Opr6orless=window.opera && navigator.userAgent.search(/opera.[1-6]/i)!=-1 //DynamicDrive.com added code\r\n");
					w.Write("var DomNav=DomYes&&NavYes?1:0;\r\n");
					w.Write("var DomExp=DomYes&&ExpYes?1:0;\r\n");
					w.Write("var Nav4=NavYes&&!DomYes&&document.layers?1:0;\r\n");
					w.Write("var Exp4=ExpYes&&!DomYes&&document.all?1:0;\r\n");
					w.Write("var PosStrt=(NavYes||ExpYes)&&!Opr6orless?1:0;\r\n");
					w.Write("var FrstLoc,ScLoc,DcLoc;\r\n");
					w.Write("var ScWinWdth,ScWinHght,FrstWinWdth,FrstWinHght;\r\n");
					w.Write("var ScLdAgainWin;\r\n");
					w.Write("var FirstColPos,SecColPos,DocColPos;\r\n");
					w.Write("var RcrsLvl=0;\r\n");
					w.Write("var FrstCreat=1,Loadd=0,Creatd=0,IniFlg,AcrssFrms=1;\r\n");
					w.Write("var FrstCntnr=null,CurrntOvr=null,CloseTmr=null;\r\n");
					w.Write("var CntrTxt,TxtClose,ImgStr;\r\n");
					w.Write("var Ztop=100;\r\n");
					w.Write("var ShwFlg=0;\r\n");
					w.Write("var M_StrtTp=StartTop,M_StrtLft=StartLeft;\r\n");
					w.Write("var StaticPos=0;\r\n");
					w.Write("var LftXtra=DomNav&&!Opr?LeftPaddng:0; //Changed for Opera\r\n");
					w.Write("var TpXtra=DomNav?TopPaddng:0;\r\n");
					w.Write("var M_Hide=Nav4?'hide':'hidden';\r\n");
					w.Write("var M_Show=Nav4?'show':'visible';\r\n");
					w.Write("var Par=parent.frames[0]&&FirstLineFrame!=SecLineFrame?parent:window;\r\n");
					w.Write("var Doc=Par.document;\r\n");
					w.Write("var Bod=Doc.body;\r\n");
					w.Write("var Trigger=NavYes&&!Opr?Par:Bod; //Changed for Opera\r\n");
					w.Write("MenuTextCentered=MenuTextCentered==1||MenuTextCentered=='center'?'center':MenuTextCentered==0||MenuTextCentered!='right'?'left':'right';\r\n");
					w.Write("WbMstrAlrts=[\"Item not defined: \",\"Item needs height: \",\"Item needs width: \"];\r\n");
					w.Write("function MainMenu()\r\n");
					w.Write("{\r\n");
					w.Write("if(Trigger.onload)Dummy=Trigger.onload;\r\n");
					w.Write("if(DomNav||Opr)Trigger.addEventListener('load',Go,false); //Changed for Opera\r\n");
					w.Write("else Trigger.onload=Go;\r\n");
					w.Write("}\r\n");
					w.Write("function Dummy(){return}\r\n");
					w.Write("function CnclSlct(){return false}\r\n");
					w.Write("function RePos(){\r\n");
					w.Write("\tFrstWinWdth=ExpYes?FrstLoc.document.body.clientWidth:FrstLoc.innerWidth;\r\n");
					w.Write("\tFrstWinHght=ExpYes?FrstLoc.document.body.clientHeight:FrstLoc.innerHeight;\r\n");
					w.Write("\tScWinWdth=ExpYes?ScLoc.document.body.clientWidth:ScLoc.innerWidth;\r\n");
					w.Write("\tScWinHght=ExpYes?ScLoc.document.body.clientHeight:ScLoc.innerHeight;\r\n");
					w.Write("\tif(MenuCentered=='justify'&&FirstLineHorizontal){\r\n");
					w.Write("\t\tFrstCntnr.style.width=FrstWinWdth;\r\n");
					w.Write("\t\tClcJus();\r\n");
					w.Write("\t\tvar P=FrstCntnr.FrstMbr,W=Menu1[5],i;\r\n");
					w.Write("\t\tfor(i=0;i<NoOffFirstLineMenus;i++){P.style.width=W;P=P.PrvMbr}}\r\n");
					w.Write("\tStaticPos=-1;\r\n");
					w.Write("\tif(TargetLoc)ClcTrgt();\r\n");
					w.Write("\tif(MenuCentered)ClcLft();\r\n");
					w.Write("\tif(MenuVerticalCentered)ClcTp();\r\n");
					w.Write("\tPosMenu(FrstCntnr,StartTop,StartLeft)}\r\n");
					w.Write("function UnLoaded(){\r\n");
					w.Write("\tif(CloseTmr)clearTimeout(CloseTmr);\r\n");
					w.Write("\tLoadd=0; Creatd=0;\r\n");
					w.Write("\tif(HideTop){\r\n");
					w.Write("\t\tvar FCStyle=Nav4?FrstCntnr:FrstCntnr.style;\r\n");
					w.Write("\t\tFCStyle.visibility=M_Hide}}\r\n");
					w.Write("function ReDoWhole(){\r\n");
					w.Write("\tif(ScWinWdth!=ScLoc.innerWidth||ScWinHght!=ScLoc.innerHeight||FrstWinWdth!=FrstLoc.innerWidth||FrstWinHght!=FrstLoc.innerHeight)Doc.location.reload()}\r\n");
					w.Write("function Check(WMnu,NoOf){\r\n");
					w.Write("\tvar i,array,ArrayLoc;\r\n");
					w.Write("\tArrayLoc=parent.frames[0]?parent.frames[FirstLineFrame]:self;\r\n");
					w.Write("\tfor(i=0;i<NoOf;i++){\r\n");
					w.Write("\t\tarray=WMnu+eval(i+1);\r\n");
					w.Write("\t\tif(!ArrayLoc[array]){WbMstrAlrt(0,array); return false}\r\n");
					w.Write("\t\tif(i==0){\tif(!ArrayLoc[array][4]){WbMstrAlrt(1,array); return false}\r\n");
					w.Write("\t\t\tif(!ArrayLoc[array][5]){WbMstrAlrt(2,array); return false}}\r\n");
					w.Write("\t\tif(ArrayLoc[array][3])if(!Check(array+'_',ArrayLoc[array][3])) return false}\r\n");
					w.Write("\treturn true}\r\n");
					w.Write("function WbMstrAlrt(No,Xtra){\r\n");
					w.Write("\treturn confirm(WbMstrAlrts[No]+Xtra+'   ')}\r\n");
					w.Write("function Go(){\r\n");
					w.Write("\tDummy();\r\n");
					w.Write("\tif(Loadd||!PosStrt)return;\r\n");
					w.Write("\tBeforeStart();\r\n");
					w.Write("\tCreatd=0; Loadd=1;\r\n");
					w.Write("\tstatus='Building menu';\r\n");
					w.Write("\tif(FrstCreat){\r\n");
					w.Write("\t\tif(FirstLineFrame ==\"\" || !parent.frames[FirstLineFrame]){\r\n");
					w.Write("\t\t\tFirstLineFrame=SecLineFrame;\r\n");
					w.Write("\t\t\tif(FirstLineFrame ==\"\" || !parent.frames[FirstLineFrame]){\r\n");
					w.Write("\t\t\t\tFirstLineFrame=SecLineFrame=DocTargetFrame;\r\n");
					w.Write("\t\t\t\tif(FirstLineFrame ==\"\" || !parent.frames[FirstLineFrame])FirstLineFrame=SecLineFrame=DocTargetFrame=''}}\r\n");
					w.Write("\t\tif(SecLineFrame ==\"\" || !parent.frames[SecLineFrame]){\r\n");
					w.Write("\t\t\tSecLineFrame=DocTargetFrame;\r\n");
					w.Write("\t\t\tif(SecLineFrame ==\"\" || !parent.frames[SecLineFrame])SecLineFrame=DocTargetFrame=FirstLineFrame}\r\n");
					w.Write("\t\tif(DocTargetFrame ==\"\" || !parent.frames[DocTargetFrame])DocTargetFrame=SecLineFrame;\r\n");
					w.Write("\t\tif(WebMasterCheck){\tif(!Check('Menu',NoOffFirstLineMenus)){status='build aborted';return}}\r\n");
					w.Write("\t\tFrstLoc=FirstLineFrame!=\"\"?parent.frames[FirstLineFrame]:window;\r\n");
					w.Write("\t\tScLoc=SecLineFrame!=\"\"?parent.frames[SecLineFrame]:window;\r\n");
					w.Write("\t\tDcLoc=DocTargetFrame!=\"\"?parent.frames[DocTargetFrame]:window;\r\n");
					w.Write("\t\tif (FrstLoc==ScLoc) AcrssFrms=0;\r\n");
					w.Write("\t\tif (AcrssFrms)FirstLineHorizontal=MenuFramesVertical?0:1;\r\n");
					w.Write("\t\tFrstWinWdth=ExpYes?FrstLoc.document.body.clientWidth:FrstLoc.innerWidth;\r\n");
					w.Write("\t\tFrstWinHght=ExpYes?FrstLoc.document.body.clientHeight:FrstLoc.innerHeight;\r\n");
					w.Write("\t\tScWinWdth=ExpYes?ScLoc.document.body.clientWidth:ScLoc.innerWidth;\r\n");
					w.Write("\t\tScWinHght=ExpYes?ScLoc.document.body.clientHeight:ScLoc.innerHeight;\r\n");
					w.Write("\t\tif(Nav4){\tCntrTxt=MenuTextCentered!='left'?\"<div align='\"+MenuTextCentered+\"'>\":\"\";\r\n");
					w.Write("\t\t\tTxtClose=\"</font>\"+MenuTextCentered!='left'?\"</div>\":\"\"}}\r\n");
					w.Write("\tFirstColPos=Nav4?FrstLoc.document:FrstLoc.document.body;\r\n");
					w.Write("\tSecColPos=Nav4?ScLoc.document:ScLoc.document.body;\r\n");
					w.Write("\tDocColPos=Nav4?DcLoc.document:ScLoc.document.body;\r\n");
					w.Write("\tif (TakeOverBgColor)FirstColPos.bgColor=AcrssFrms?SecColPos.bgColor:DocColPos.bgColor;\r\n");
					w.Write("\tif(MenuCentered=='justify'&&FirstLineHorizontal)ClcJus();\r\n");
					w.Write("\tif(FrstCreat){\r\n");
					w.Write("\t\tFrstCntnr=CreateMenuStructure('Menu',NoOffFirstLineMenus);\r\n");
					w.Write("\t\tFrstCreat=AcrssFrms?0:1}\r\n");
					w.Write("\telse CreateMenuStructureAgain('Menu',NoOffFirstLineMenus);\r\n");
					w.Write("\tif(TargetLoc)ClcTrgt();\r\n");
					w.Write("\tif(MenuCentered)ClcLft();\r\n");
					w.Write("\tif(MenuVerticalCentered)ClcTp();\r\n");
					w.Write("\tPosMenu(FrstCntnr,StartTop,StartLeft);\r\n");
					w.Write("\tIniFlg=1;\r\n");
					w.Write("\tInitiate();\r\n");
					w.Write("\tCreatd=1;\r\n");
					w.Write("\tif (AcrssFrms) \t//Added for Opera\r\n");
					w.Write("\t\t{\t //Added for Opera\r\n");
					w.Write("\t\tScLdAgainWin=ExpYes?ScLoc.document.body:ScLoc;\r\n");
					w.Write("\t\tScLdAgainWin.onunload=UnLoaded;\r\n");
					w.Write("\t\t}\t //Added for Opera\r\n");
					w.Write("\tTrigger.onresize=Nav4?ReDoWhole:RePos;\r\n");
					w.Write("\tAfterBuild();\r\n");
					w.Write("\tif(MenuVerticalCentered=='static'&&!AcrssFrms)setInterval('KeepPos()',250);\r\n");
					w.Write("\tstatus='Menu ready for use'}\r\n");
					w.Write("function KeepPos(){\r\n");
					w.Write("\tvar TS=ExpYes?FrstLoc.document.body.scrollTop:FrstLoc.pageYOffset;\r\n");
					w.Write("\tif(TS!=StaticPos){\r\n");
					w.Write("\t\tvar FCStyle=Nav4?FrstCntnr:FrstCntnr.style;\r\n");
					w.Write("\t\tFCStyle.top=FrstCntnr.OrgTop=StartTop+TS;StaticPos=TS}}\r\n");
					w.Write("function ClcJus(){\r\n");
					w.Write("\tvar a=BorderBtwnElmnts?1:2,b=BorderBtwnElmnts?BorderWidth:0;\r\n");
					w.Write("\tvar Size=Math.round(((FrstWinWdth-a*BorderWidth)/NoOffFirstLineMenus)-b),i,j;\r\n");
					w.Write("\tfor(i=1;i<NoOffFirstLineMenus+1;i++){j=eval('Menu'+i);j[5]=Size}\r\n");
					w.Write("\tStartLeft=0}\r\n");
					w.Write("function ClcTrgt(){\r\n");
					w.Write("\tvar TLoc=Nav4?FrstLoc.document.layers[TargetLoc]:DomYes?FrstLoc.document.getElementById(TargetLoc):FrstLoc.document.all[TargetLoc];\r\n");
					w.Write("\tStartTop=M_StrtTp;\r\n");
					w.Write("\tStartLeft=M_StrtLft;\r\n");
					w.Write("\tif(DomYes){\r\n");
					w.Write("\t\twhile(TLoc){StartTop+=TLoc.offsetTop;StartLeft+=TLoc.offsetLeft;TLoc=TLoc.offsetParent}}\r\n");
					w.Write("\telse{\tStartTop+=Nav4?TLoc.pageY:TLoc.offsetTop;StartLeft+=Nav4?TLoc.pageX:TLoc.offsetLeft}}\r\n");
					w.Write("function ClcLft(){\r\n");
					w.Write("\tif(MenuCentered!='left'&&MenuCentered!='justify'){\r\n");
					w.Write("\t\tvar Size=FrstWinWdth-(!Nav4?parseInt(FrstCntnr.style.width):FrstCntnr.clip.width);\r\n");
					w.Write("\t\tStartLeft=M_StrtLft;\r\n");
					w.Write("\t\tStartLeft+=MenuCentered=='right'?Size:Size/2}}\r\n");
					w.Write("function ClcTp(){\r\n");
					w.Write("\tif(MenuVerticalCentered!='top'&&MenuVerticalCentered!='static'){\r\n");
					w.Write("\t\tvar Size=FrstWinHght-(!Nav4?parseInt(FrstCntnr.style.height):FrstCntnr.clip.height);\r\n");
					w.Write("\t\tStartTop=M_StrtTp;\r\n");
					w.Write("\t\tStartTop+=MenuVerticalCentered=='bottom'?Size:Size/2}}\r\n");
					w.Write("function PosMenu(CntnrPntr,Tp,Lt){\r\n");
					w.Write("\tvar Topi,Lefti,Hori;\r\n");
					w.Write("\tvar Cntnr=CntnrPntr;\r\n");
					w.Write("\tvar Mmbr=Cntnr.FrstMbr;\r\n");
					w.Write("\tvar CntnrStyle=!Nav4?Cntnr.style:Cntnr;\r\n");
					w.Write("\tvar MmbrStyle=!Nav4?Mmbr.style:Mmbr;\r\n");
					w.Write("\tvar PadL=Mmbr.value.indexOf('<')==-1?LftXtra:0;\r\n");
					w.Write("\tvar PadT=Mmbr.value.indexOf('<')==-1?TpXtra:0;\r\n");
					w.Write("\tvar MmbrWt=!Nav4?parseInt(MmbrStyle.width)+PadL:MmbrStyle.clip.width;\r\n");
					w.Write("\tvar MmbrHt=!Nav4?parseInt(MmbrStyle.height)+PadT:MmbrStyle.clip.height;\r\n");
					w.Write("\tvar CntnrWt=!Nav4?parseInt(CntnrStyle.width):CntnrStyle.clip.width;\r\n");
					w.Write("\tvar CntnrHt=!Nav4?parseInt(CntnrStyle.height):CntnrStyle.clip.height;\r\n");
					w.Write("\tvar SubTp,SubLt;\r\n");
					w.Write("\tRcrsLvl++;\r\n");
					w.Write("\tif (RcrsLvl==1 && AcrssFrms)!MenuFramesVertical?Tp=FrstWinHght-CntnrHt+(Nav4?4:0):Lt=RightToLeft?0:FrstWinWdth-CntnrWt+(Nav4?4:0);\r\n");
					w.Write("\tif (RcrsLvl==2 && AcrssFrms)!MenuFramesVertical?Tp=0:Lt=RightToLeft?ScWinWdth-CntnrWt:0;\r\n");
					w.Write("\tif (RcrsLvl==2 && AcrssFrms){Tp+=VerCorrect;Lt+=HorCorrect}\r\n");
					w.Write("\tCntnrStyle.top=RcrsLvl==1?Tp:0;\r\n");
					w.Write("\tCntnr.OrgTop=Tp;\r\n");
					w.Write("\tCntnrStyle.left=RcrsLvl==1?Lt:0;\r\n");
					w.Write("\tCntnr.OrgLeft=Lt;\r\n");
					w.Write("\tif (RcrsLvl==1 && FirstLineHorizontal){\r\n");
					w.Write("\t\tHori=1;Lefti=CntnrWt-MmbrWt-2*BorderWidth;Topi=0}\r\n");
					w.Write("\telse{\tHori=Lefti=0;Topi=CntnrHt-MmbrHt-2*BorderWidth}\r\n");
					w.Write("\twhile(Mmbr!=null){\r\n");
					w.Write("\t\tMmbrStyle.left=Lefti+BorderWidth;\r\n");
					w.Write("\t\tMmbrStyle.top=Topi+BorderWidth;\r\n");
					w.Write("\t\tif(Nav4)Mmbr.CmdLyr.moveTo(Lefti+BorderWidth,Topi+BorderWidth);\r\n");
					w.Write("\t\tif(Mmbr.ChildCntnr){\r\n");
					w.Write("\t\t\tif(RightToLeft)ChldCntnrWdth=Nav4?Mmbr.ChildCntnr.clip.width:parseInt(Mmbr.ChildCntnr.style.width);\r\n");
					w.Write("\t\t\tif(Hori){\tSubTp=Topi+MmbrHt+2*BorderWidth;\r\n");
					w.Write("\t\t\t\tSubLt=RightToLeft?Lefti+MmbrWt-ChldCntnrWdth:Lefti}\r\n");
					w.Write("\t\t\telse{\tSubLt=RightToLeft?Lefti-ChldCntnrWdth+ChildOverlap*MmbrWt+BorderWidth:Lefti+(1-ChildOverlap)*MmbrWt+BorderWidth;\r\n");
					w.Write("\t\t\t\tSubTp=RcrsLvl==1&&AcrssFrms?Topi:Topi+ChildVerticalOverlap*MmbrHt}\r\n");
					w.Write("\t\t\tPosMenu(Mmbr.ChildCntnr,SubTp,SubLt)}\r\n");
					w.Write("\t\tMmbr=Mmbr.PrvMbr;\r\n");
					w.Write("\t\tif(Mmbr){\tMmbrStyle=!Nav4?Mmbr.style:Mmbr;\r\n");
					w.Write("\t\t\tPadL=Mmbr.value.indexOf('<')==-1?LftXtra:0;\r\n");
					w.Write("\t\t\tPadT=Mmbr.value.indexOf('<')==-1?TpXtra:0;\r\n");
					w.Write("\t\t\tMmbrWt=!Nav4?parseInt(MmbrStyle.width)+PadL:MmbrStyle.clip.width;\r\n");
					w.Write("\t\t\tMmbrHt=!Nav4?parseInt(MmbrStyle.height)+PadT:MmbrStyle.clip.height;\r\n");
					w.Write("\t\t\tHori?Lefti-=BorderBtwnElmnts?(MmbrWt+BorderWidth):(MmbrWt):Topi-=BorderBtwnElmnts?(MmbrHt+BorderWidth):(MmbrHt)}}\r\n");
					w.Write("\tRcrsLvl--}\r\n");
					w.Write("function Initiate(){\r\n");
					w.Write("\tif(IniFlg){\tInit(FrstCntnr);IniFlg=0;\r\n");
					w.Write("\t\tif(ShwFlg)AfterCloseAll();ShwFlg=0}}\r\n");
					w.Write("function Init(CntnrPntr){\r\n");
					w.Write("\tvar Mmbr=CntnrPntr.FrstMbr;\r\n");
					w.Write("\tvar MCStyle=Nav4?CntnrPntr:CntnrPntr.style;\r\n");
					w.Write("\tRcrsLvl++;\r\n");
					w.Write("\tMCStyle.visibility=RcrsLvl==1?M_Show:M_Hide;\r\n");
					w.Write("\twhile(Mmbr!=null){\r\n");
					w.Write("\t\tif(Mmbr.Hilite){Mmbr.Hilite=0;if(KeepHilite)LowItem(Mmbr)}\r\n");
					w.Write("\t\tif(Mmbr.ChildCntnr) Init(Mmbr.ChildCntnr);\r\n");
					w.Write("\t\tMmbr=Mmbr.PrvMbr}\r\n");
					w.Write("\tRcrsLvl--}\r\n");
					w.Write("function ClearAllChilds(Pntr){\r\n");
					w.Write("\tvar CPCCStyle;\r\n");
					w.Write("\twhile (Pntr){\r\n");
					w.Write("\t\tif(Pntr.Hilite){\r\n");
					w.Write("\t\t\tPntr.Hilite=0;\r\n");
					w.Write("\t\t\tif(KeepHilite)LowItem(Pntr);\r\n");
					w.Write("\t\t\tif(Pntr.ChildCntnr){\r\n");
					w.Write("\t\t\t\tCPCCStyle=Nav4?Pntr.ChildCntnr:Pntr.ChildCntnr.style;\r\n");
					w.Write("\t\t\t\tCPCCStyle.visibility=M_Hide;\r\n");
					w.Write("\t\t\t\tClearAllChilds(Pntr.ChildCntnr.FrstMbr)}\r\n");
					w.Write("\t\t\tbreak}\r\n");
					w.Write("\t\tPntr=Pntr.PrvMbr}}\r\n");
					w.Write("function GoTo(){\r\n");
					w.Write("\tif(this.LinkTxt){\r\n");
					w.Write("\t\tstatus='';\r\n");
					w.Write("\t\tvar HP=Nav4?this.LowLyr:this;\r\n");
					w.Write("\t\tLowItem(HP);\r\n");
					w.Write("\t\tthis.LinkTxt.indexOf('javascript:')!=-1?eval(this.LinkTxt):DcLoc.location.href=this.LinkTxt}}\r\n");
					w.Write("function HiliteItem(P){\r\n");
					w.Write("\tif(Nav4){\r\n");
					w.Write("\t\tif(P.ro)P.document.images[P.rid].src=P.ri2;\r\n");
					w.Write("\t\telse{\tif(P.HiBck)P.bgColor=P.HiBck;\r\n");
					w.Write("\t\t\tif(P.value.indexOf('<img')==-1){\r\n");
					w.Write("\t\t\t\tP.document.write(P.Ovalue);\r\n");
					w.Write("\t\t\t\tP.document.close()}}}\r\n");
					w.Write("\telse{\tif(P.ro){\tvar Lc=P.Level==1?FrstLoc:ScLoc;\r\n");
					w.Write("\t\t\tLc.document.images[P.rid].src=P.ri2}\r\n");
					w.Write("\t\telse{\tif(P.HiBck)P.style.backgroundColor=P.HiBck;\r\n");
					w.Write("\t\t\tif(P.HiFntClr)P.style.color=P.HiFntClr}}\r\n");
					w.Write("\tP.Hilite=1}\r\n");
					w.Write("function LowItem(P){\r\n");
					w.Write("\tif(P.ro){\tif(Nav4)P.document.images[P.rid].src=P.ri1;\r\n");
					w.Write("\t\telse{\tvar Lc=P.Level==1?FrstLoc:ScLoc;\r\n");
					w.Write("\t\t\tLc.document.images[P.rid].src=P.ri1}}\r\n");
					w.Write("\telse{\tif(Nav4){\tif(P.LoBck)P.bgColor=P.LoBck;\r\n");
					w.Write("\t\t\tif(P.value.indexOf('<img')==-1){\r\n");
					w.Write("\t\t\t\tP.document.write(P.value);\r\n");
					w.Write("\t\t\t\tP.document.close()}}\r\n");
					w.Write("\t\telse{\tif(P.LoBck)P.style.backgroundColor=P.LoBck;\r\n");
					w.Write("\t\t\tif(P.LwFntClr)P.style.color=P.LwFntClr}}}\r\n");
					w.Write("function OpenMenu(){\r\n");
					w.Write("\tif(!Loadd||!Creatd) return;\r\n");
					w.Write("\tvar TpScrlld=ExpYes?ScLoc.document.body.scrollTop:ScLoc.pageYOffset;\r\n");
					w.Write("\tvar LScrlld=ExpYes?ScLoc.document.body.scrollLeft:ScLoc.pageXOffset;\r\n");
					w.Write("\tvar CCnt=Nav4?this.LowLyr.ChildCntnr:this.ChildCntnr;\r\n");
					w.Write("\tvar ThisHt=Nav4?this.clip.height:parseInt(this.style.height);\r\n");
					w.Write("\tvar ThisWt=Nav4?this.clip.width:parseInt(this.style.width);\r\n");
					w.Write("\tvar ThisLft=AcrssFrms&&this.Level==1&&!FirstLineHorizontal?0:Nav4?this.Container.left:parseInt(this.Container.style.left);\r\n");
					w.Write("\tvar ThisTp=AcrssFrms&&this.Level==1&&FirstLineHorizontal?0:Nav4?this.Container.top:parseInt(this.Container.style.top);\r\n");
					w.Write("\tvar HP=Nav4?this.LowLyr:this;\r\n");
					w.Write("\tCurrntOvr=this;\r\n");
					w.Write("\tIniFlg=0;\r\n");
					w.Write("\tClearAllChilds(this.Container.FrstMbr);\r\n");
					w.Write("\tHiliteItem(HP);\r\n");
					w.Write("\tif(CCnt!=null){\r\n");
					w.Write("\t\tif(!ShwFlg){ShwFlg=1;\tBeforeFirstOpen()}\r\n");
					w.Write("\t\tvar CCW=Nav4?this.LowLyr.ChildCntnr.clip.width:parseInt(this.ChildCntnr.style.width);\r\n");
					w.Write("\t\tvar CCH=Nav4?this.LowLyr.ChildCntnr.clip.height:parseInt(this.ChildCntnr.style.height);\r\n");
					w.Write("\t\tvar ChCntTL=Nav4?this.LowLyr.ChildCntnr:this.ChildCntnr.style;\r\n");
					w.Write("\t\tvar SubLt=AcrssFrms&&this.Level==1?CCnt.OrgLeft+ThisLft+LScrlld:CCnt.OrgLeft+ThisLft;\r\n");
					w.Write("\t\tvar SubTp=AcrssFrms&&this.Level==1?CCnt.OrgTop+ThisTp+TpScrlld:CCnt.OrgTop+ThisTp;\r\n");
					w.Write("\t\tif(MenuWrap){\r\n");
					w.Write("\t\t\tif(RightToLeft){\r\n");
					w.Write("\t\t\t\tif(SubLt<LScrlld)SubLt=this.Level==1?LScrlld:SubLt+(CCW+(1-2*ChildOverlap)*ThisWt);\r\n");
					w.Write("\t\t\t\tif(SubLt+CCW>ScWinWdth+LScrlld)SubLt=ScWinWdth+LScrlld-CCW}\r\n");
					w.Write("\t\t\telse{\tif(SubLt+CCW>ScWinWdth+LScrlld)SubLt=this.Level==1?ScWinWdth+LScrlld-CCW:SubLt-(CCW+(1-2*ChildOverlap)*ThisWt);\r\n");
					w.Write("\t\t\t\tif(SubLt<LScrlld)SubLt=LScrlld}\r\n");
					w.Write("\t\t\tif(SubTp+CCH>TpScrlld+ScWinHght)SubTp=this.Level==1?SubTp=TpScrlld+ScWinHght-CCH:SubTp-CCH+(1-2*ChildVerticalOverlap)*ThisHt;\r\n");
					w.Write("\t\t\tif(SubTp<TpScrlld)SubTp=TpScrlld}\r\n");
					w.Write("\t\tChCntTL.top=SubTp;ChCntTL.left=SubLt;ChCntTL.visibility=M_Show}\r\n");
					w.Write("\tstatus=this.LinkTxt}\r\n");
					w.Write("function OpenMenuClick(){\r\n");
					w.Write("\tif(!Loadd||!Creatd) return;\r\n");
					w.Write("\tvar HP=Nav4?this.LowLyr:this;\r\n");
					w.Write("\tCurrntOvr=this;\r\n");
					w.Write("\tIniFlg=0;\r\n");
					w.Write("\tClearAllChilds(this.Container.FrstMbr);\r\n");
					w.Write("\tHiliteItem(HP);\r\n");
					w.Write("\tstatus=this.LinkTxt}\r\n");
					w.Write("function CloseMenu(){\r\n");
					w.Write("\tif(!Loadd||!Creatd) return;\r\n");
					w.Write("\tif(!KeepHilite){\r\n");
					w.Write("\t\tvar HP=Nav4?this.LowLyr:this;\r\n");
					w.Write("\t\tLowItem(HP)}\r\n");
					w.Write("\tstatus='';\r\n");
					w.Write("\tif(this==CurrntOvr){\r\n");
					w.Write("\t\tIniFlg=1;\r\n");
					w.Write("\t\tif(CloseTmr)clearTimeout(CloseTmr);\r\n");
					w.Write("\t\tCloseTmr=setTimeout('Initiate(CurrntOvr)',DissapearDelay)}}\r\n");
					w.Write("function CntnrSetUp(Wdth,Hght,NoOff){\r\n");
					w.Write("\tvar x=RcrsLvl==1?BorderColor:BorderSubColor;\r\n");
					w.Write("\tthis.FrstMbr=null;\r\n");
					w.Write("\tthis.OrgLeft=this.OrgTop=0;\r\n");
					w.Write("\tif(x)this.bgColor=x;\r\n");
					w.Write("\tif(Nav4){\tthis.visibility='hide';\r\n");
					w.Write("\t\tthis.resizeTo(Wdth,Hght)}\r\n");
					w.Write("\telse{\tif(x)this.style.backgroundColor=x;\r\n");
					w.Write("\t\tthis.style.width=Wdth;\r\n");
					w.Write("\t\tthis.style.height=Hght;\r\n");
					w.Write("\t\tthis.style.fontFamily=FontFamily;\r\n");
					w.Write("\t\tthis.style.fontWeight=FontBold?'bold':'normal';\r\n");
					w.Write("\t\tthis.style.fontStyle=FontItalic?'italic':'normal';\r\n");
					w.Write("\t\tthis.style.fontSize=FontSize+'pt';\r\n");
					w.Write("\t\tthis.style.zIndex=RcrsLvl+Ztop}}\r\n");
					w.Write("function MbrSetUp(MmbrCntnr,PrMmbr,WhatMenu,Wdth,Hght){\r\n");
					w.Write("\tvar Location=RcrsLvl==1?FrstLoc:ScLoc;\r\n");
					w.Write("\tvar MemVal=eval(WhatMenu+'[0]');\r\n");
					w.Write("\tvar t,T,L,W,H,S;\r\n");
					w.Write("\tvar a,b,c,d;\r\n");
					w.Write("\tthis.PrvMbr=PrMmbr;\r\n");
					w.Write("\tthis.Level=RcrsLvl;\r\n");
					w.Write("\tthis.LinkTxt=eval(WhatMenu+'[1]');\r\n");
					w.Write("\tthis.Container=MmbrCntnr;\r\n");
					w.Write("\tthis.ChildCntnr=null;\r\n");
					w.Write("\tthis.Hilite=0;\r\n");
					w.Write("\tthis.style.overflow='hidden';\r\n");
					w.Write("\tthis.style.cursor=ExpYes&&(this.LinkTxt||(RcrsLvl==1&&UnfoldsOnClick))?'hand':'default';\r\n");
					w.Write("\tthis.ro=0;\r\n");
					w.Write("\tif(MemVal.indexOf('rollover')!=-1){\r\n");
					w.Write("\t\tthis.ro=1;\r\n");
					w.Write("\t\tthis.ri1=MemVal.substring(MemVal.indexOf(':')+1,MemVal.lastIndexOf(':'));\r\n");
					w.Write("\t\tthis.ri2=MemVal.substring(MemVal.lastIndexOf(':')+1,MemVal.length);\r\n");
					w.Write("\t\tthis.rid=WhatMenu+'i';MemVal=\"<img src='\"+this.ri1+\"' name='\"+this.rid+\"'>\"}\r\n");
					w.Write("\tthis.value=MemVal;\r\n");
					w.Write("\tif(RcrsLvl==1){\r\n");
					w.Write("\t\ta=LowBgColor;\r\n");
					w.Write("\t\tb=HighBgColor;\r\n");
					w.Write("\t\tc=FontLowColor;\r\n");
					w.Write("\t\td=FontHighColor}\r\n");
					w.Write("\telse{\ta=LowSubBgColor;\r\n");
					w.Write("\t\tb=HighSubBgColor;\r\n");
					w.Write("\t\tc=FontSubLowColor;\r\n");
					w.Write("\t\td=FontSubHighColor}\r\n");
					w.Write("\tthis.LoBck=a;\r\n");
					w.Write("\tthis.LwFntClr=c;\r\n");
					w.Write("\tthis.HiBck=b;\r\n");
					w.Write("\tthis.HiFntClr=d;\r\n");
					w.Write("\tthis.style.color=this.LwFntClr;\r\n");
					w.Write("\tif(this.LoBck)this.style.backgroundColor=this.LoBck;\r\n");
					w.Write("\tthis.style.textAlign=MenuTextCentered;\r\n");
					w.Write("\tif(eval(WhatMenu+'[2]'))this.style.backgroundImage=\"url(\\'\"+eval(WhatMenu+'[2]')+\"\\')\";\r\n");
					w.Write("\tif(MemVal.indexOf('<')==-1){\r\n");
					w.Write("\t\tthis.style.width=Wdth-LftXtra;\r\n");
					w.Write("\t\tthis.style.height=Hght-TpXtra;\r\n");
					w.Write("\t\tthis.style.paddingLeft=LeftPaddng;\r\n");
					w.Write("\t\tthis.style.paddingTop=TopPaddng}\r\n");
					w.Write("\telse{\tthis.style.width=Wdth;\r\n");
					w.Write("\t\tthis.style.height=Hght}\r\n");
					w.Write("\tif(MemVal.indexOf('<')==-1&&DomYes){\r\n");
					w.Write("\t\tt=Location.document.createTextNode(MemVal);\r\n");
					w.Write("\t\tthis.appendChild(t)}\r\n");
					w.Write("\telse this.innerHTML=MemVal;\r\n");
					w.Write("\tif(eval(WhatMenu+'[3]')&&ShowArrow){\r\n");
					w.Write("\t\ta=RcrsLvl==1&&FirstLineHorizontal?3:RightToLeft?6:0;\r\n");
					w.Write("\t\tS=Arrws[a];\r\n");
					w.Write("\t\tW=Arrws[a+1];\r\n");
					w.Write("\t\tH=Arrws[a+2];\r\n");
					w.Write("\t\tT=RcrsLvl==1&&FirstLineHorizontal?Hght-H-2:(Hght-H)/2;\r\n");
					w.Write("\t\tL=RightToLeft?2:Wdth-W-2;\r\n");
					w.Write("\t\tif(DomYes){\r\n");
					w.Write("\t\t\tt=Location.document.createElement('img');\r\n");
					w.Write("\t\t\tthis.appendChild(t);\r\n");
					w.Write("\t\t\tt.style.position='absolute';\r\n");
					w.Write("\t\t\tt.src=S;\r\n");
					w.Write("\t\t\tt.style.width=W;\r\n");
					w.Write("\t\t\tt.style.height=H;\r\n");
					w.Write("\t\t\tt.style.top=T;\r\n");
					w.Write("\t\t\tt.style.left=L}\r\n");
					w.Write("\t\telse{\tMemVal+=\"<div style='position:absolute; top:\"+T+\"; left:\"+L+\"; width:\"+W+\"; height:\"+H+\";visibility:inherit'><img src='\"+S+\"'></div>\";\r\n");
					w.Write("\t\t\tthis.innerHTML=MemVal}}\r\n");
					w.Write("\tif(ExpYes){this.onselectstart=CnclSlct;\r\n");
					w.Write("\t\tthis.onmouseover=RcrsLvl==1&&UnfoldsOnClick?OpenMenuClick:OpenMenu;\r\n");
					w.Write("\t\tthis.onmouseout=CloseMenu;\r\n");
					w.Write("\t\tthis.onclick=RcrsLvl==1&&UnfoldsOnClick&&eval(WhatMenu+'[3]')?OpenMenu:GoTo\t}\r\n");
					w.Write("\telse{\tRcrsLvl==1&&UnfoldsOnClick?this.addEventListener('mouseover',OpenMenuClick,false):this.addEventListener('mouseover',OpenMenu,false);\r\n");
					w.Write("\t\tthis.addEventListener('mouseout',CloseMenu,false);\r\n");
					w.Write("\t\tRcrsLvl==1&&UnfoldsOnClick&&eval(WhatMenu+'[3]')?this.addEventListener('click',OpenMenu,false):this.addEventListener('click',GoTo,false)}}\r\n");
					w.Write("function NavMbrSetUp(MmbrCntnr,PrMmbr,WhatMenu,Wdth,Hght){\r\n");
					w.Write("\tvar a,b,c,d;\r\n");
					w.Write("\tif(RcrsLvl==1){\r\n");
					w.Write("\t\ta=LowBgColor;\r\n");
					w.Write("\t\tb=HighBgColor;\r\n");
					w.Write("\t\tc=FontLowColor;\r\n");
					w.Write("\t\td=FontHighColor}\r\n");
					w.Write("\telse {\ta=LowSubBgColor;\r\n");
					w.Write("\t\tb=HighSubBgColor;\r\n");
					w.Write("\t\tc=FontSubLowColor;\r\n");
					w.Write("\t\td=FontSubHighColor\t}\r\n");
					w.Write("\tthis.value=eval(WhatMenu+'[0]');\r\n");
					w.Write("\tthis.ro=0;\r\n");
					w.Write("\tif(this.value.indexOf('rollover')!=-1){\r\n");
					w.Write("\t\tthis.ro=1;\r\n");
					w.Write("\t\tthis.ri1=this.value.substring(this.value.indexOf(':')+1,this.value.lastIndexOf(':'));\r\n");
					w.Write("\t\tthis.ri2=this.value.substring(this.value.lastIndexOf(':')+1,this.value.length);\r\n");
					w.Write("\t\tthis.rid=WhatMenu+'i';this.value=\"<img src='\"+this.ri1+\"' name='\"+this.rid+\"'>\"}\r\n");
					w.Write("\tif(LeftPaddng&&this.value.indexOf('<')==-1&&MenuTextCentered=='left')this.value='&nbsp\\;'+this.value;\r\n");
					w.Write("\tif(FontBold)this.value=this.value.bold();\r\n");
					w.Write("\tif(FontItalic)this.value=this.value.italics();\r\n");
					w.Write("\tthis.Ovalue=this.value;\r\n");
					w.Write("\tthis.value=this.value.fontcolor(c);\r\n");
					w.Write("\tthis.Ovalue=this.Ovalue.fontcolor(d);\r\n");
					w.Write("\tthis.value=CntrTxt+\"<font face='\"+FontFamily+\"' point-size='\"+FontSize+\"'>\"+this.value+TxtClose;\r\n");
					w.Write("\tthis.Ovalue=CntrTxt+\"<font face='\"+FontFamily+\"' point-size='\"+FontSize+\"'>\"+this.Ovalue+TxtClose;\r\n");
					w.Write("\tthis.LoBck=a;\r\n");
					w.Write("\tthis.HiBck=b;\r\n");
					w.Write("\tthis.ChildCntnr=null;\r\n");
					w.Write("\tthis.PrvMbr=PrMmbr;\r\n");
					w.Write("\tthis.Hilite=0;\r\n");
					w.Write("\tthis.visibility='inherit';\r\n");
					w.Write("\tif(this.LoBck)this.bgColor=this.LoBck;\r\n");
					w.Write("\tthis.resizeTo(Wdth,Hght);\r\n");
					w.Write("\tif(!AcrssFrms&&eval(WhatMenu+'[2]'))this.background.src=eval(WhatMenu+'[2]');\r\n");
					w.Write("\tthis.document.write(this.value);\r\n");
					w.Write("\tthis.document.close();\r\n");
					w.Write("\tthis.CmdLyr=new Layer(Wdth,MmbrCntnr);\r\n");
					w.Write("\tthis.CmdLyr.Level=RcrsLvl;\r\n");
					w.Write("\tthis.CmdLyr.LinkTxt=eval(WhatMenu+'[1]');\r\n");
					w.Write("\tthis.CmdLyr.visibility='inherit';\r\n");
					w.Write("\tthis.CmdLyr.onmouseover=RcrsLvl==1&&UnfoldsOnClick?OpenMenuClick:OpenMenu;\r\n");
					w.Write("\tthis.CmdLyr.onmouseout=CloseMenu;\r\n");
					w.Write("\tthis.CmdLyr.captureEvents(Event.MOUSEUP);\r\n");
					w.Write("\tthis.CmdLyr.onmouseup=RcrsLvl==1&&UnfoldsOnClick&&eval(WhatMenu+'[3]')?OpenMenu:GoTo;\r\n");
					w.Write("\tthis.CmdLyr.LowLyr=this;\r\n");
					w.Write("\tthis.CmdLyr.resizeTo(Wdth,Hght);\r\n");
					w.Write("\tthis.CmdLyr.Container=MmbrCntnr;\r\n");
					w.Write("\tif(eval(WhatMenu+'[3]')&&ShowArrow){\r\n");
					w.Write("\t\ta=RcrsLvl==1&&FirstLineHorizontal?3:RightToLeft?6:0;\r\n");
					w.Write("\t\tthis.CmdLyr.ImgLyr=new Layer(Arrws[a+1],this.CmdLyr);\r\n");
					w.Write("\t\tthis.CmdLyr.ImgLyr.visibility='inherit';\r\n");
					w.Write("\t\tthis.CmdLyr.ImgLyr.top=RcrsLvl==1&&FirstLineHorizontal?Hght-Arrws[a+2]-2:(Hght-Arrws[a+2])/2;\r\n");
					w.Write("\t\tthis.CmdLyr.ImgLyr.left=RightToLeft?2:Wdth-Arrws[a+1]-2;\r\n");
					w.Write("\t\tthis.CmdLyr.ImgLyr.width=Arrws[a+1];\r\n");
					w.Write("\t\tthis.CmdLyr.ImgLyr.height=Arrws[a+2];\r\n");
					w.Write("\t\tImgStr=\"<img src='\"+Arrws[a]+\"' width='\"+Arrws[a+1]+\"' height='\"+Arrws[a+2]+\"'>\";\r\n");
					w.Write("\t\tthis.CmdLyr.ImgLyr.document.write(ImgStr);\r\n");
					w.Write("\t\tthis.CmdLyr.ImgLyr.document.close()}}\r\n");
					w.Write("function CreateMenuStructure(MName,NumberOf){\r\n");
					w.Write("\tRcrsLvl++;\r\n");
					w.Write("\tvar i,NoOffSubs,Mbr,Wdth=0,Hght=0;\r\n");
					w.Write("\tvar PrvMmbr=null;\r\n");
					w.Write("\tvar WMnu=MName+'1';\r\n");
					w.Write("\tvar MenuWidth=eval(WMnu+'[5]');\r\n");
					w.Write("\tvar MenuHeight=eval(WMnu+'[4]');\r\n");
					w.Write("\tvar Location=RcrsLvl==1?FrstLoc:ScLoc;\r\n");
					w.Write("\tif (RcrsLvl==1&&FirstLineHorizontal){\r\n");
					w.Write("\t\tfor(i=1;i<NumberOf+1;i++){\r\n");
					w.Write("\t\t\tWMnu=MName+eval(i);\r\n");
					w.Write("\t\t\tWdth=eval(WMnu+'[5]')?Wdth+eval(WMnu+'[5]'):Wdth+MenuWidth}\r\n");
					w.Write("\t\tWdth=BorderBtwnElmnts?Wdth+(NumberOf+1)*BorderWidth:Wdth+2*BorderWidth;Hght=MenuHeight+2*BorderWidth}\r\n");
					w.Write("\telse{\tfor(i=1;i<NumberOf+1;i++){\r\n");
					w.Write("\t\t\tWMnu=MName+eval(i);\r\n");
					w.Write("\t\t\tHght=eval(WMnu+'[4]')?Hght+eval(WMnu+'[4]'):Hght+MenuHeight}\r\n");
					w.Write("\t\tHght=BorderBtwnElmnts?Hght+(NumberOf+1)*BorderWidth:Hght+2*BorderWidth;Wdth=MenuWidth+2*BorderWidth}\r\n");
					w.Write("\tif(DomYes){\r\n");
					w.Write("\t\tvar MmbrCntnr=Location.document.createElement(\"div\");\r\n");
					w.Write("\t\tMmbrCntnr.style.position='absolute';\r\n");
					w.Write("\t\tMmbrCntnr.style.visibility='hidden';\r\n");
					w.Write("\t\tLocation.document.body.appendChild(MmbrCntnr)}\r\n");
					w.Write("\telse{\tif(Nav4) var MmbrCntnr=new Layer(Wdth,Location)\r\n");
					w.Write("\t\telse{\tWMnu+='c';\r\n");
					w.Write("\t\t\tLocation.document.body.insertAdjacentHTML(\"AfterBegin\",\"<div id='\"+WMnu+\"' style='visibility:hidden; position:absolute;'><\\/div>\");\r\n");
					w.Write("\t\t\tvar MmbrCntnr=Location.document.all[WMnu]}}\r\n");
					w.Write("\tMmbrCntnr.SetUp=CntnrSetUp;\r\n");
					w.Write("\tMmbrCntnr.SetUp(Wdth,Hght,NumberOf);\r\n");
					w.Write("\tif(Exp4){\tMmbrCntnr.InnerString='';\r\n");
					w.Write("\t\tfor(i=1;i<NumberOf+1;i++){\r\n");
					w.Write("\t\t\tWMnu=MName+eval(i);\r\n");
					w.Write("\t\t\tMmbrCntnr.InnerString+=\"<div id='\"+WMnu+\"' style='position:absolute;'><\\/div>\"}\r\n");
					w.Write("\t\tMmbrCntnr.innerHTML=MmbrCntnr.InnerString}\r\n");
					w.Write("\tfor(i=1;i<NumberOf+1;i++){\r\n");
					w.Write("\t\tWMnu=MName+eval(i);\r\n");
					w.Write("\t\tNoOffSubs=eval(WMnu+'[3]');\r\n");
					w.Write("\t\tWdth=RcrsLvl==1&&FirstLineHorizontal?eval(WMnu+'[5]')?eval(WMnu+'[5]'):MenuWidth:MenuWidth;\r\n");
					w.Write("\t\tHght=RcrsLvl==1&&FirstLineHorizontal?MenuHeight:eval(WMnu+'[4]')?eval(WMnu+'[4]'):MenuHeight;\r\n");
					w.Write("\t\tif(DomYes){\r\n");
					w.Write("\t\t\tMbr=Location.document.createElement(\"div\");\r\n");
					w.Write("\t\t\tMbr.style.position='absolute';\r\n");
					w.Write("\t\t\tMbr.style.visibility='inherit';\r\n");
					w.Write("\t\t\tMmbrCntnr.appendChild(Mbr)}\r\n");
					w.Write("\t\telse Mbr=Nav4?new Layer(Wdth,MmbrCntnr):Location.document.all[WMnu];\r\n");
					w.Write("\t\tMbr.SetUp=Nav4?NavMbrSetUp:MbrSetUp;\r\n");
					w.Write("\t\tMbr.SetUp(MmbrCntnr,PrvMmbr,WMnu,Wdth,Hght);\r\n");
					w.Write("\t\tif(NoOffSubs) Mbr.ChildCntnr=CreateMenuStructure(WMnu+'_',NoOffSubs);\r\n");
					w.Write("\t\tPrvMmbr=Mbr}\r\n");
					w.Write("\tMmbrCntnr.FrstMbr=Mbr;\r\n");
					w.Write("\tRcrsLvl--;\r\n");
					w.Write("\treturn(MmbrCntnr)}\r\n");
					w.Write("function CreateMenuStructureAgain(MName,NumberOf){\r\n");
					w.Write("\tvar i,WMnu,NoOffSubs,PrvMmbr,Mbr=FrstCntnr.FrstMbr;\r\n");
					w.Write("\tRcrsLvl++;\r\n");
					w.Write("\tfor(i=NumberOf;i>0;i--){\r\n");
					w.Write("\t\tWMnu=MName+eval(i);\r\n");
					w.Write("\t\tNoOffSubs=eval(WMnu+'[3]');\r\n");
					w.Write("\t\tPrvMmbr=Mbr;\r\n");
					w.Write("\t\tif(NoOffSubs)Mbr.ChildCntnr=CreateMenuStructure(WMnu+'_',NoOffSubs);\r\n");
					w.Write("\t\tMbr=Mbr.PrvMbr}\r\n");
					w.Write("\tRcrsLvl--}\r\n");
					w.Write("function BeforeStart(){return}\r\n");
					w.Write("function AfterBuild(){return}\r\n");
					w.Write("function BeforeFirstOpen(){return}\r\n");
					w.Write("function AfterCloseAll(){return}\r\n");
					w.Write("var newwindow;\r\n");
					w.Write("function PopSelectWindow(WinName)\r\n");
					w.Write("{\r\n");
					w.Write("\tnewwindow=window.open(WinName,'','height = 400,width = 900,left = 50,top = 200,resizable=no,scrollbars=yes,toolbar=no,status=no');\r\n");
					w.Write("\tnewwindow.opener = self;\r\n");
					w.Write("\tif (window.focus){newwindow.focus()}\r\n");
					w.Write("\t");
					w.Write("}\r\n");
					w.Write("function HideTables()\r\n");
					w.Write("{\r\n");
					w.Write("    document.all.HTable.style.display= \"none\";\r\n");
					w.Write("\tdocument.all.LTable.style.display = \"none\";\r\n");
					w.Write("\tdocument.all.ATable.style.display = \"none\";\r\n");
					w.Write("}\r\n");
					w.Write("function SetSelectValue(cmb,value)\r\n");
					w.Write("{\r\n");
					w.Write("   document.all[cmb].value = value;\r\n");
					w.Write("}\r\n");
					w.Write("function SetStatus(input)\r\n");
					w.Write("{\r\n");
					w.Write("    status = input;\r\n");
					w.Write("    return true;\r\n");
					w.Write("}\r\n");
					w.Write("var Row_id = new String();\r\n");
					w.Write("function Do(flag)\r\n");
					w.Write("{\r\n");
					w.Write("if (flag == 'Edit')\r\n");
					w.Write("window.location.href =\"");
					w.EvaluateWrite(SysDic.Forms[f].Name);
					w.Write(".aspx?ID=\"+Row_id+\"&Flag=EditDelete\";\r\n");
					w.Write("if (flag == 'Delete')\r\n");
					w.Write("window.location.href =\"");
					w.EvaluateWrite(SysDic.Forms[f].Name);
					w.Write(".aspx?ID=\"+Row_id+\"&Flag=EditDelete\";\r\n");
					w.Write("if (flag == 'View')\r\n");
					w.Write("window.location.href =\"");
					w.EvaluateWrite(SysDic.Forms[f].Name);
					w.Write(".aspx?ID=\"+Row_id+\"&Flag=View\";\r\n");
					for (int g = 0; g < SysDic.Forms[f].Views.Count; g++)
					{
						if (SysDic.Forms[f].Views[g].Type == "SearchCriteria")
						{
							for (int ff = 0; ff < SysDic.Forms.Count; ff++)
							{
								if ((SysDic.Forms[ff].ID != SysDic.Forms[f].ID) && (SysDic.Forms[ff].Views.Count > 0) && (SysDic.Forms[ff].Views[0].Type == "Data"))
								{
									for (int fg = 0; fg < SysDic.Forms[ff].Views.Count; fg++)
									{
										for (int fh = 0; fh < SysDic.Forms[ff].Views[fg].Fields.Count; fh++)
										{
											var other = SysDic.Forms[ff].Views[fg].Fields[fh];
											if (other.FieldClass == "Ordinary" && other.IsRelational && other.RelationType == "LookUp" && other.RelatedBizEntity.ID == SysDic.Forms[f].Views[g].ViewBizEntity.ID)
											{
												if (other.RelatedBizEntity.Views.Count > 0 && other.RelatedBizEntity.Views[0].Type == "Data")
												{
													w.Write("\r\nif (flag == '");
													w.EvaluateWrite(other.FieldBizEntity.Name);
													w.Write("')\r\n");
													w.Write("window.location.href =\"");
													w.EvaluateWrite(SysDic.Forms[ff].Name);
													w.Write(".aspx?Value=\"+Row_id+\"&Tag=cmb");
													w.EvaluateWrite(other.Name);
													w.Write("\";\r\n");
												}
											}
										}
									}
								}
							}
						}
					}
					w.Write("}\r\n");
					w.Write("var months = new Array(\"January\", \"February\", \"March\", \"April\", \"May\", \"June\", \"July\", \"August\", \"September\", \"October\", \"November\", \"December\");\r\n");
					w.Write("var daysInMonth = new Array(31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31);\r\n");
					w.Write("var days = new Array(\"S\", \"M\", \"T\", \"W\", \"T\", \"F\", \"S\");\r\n");
					w.Write("today = new getToday();\r\n");
					w.Write("var now = new Date();\r\n");
					w.Write("var minute = now.getMinutes();\r\n");
					w.Write("\tif (now.getHours()>12)\r\n");
					w.Write("\t{\r\n");
					w.Write("    var hour = now.getHours()-12;\r\n");
					w.Write("    var  part= 1;\r\n");
					w.Write("    }\r\n");
					w.Write("    else if (now.getHours()<12)\r\n");
					w.Write("    {\r\n");
					w.Write("    var hour =now.getHours();\r\n");
					w.Write("    var part= 0;\r\n");
					w.Write("    }\r\n");
					w.Write("    else\r\n");
					w.Write("    {\r\n");
					w.Write("     var hour =now.getHours();\r\n");
					w.Write("    var part= 1;\r\n");
					w.Write("    }\r\n");
					w.Write("var element_id;\r\n");
					w.Write("var Row_id = new String();\r\n");
					w.Write("/*-----------------Timer Functions------------------------------*/\r\n");
					w.Write("function SetTimerOnElement(el_name)\r\n");
					w.Write("{\r\n");
					w.Write("\tif (el_name==\"\")\r\n");
					w.Write("\tel_name = element_id;\r\n");
					w.Write("\tvar shift = new Array(2);\r\n");
					w.Write("\tGetBodyOffsetX(el_name, shift);\r\n");
					w.Write("\tdocument.all.Timer.style.pixelLeft  = ");
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("window.event.x-60;");
					}
					else
					{
						w.Write("shift[0]+80;");
					}
					w.Write(" // - document.all.calendar.offsetLeft;\r\n");
					w.Write("\tdocument.all.Timer.style.pixelTop = shift[1] +15 ;\r\n");
					w.Write("}\r\n");
					w.Write("function ShowTimer(elem_name)\r\n");
					w.Write("{\r\n");
					w.Write("\t\tif (elem_name==\"\")\r\n");
					w.Write("\t\telem_name = element_id;\r\n");
					w.Write("\t\telement_id\t= elem_name; // element_id is global variable\r\n");
					w.Write("\t\tSetTimerOnElement(element_id);\r\n");
					w.Write("\t\tdocument.all.Timer.style.display=\"inline\";\r\n");
					w.Write("\t\t//var a = setTimeout('HideTimer()',5000);\r\n");
					w.Write("\t\t");
					w.Write("}\r\n");
					w.Write("function HideTimer()\r\n");
					w.Write("{\r\n");
					w.Write("\tdocument.all.Timer.style.display=\"none\";\r\n");
					w.Write("\tdocument.all[element_id].value = document.all.hour[document.all.hour.selectedIndex].text +\":\"+document.all.minute[document.all.minute.selectedIndex].text+\" \"+document.all.part[document.all.part.selectedIndex].text;\r\n");
					w.Write("}\r\n");
					w.Write("function toggleTimer(elem_name)\r\n");
					w.Write("{\r\n");
					w.Write("\tif(document.all.Timer.style.display==\"none\")\r\n");
					w.Write("\t\tShowTimer(elem_name);\r\n");
					w.Write("\telse\r\n");
					w.Write("\t\tHideTimer();\r\n");
					w.Write("}\r\n");
					w.Write("function ClearTimer()\r\n");
					w.Write("\t {\r\n");
					w.Write("\tdocument.all[element_id].value = \"\";\r\n");
					w.Write("\t\t   ");
					w.Write("\tdocument.all.Timer.style.display=\"none\";\r\n");
					w.Write("\t\t\t\t");
					w.Write("\t }\r\n");
					w.Write("function getNow()\r\n");
					w.Write("\t {\r\n");
					w.Write("\t var now = new Date();\r\n");
					w.Write("               \tdocument.all.Timer.style.display=\"none\";\r\n");
					w.Write("               if(now.getHours() > 12)\r\n");
					w.Write("\t\t\t\t{\r\n");
					w.Write("\t\t\t\tdocument.all.hour.selectedIndex =now.getHours()-13;\r\n");
					w.Write("\t\t\t\tdocument.all.part.selectedIndex = 1;\r\n");
					w.Write("\t\t\t\tdocument.all[element_id].value= now.toLocaleTimeString().substring(0,5)+ \" PM\";\r\n");
					w.Write("\t\t\t\t}\r\n");
					w.Write("\t\t\t\telse if(now.getHours() < 12)\r\n");
					w.Write("\t\t\t\t{\r\n");
					w.Write("\t\t\t\tdocument.all.hour.selectedIndex =(now.getHours()+11)%12;\r\n");
					w.Write("\t\t\t\tdocument.all.part.selectedIndex = 0;\r\n");
					w.Write("\t\t\t\tdocument.all[element_id].value= now.toLocaleTimeString().substring(0,5)+ \" AM\";\r\n");
					w.Write("\t\t\t\t}\r\n");
					w.Write("\t\t\t\telse\r\n");
					w.Write("\t\t\t\t{\r\n");
					w.Write("\t\t\t\tdocument.all.hour.selectedIndex =now.getHours()-1;\r\n");
					w.Write("\t\t\t\tdocument.all.part.selectedIndex = 1;\r\n");
					w.Write("\t\t\t\tdocument.all[element_id].value= now.toLocaleTimeString().substring(0,5)+ \" PM\";\r\n");
					w.Write("\t\t\t\t}\r\n");
					w.Write("\t            document.all.minute.selectedIndex = now.getMinutes();\r\n");
					w.Write("\t }\r\n");
					w.Write("/*---------------------------------------Calender Functions-----------------------------------------------*/\r\n");
					w.Write("function getDays(month, year)\r\n");
					w.Write("{\r\n");
					w.Write("\t// Test for leap year when February is selected.\r\n");
					w.Write("\tif (1 == month)\r\n");
					w.Write("\t\treturn ((0 == year % 4) && (0 != (year % 100))) ||\r\n");
					w.Write("\t\t\t(0 == year % 400) ? 29 : 28;\r\n");
					w.Write("\telse\r\n");
					w.Write("\t\treturn daysInMonth[month];\r\n");
					w.Write("}\r\n");
					w.Write("function getToday()\r\n");
					w.Write("{\r\n");
					w.Write("\t// Generate today's date.\r\n");
					w.Write("\tthis.now = new Date();\r\n");
					w.Write("\tthis.year = this.now.getFullYear() ; // Returned year XXXX\r\n");
					w.Write("\tthis.month = this.now.getMonth();\r\n");
					w.Write("\tthis.day = this.now.getDate();\r\n");
					w.Write("}\r\n");
					w.Write("function newCalendar()\r\n");
					w.Write("{\r\n");
					w.Write("\tvar parseYear = parseInt(document.all.year  [document.all.year.selectedIndex].text);\r\n");
					w.Write(" ");
					w.Write("\tvar newCal = new Date(parseYear , document.all.month.selectedIndex, 1);\r\n");
					w.Write("\tvar day = -1;\r\n");
					w.Write("\tvar startDay = newCal.getDay();\r\n");
					w.Write("\tvar daily = 0;\r\n");
					w.Write("\ttoday = new getToday(); // 1st call\r\n");
					w.Write("\tif ((today.year == newCal.getFullYear() ) &&   (today.month == newCal.getMonth()))\r\n");
					w.Write("\t   day = today.day;\r\n");
					w.Write("\t// Cache the calendar table's tBody section, dayList.\r\n");
					w.Write("\tvar tableCal = document.all.calendar.tBodies.dayList;\r\n");
					w.Write("\tvar intDaysInMonth =\r\n");
					w.Write("\t   getDays(newCal.getMonth(), newCal.getFullYear() );\r\n");
					w.Write("\tfor (var intWeek = 0; intWeek < tableCal.rows.length;  intWeek++)\r\n");
					w.Write("\t\t   for (var intDay = 0;\r\n");
					w.Write("\t\t\t intDay < tableCal.rows[intWeek].cells.length;\r\n");
					w.Write("\t\t\t intDay++)\r\n");
					w.Write("\t {\r\n");
					w.Write("\t\t  var cell = tableCal.rows[intWeek].cells[intDay];\r\n");
					w.Write("\t\t  // Start counting days.\r\n");
					w.Write("\t\t  if ((intDay == startDay) && (0 == daily))\r\n");
					w.Write("\t\t\t daily = 1;\r\n");
					w.Write("\t\t  // Highlight the current day.\r\n");
					w.Write("\t\t  cell.style.color = (day == daily) ? \"red\" : \"\";\r\n");
					w.Write("\t\t  if(day == daily)\r\n");
					w.Write("\t\t  {\r\n");
					w.Write("\t\t\t\tdocument.all.todayday.innerText= \"Today: \" +  day + \"/\" +\r\n");
					w.Write("\t\t\t\t\t(newCal.getMonth()+1) + \"/\" + newCal.getFullYear() ;\r\n");
					w.Write("\t\t  }\r\n");
					w.Write("\t\t  // Output the day number into the cell.\r\n");
					w.Write("\t\t  if ((daily > 0) && (daily <= intDaysInMonth))\r\n");
					w.Write("\t\t\t cell.innerText = daily++;\r\n");
					w.Write("\t\t  else\r\n");
					w.Write("\t\t\t cell.innerText = \"\";\r\n");
					w.Write("\t   }\r\n");
					w.Write("}\r\n");
					w.Write("function getTodayDay()\r\n");
					w.Write("\t {\r\n");
					w.Write("\t\t\t    document.all[element_id].value = today.day + \"/\" + (today.month+1) +\r\n");
					w.Write("\t\t\t\t\t\"/\" + today.year;\r\n");
					w.Write("\t\t        //document.all.calendar.style.visibility=\"hidden\";\r\n");
					w.Write("\t\t\t\tdocument.all.calendar.style.display=\"none\";\r\n");
					w.Write("\t\t\t\tdocument.all.year.selectedIndex =today.year - 1900;\r\n");
					w.Write("\t            document.all.month.selectedIndex = today.month;\r\n");
					w.Write("\t }\r\n");
					w.Write(" ");
					w.Write("        function getDate()\r\n");
					w.Write("\t\t {\r\n");
					w.Write("            // This code executes when the user clicks on a day\r\n");
					w.Write("            // in the calendar.\r\n");
					w.Write("            if (\"TD\" == event.srcElement.tagName)\r\n");
					w.Write("               // Test whether day is valid.\r\n");
					w.Write("               if (\"\" != event.srcElement.innerText)\r\n");
					w.Write("\t\t\t   {\r\n");
					w.Write("\t\t\t\t var mn = document.all.month.selectedIndex+1;\r\n");
					w.Write("    \t\t\t var Year = document.all.year [document.all.year.selectedIndex].text;\r\n");
					w.Write("\t\t\t\t document.all[element_id].value=event.srcElement.innerText+\"/\"+mn +\"/\"  +Year;\r\n");
					w.Write("\t\t\t\t document.all.calendar.style.display=\"none\";\r\n");
					w.Write("\t\t\t\t ");
					w.Write("\t\t\t }\r\n");
					w.Write("\t\t }\r\n");
					w.Write("\t\t");
					w.Write("function GetBodyOffsetX(el_name, shift)\r\n");
					w.Write("{\r\n");
					w.Write("\tvar x;\r\n");
					w.Write("\tvar y;\r\n");
					w.Write("\tx = 0;\r\n");
					w.Write("\ty = 0;\r\n");
					w.Write("\tRow_id= el_name;\r\n");
					w.Write("\tRow_id = Row_id.substring(3,Row_id.length);\r\n");
					w.Write("\tvar elem = document.all[el_name];\r\n");
					w.Write("\tdo\r\n");
					w.Write("\t{\r\n");
					w.Write("\t\tx += elem.offsetLeft;\r\n");
					w.Write("\t\ty += elem.offsetTop;\r\n");
					w.Write("\t\tif (elem.tagName == \"BODY\")\r\n");
					w.Write("\t\t\tbreak;\r\n");
					w.Write("\t\telem = elem.offsetParent;\r\n");
					w.Write("\t} while  (1 > 0);\r\n");
					w.Write("\tshift[0] = x;\r\n");
					w.Write("\tshift[1] = y;\r\n");
					w.Write("\treturn  x;\r\n");
					w.Write("}\r\n");
					w.Write("function SetCalendarOnElement(el_name)\r\n");
					w.Write("{\r\n");
					w.Write("\tif (el_name==\"\")\r\n");
					w.Write("\tel_name = element_id;\r\n");
					w.Write("\tvar shift = new Array(2);\r\n");
					w.Write("\tGetBodyOffsetX(el_name, shift);\r\n");
					w.Write("\tdocument.all.calendar.style.pixelLeft  = ");
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("window.event.x-78;");
					}
					else
					{
						w.Write("shift[0]+80;");
					}
					w.Write(" // - document.all.calendar.offsetLeft;\r\n");
					w.Write("\tdocument.all.calendar.style.pixelTop = shift[1] + 20 ;\r\n");
					w.Write("}\r\n");
					w.Write("function ShowCalendar(elem_name)\r\n");
					w.Write("{\r\n");
					w.Write("\t\tif (elem_name==\"\")\r\n");
					w.Write("\t\telem_name = element_id;\r\n");
					w.Write("\t\telement_id\t= elem_name; // element_id is global variable\r\n");
					w.Write("\t\tnewCalendar();\r\n");
					w.Write("\t\tSetCalendarOnElement(element_id);\r\n");
					w.Write("\t\tdocument.all.calendar.style.display=\"inline\";\r\n");
					w.Write("\t   // var a = setTimeout('HideCalendar()',5000);\r\n");
					w.Write("\t\t");
					w.Write("}\r\n");
					w.Write("function HideCalendar()\r\n");
					w.Write("{\r\n");
					w.Write("\tdocument.all.calendar.style.display=\"none\";\r\n");
					w.Write("}\r\n");
					w.Write("function toggleCalendar(elem_name)\r\n");
					w.Write("{\r\n");
					w.Write("\tif(document.all.calendar.style.display==\"none\")\r\n");
					w.Write("\t\tShowCalendar(elem_name);\r\n");
					w.Write("\telse\r\n");
					w.Write("\t\tHideCalendar();\r\n");
					w.Write("}\r\n");
					w.Write("function   SetManualMenuOnElement(el_name)\r\n");
					w.Write("{\r\n");
					w.Write("if (el_name==\"\")\r\n");
					w.Write("\tel_name = element_id;\r\n");
					w.Write("\tvar shift = new Array(2);\r\n");
					w.Write("\tGetBodyOffsetX(el_name, shift);\r\n");
					w.Write("\tdocument.all.ManualMenu0.style.pixelLeft  = ");
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("window.event.x;");
					}
					else
					{
						w.Write("shift[0]+48;");
					}
					w.Write("//document.all.calendar.offsetLeft;\r\n");
					w.Write("\tdocument.all.ManualMenu0.style.pixelTop = shift[1]  ;\r\n");
					w.Write("}\r\n");
					w.Write("function ShowManualMenu(elem_name)\r\n");
					w.Write("{\r\n");
					w.Write("\tif (elem_name==\"\")\r\n");
					w.Write("\t\telem_name = element_id;\r\n");
					w.Write("\t\telement_id\t= elem_name; // element_id is global variable\r\n");
					w.Write("\t\tSetManualMenuOnElement(element_id);\r\n");
					w.Write("\t\t");
					w.Write("\t\tdocument.all.ManualMenu0.style.display=\"inline\";\r\n");
					w.Write("\tvar a = setTimeout('HideManualMenu()',3000);\r\n");
					w.Write("}\r\n");
					w.Write("function HideManualMenu()\r\n");
					w.Write("{\r\n");
					w.Write("\tdocument.all.ManualMenu0.style.display=\"none\";\r\n");
					w.Write("\t");
					w.Write("}\r\n");
					w.Write("function toggleManualMenu(elem_name)\r\n");
					w.Write("{\r\n");
					w.Write("\tif(document.all.ManualMenu0.style.display==\"none\" )\r\n");
					w.Write("\t\tShowManualMenu(elem_name);\r\n");
					w.Write("\telse if(document.all.ManualMenu0.style.display==\"inline\" )\r\n");
					w.Write("\t\tHideManualMenu();\r\n");
					w.Write("}\r\n");
					w.Write("function ClearCalendar()\r\n");
					w.Write("\t {\r\n");
					w.Write("\tdocument.all[element_id].value = \"\";\r\n");
					w.Write("\t\t   ");
					w.Write("\tdocument.all.calendar.style.display=\"none\";\r\n");
					w.Write("\t\t\t\t");
					w.Write("\t }\r\n");
					w.Write("-->\r\n");
					w.Write("\t");
					w.Write("</script>\r\n");
					w.Write("<form id=\"form1\" runat=\"server\">\r\n");
					w.Write("<table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
					w.Write("  <tr align=\"left\" valign=\"top\">\r\n");
					w.Write("    <td width=\"113\" background=\"images/index_05.gif\"><table id = \"LTable\" style =\"DISPLAY: inline;  width:113px; visibility: visible; \" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
					w.Write("      <tr>\r\n");
					w.Write("        <td height=\"51\" align=\"left\" valign=\"top\">&nbsp;</td>\r\n");
					w.Write("      </tr>\r\n");
					w.Write("      <tr>\r\n");
					w.Write("        <td align=\"left\" valign=\"top\"><img src=\"images/index_06.gif\" width=\"113\" height=\"107\" alt=\"\"></td>\r\n");
					w.Write("      </tr>\r\n");
					w.Write("      <tr>\r\n");
					w.Write("        <td align=\"left\" valign=\"top\"><table width=\"110\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
					for (int g = 0; g < SysDic.Menus.Count; g++)
					{
						for (int ff = 0; ff < SysDic.Menus[g].Menus.Count; ff++)
						{
							if ((SysDic.Forms[f].Name + "Search" == SysDic.Menus[g].Menus[ff].FormName) && SysDic.Menus[g].Menus[ff].Menus.Count == 0)
							{
								SubMenu(SysDic.Menus[g], w, ff);
							}
							else
							{
								for (int fff = 0; fff < SysDic.Menus[g].Menus[ff].Menus.Count; fff++)
								{
									if ((SysDic.Forms[f].Name + "Search" == SysDic.Menus[g].Menus[ff].Menus[fff].FormName) && SysDic.Menus[g].Menus[ff].Menus[fff].Menus.Count == 0)
									{
										SubMenu(SysDic.Menus[g].Menus[ff], w, fff);
									}
								}
							}
						}
					}
					w.Write("\r\n        </table></td>\r\n");
					w.Write("      </tr>\r\n");
					w.Write("    </table></td>\r\n");
					w.Write("    <td><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
					w.Write("      <tr>\r\n");
					w.Write("        <td align=\"left\" valign=\"top\"><table id = \"HTable\" style =\"DISPLAY: inline;  visibility: visible; width:100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
					w.Write("            <tr>\r\n");
					int count1 = 0;
					foreach (SystemDictionary.Menu mn1 in SysDic.Menus)
					{
						for (int ee = 0; ee < mn1.Menus.Count; ee++)
						{
							if (mn1.Menus[ee].DisplayName.IndexOf("*") != -1)
							{
								count1++;
							}
						}
					}
					if (count1 != 0)
					{
						w.Write("\r\n              <td align=\"left\" background=\"images/index_02.gif\"><table width=\"500\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
						w.Write("               <tr><td align=\"left\">\r\n");
						w.Write("                ");
						foreach (SystemDictionary.Menu mn in SysDic.Menus)
						{
							w.Write("\r\n                ");
							ShortcutMenu(mn, w, ref tcount2);
							w.Write("\r\n                ");
						}
						w.Write("\r\n                </td></tr>\r\n");
					}
					else
					{
						w.Write("\r\n             <td align=\"left\" background=\"images/index_02.gif\"><table width=\"500\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
						w.Write("              <tr>\r\n");
						w.Write("             <td width=46 height=52></td>\r\n");
						w.Write("             </tr>\r\n");
					}
					w.Write("\r\n              </table></td>\r\n");
					w.Write("            </tr>\r\n");
					w.Write("            <tr>\r\n");
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("\r\n              <td background=\"images/index_09.gif\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
						w.Write("                <tr align=\"left\" valign=\"top\">\r\n");
						w.Write("                  <td width=\"13\" align=\"left\"><img src=\"images/index_13.gif\" width=\"13\" height=\"21\" alt=\"\"></td>\r\n");
						w.Write("                  <td width=\"207\" align=\"right\" valign=\"middle\" class=\"upBar\"></td>\r\n");
						w.Write("                  <td width=\"19\" align=\"left\"><img src=\"images/index_10.gif\" width=\"19\" height=\"21\" alt=\"\"></td>\r\n");
						w.Write("                  <td align=\"left\">&nbsp;</td>\r\n");
						w.Write("                  <td width=\"11\" align=\"left\"><img src=\"images/index_07.gif\" width=\"11\" height=\"21\" alt=\"\"></td>\r\n");
						w.Write("                </tr>\r\n");
						w.Write("              </table></td>\r\n");
					}
					else
					{
						w.Write("\r\n             <td background=\"images/index_09.gif\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
						w.Write("                <tr align=\"left\" valign=\"top\">\r\n");
						w.Write("                  <td width=\"13\" align=\"left\"><img src=\"images/index_13-en.gif\" width=\"13\" height=\"21\" alt=\"\"></td>\r\n");
						w.Write("                  <td width=\"207\" align=\"left\" valign=\"middle\" class=\"upBar\"></td>\r\n");
						w.Write("                  <td width=\"19\" align=\"left\"><img src=\"images/index_10-en.gif\" width=\"19\" height=\"21\" alt=\"\"></td>\r\n");
						w.Write("                  <td align=\"left\">&nbsp;</td>\r\n");
						w.Write("                  <td width=\"11\" align=\"left\"><img src=\"images/index_07-en.gif\" width=\"11\" height=\"21\" alt=\"\"></td>\r\n");
						w.Write("                </tr>\r\n");
						w.Write("              </table></td>\r\n");
					}
					w.Write("\r\n            </tr>\r\n");
					w.Write("        </table></td>\r\n");
					w.Write("      </tr>\r\n");
					w.Write("      <tr>\r\n");
					w.Write("        <td align=");
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("\"left\"");
					}
					else
					{
						w.Write("\"Right\"");
					}
					w.Write(" valign=\"top\" class=\"ActionBar\"><table id = \"ATable\" style =\"DISPLAY: inline;  visibility: visible; width:100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
					w.Write("            <tr>\r\n");
					w.Write("              <td class=\"white-Bold\">&nbsp;</td>\r\n");
					w.Write("              <td width=\"11\"><img src=");
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("\"images/index_14.gif\"");
					}
					else
					{
						w.Write("\"images/index_14-en.gif\"");
					}
					w.Write(" width=\"11\" height=\"33\" alt=\"\"></td>\r\n");
					w.Write("            </tr>\r\n");
					w.Write("        </table></td>\r\n");
					w.Write("      </tr>\r\n");
					w.Write("      <tr>\r\n");
					w.Write("        <td align=\"left\" valign=\"top\" bgcolor=\"#FFFFFF\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" style=\"HEIGHT: 700px\">\r\n");
					w.Write("          <tr>\r\n");
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("\r\n            <td width=\"9\" rowspan=\"2\" background=\"images/index_20.gif\"><img src=\"images/index_20.gif\" width=\"8\" height=\"3\" alt=\"\"></td>\r\n");
						w.Write("            <td><p><img src=\"images/spacer.gif\" width=\"25\" height=\"3\"></p></td>\r\n");
						w.Write("            <td width=\"8\" rowspan=\"2\" background=\"images/index_17.gif\"><img src=\"images/index_17.gif\" width=\"9\" height=\"3\" alt=\"\"></td>\r\n");
						w.Write("   </tr>\r\n");
						w.Write("          <tr>\r\n");
						w.Write("            <td valign = \"top\"><table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
						w.Write("              <tr>\r\n");
						w.Write("                <td height=\"20\" class=\"record-TD\" align=\"center\">");
						w.EvaluateWrite(SysDic.Forms[f].DisplayName);
						w.Write("</td>\r\n");
						w.Write("              </tr>\r\n");
						w.Write("              <tr>\r\n");
						w.Write("                <td>&nbsp;</td>\r\n");
						w.Write("              </tr>\r\n");
						w.Write("              <tr>\r\n");
						w.Write("                <td valign = \"top\"><table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
						w.Write("                  <tr>\r\n");
						w.Write("                    <td width=\"9\"><img src=\"images/index_26.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n");
						w.Write("                    <td background=\"images/index_25.gif\"><b>البحث التفصيلي</b></td>\r\n");
						w.Write("                    <td width=\"9\"><img src=\"images/index_22.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n");
						w.Write("                  </tr>\r\n");
						w.Write("                  <tr>\r\n");
						w.Write("                    <td background=\"images/index_33.gif\"><img src=\"images/index_33.gif\" width=\"9\" height=\"6\" alt=\"\"></td>\r\n");
						w.Write("                    <td><p>\r\n");
					}
					else
					{
						w.Write("\r\n                       <td width=\"9\" rowspan=\"2\" background=\"images/index_17.gif\"><img src=\"images/index_17.gif\" width=\"9\" height=\"3\" alt=\"\"></td>\r\n");
						w.Write("            <td><p><img src=\"images/spacer.gif\" width=\"25\" height=\"3\"></p></td>\r\n");
						w.Write("            <td width=\"8\" rowspan=\"2\" background=\"images/index_20.gif\"><img src=\"images/index_20.gif\" width=\"8\" height=\"3\" alt=\"\"></td>\r\n");
						w.Write("          </tr>\r\n");
						w.Write("          <tr>\r\n");
						w.Write("            <td valign = \"top\"><table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
						w.Write("                <tr>\r\n");
						w.Write("                  <td height=\"20\" class=\"record-TD\">");
						w.EvaluateWrite(SysDic.Forms[f].DisplayName);
						w.Write("</td>\r\n");
						w.Write("                </tr>\r\n");
						w.Write("                <tr>\r\n");
						w.Write("                  <td>&nbsp;</td>\r\n");
						w.Write("                </tr>\r\n");
						w.Write("                <tr>\r\n");
						w.Write("                  <td valign = \"top\"><table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
						w.Write("                    <tr>\r\n");
						w.Write("                      <td width=\"9\"><img src=\"images/index_22.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n");
						w.Write("                      <td background=\"images/index_25.gif\"><b>Search Criteria</b></td>\r\n");
						w.Write("                      <td width=\"9\"><img src=\"images/index_26.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n");
						w.Write("                    </tr>\r\n");
						w.Write("                    <tr>\r\n");
						w.Write("                      <td background=\"images/index_28.gif\"><img src=\"images/index_28.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
						w.Write("                      <td><p>\r\n");
					}
					for (int g = 0; g < SysDic.Forms[f].Views.Count; g++)
					{
						if (SysDic.Forms[f].Views[g].Type == "SearchCriteria")
						{
							var view = SysDic.Forms[f].Views[g];
							w.Write("\r\n        <table width =\"850\">\r\n");
							w.Write("           ");
							w.Write("            ");
							if (arr_panls.Count > 0)
							{
								w.Write("\r\n<tr><td colspan=\"6\">\r\n");
								for (int h = 0; h < arr_panls.Count; h++)
								{
									w.Write("\r\n   <asp:Panel ID=\"Pnl");
									w.EvaluateWrite(h);
									w.Write("\" runat=\"server\" GroupingText=\"");
									w.EvaluateWrite(arr_panls[h]);
									w.Write("\" Height=\"50px\" CssClass =\"FBlue-bold\">\r\n");
									w.Write("        <table style=\"width: 675px\">\r\n");
									tcount1 = 0;
									count = 0;
									for (int s = 0; s < view.Fields.Count; s++)
									{
										var field = view.Fields[s];
										string description = view.ViewBizEntity.Fields[field.Name].Description.ToString();
										if ((description.IndexOf("#tab:") != -1) && (description.Substring(description.IndexOf("#tab:") + 5) == arr_panls[h].ToString()))
										{
											if (field.IsRelational)
											{
												if (field.RelationType == "LookUp")
												{
													w.Write("\r\n\t");
													if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
													w.Write("\r\n\t<td style=\"width: 80px\">\r\n");
													if (field.RelatedBizEntity.Instances.Rows.Count == 0)
													{
														for (int v = 0; v < field.RelatedBizEntity.Views.Count; v++)
														{
															if (field.RelatedBizEntity.Views[v].Type == "Search")
															{
																w.Write("\r\n<a href=\"JavaScript:;\" onClick=\"PopSelectWindow('");
																w.EvaluateWrite(field.RelatedBizEntity.Views[v].Form.Name);
																w.Write("Search.aspx?Flag=SelectMode&Tag=cmb");
																w.EvaluateWrite(field.Name);
																w.Write("')\" cssclass = \"FBlueTitle\">");
																w.EvaluateWrite(field.DisplayName);
																w.Write("</a>\r\n");
																break;
															}
															if (field.RelatedBizEntity.Views[v].Type == "Structure")
															{
																w.Write("\r\n<a href=\"JavaScript:;\" onClick=\"PopSelectWindow('");
																w.EvaluateWrite(field.RelatedBizEntity.Views[v].Form.Name);
																w.Write(".aspx?Flag=SelectMode&Tag=cmb");
																w.EvaluateWrite(field.Name);
																w.Write("')\" cssclass = \"FBlueTitle\">");
																w.EvaluateWrite(field.DisplayName);
																w.Write("</a>\r\n");
																break;
															}
														}
													}
													else
													{
														w.Write("\r\n<asp:Label id=");
														w.EvaluateWrite("lbl" + field.Name);
														w.Write("  runat=\"server\" Width=\"81px\" cssClass = \"FBlueTitle\">");
														w.EvaluateWrite(field.DisplayName);
														w.Write("</asp:Label>\r\n");
													}
													w.Write("\r\n\t</td><td style=\"width: 126px\">\r\n");
													w.Write("<asp:DropDownList id=");
													w.EvaluateWrite("cmb" + field.Name);
													w.Write(" runat=\"server\" Width=\"126px\" CssClass=\"Form\"\r\n");
													if (field.FieldState == "Active")
													{
														w.Write(" AutoPostBack = \"True\" OnSelectedIndexChanged = \"");
														w.EvaluateWrite("cmb" + field.Name);
														w.Write("_SelectedIndexChanged\"");
													}
													w.Write("></asp:DropDownList></td>\r\n");
													w.Write("\t<td style=\"width: 40px\">\r\n");
													w.Write("</TD>\r\n");
													w.Write("      ");
													count++;
													w.Write("\r\n\t  ");
													tcount1++;
													w.Write("\r\n      ");
													if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
													w.Write("\r\n      ");
												}
											}
											else
											{
												switch (field.DataType)
												{
												case "String":
													if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
													w.Write("\r\n<td style=\"width: 80px\">\r\n");
													w.Write("<asp:Label id=");
													w.EvaluateWrite("lbl" + field.Name);
													w.Write("  runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
													w.EvaluateWrite(field.DisplayName);
													w.Write("</asp:Label>\r\n");
													w.Write("</td><td style=\"width: 126px\">\r\n");
													w.Write("\t<asp:TextBox id=");
													w.EvaluateWrite("txt" + field.Name);
													w.Write(" runat=\"server\" Width=\"126px\" MaxLength=");
													w.EvaluateWrite(field.Size);
													w.Write(" CssClass=\"Form\" ></asp:TextBox>\r\n");
													w.Write("\t</td><td style=\"width: 40px\">\r\n");
													w.Write("</TD>\r\n");
													w.Write("      ");
													count++;
													w.Write("\r\n\t  ");
													tcount1++;
													w.Write("\r\n      ");
													if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
													break;
												case "Float":
													if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
													w.Write("\r\n<td style=\"width: 80px\">\r\n");
													w.Write("      <asp:Label id=");
													w.EvaluateWrite("lbl" + field.Name);
													w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
													w.EvaluateWrite(field.DisplayName);
													w.Write("</asp:Label>\r\n");
													w.Write("\t</td><td style=\"width: 126px\">\r\n");
													w.Write("<asp:TextBox id=");
													w.EvaluateWrite("txt" + field.Name);
													w.Write(" runat=\"server\" Width=\"126px\" CssClass=\"Form\" ></asp:TextBox>\r\n");
													w.Write("</td><td style=\"width: 40px\">\r\n");
													w.Write("\t\t<asp:RangeValidator id=");
													w.EvaluateWrite("Rgerr" + field.Name);
													w.Write(" runat=\"server\" ControlToValidate=");
													w.EvaluateWrite("txt" + field.Name);
													w.Write(" ErrorMessage=\"");
													if (SystemDictionary.Internationalization.RightToLeft != 1)
													{
														w.EvaluateWrite(" Wrong Type For " + field.DisplayName);
														w.Write("\"");
													}
													else
													{
														w.EvaluateWrite("    قيمة غير صحيحة  " + field.DisplayName);
														w.Write("\"");
													}
													w.Write(" Type=\"Double\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
													w.Write("</td>\r\n");
													w.Write("      ");
													count++;
													w.Write("\r\n\t  ");
													tcount1++;
													w.Write("\r\n      ");
													if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
													break;
												case "Integer":
												case "SmallInteger":
												case "BigInteger":
													w.Write("\r\n\t");
													if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
													w.Write("\r\n\t<td style=\"width: 80px\">\r\n");
													w.Write("<asp:Label id=");
													w.EvaluateWrite("lbl" + field.Name);
													w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
													w.EvaluateWrite(field.DisplayName);
													w.Write("</asp:Label>\r\n");
													w.Write("</td><td style=\"width: 126px\">\r\n");
													w.Write("<asp:TextBox id=");
													w.EvaluateWrite("txt" + field.Name);
													w.Write(" runat=\"server\" Width=\"126px\" CssClass=\"Form\" ></asp:TextBox>\r\n");
													w.Write("</td><td style=\"width: 40px\">\r\n");
													w.Write("\t\t<asp:RangeValidator id=");
													w.EvaluateWrite("Rgerr" + field.Name);
													w.Write(" runat=\"server\" ControlToValidate=");
													w.EvaluateWrite("txt" + field.Name);
													w.Write(" ErrorMessage=\"");
													if (SystemDictionary.Internationalization.RightToLeft != 1)
													{
														w.EvaluateWrite(" Wrong Type For " + field.DisplayName);
														w.Write("\"");
													}
													else
													{
														w.EvaluateWrite("  قيمة غير صحيحة  " + field.DisplayName);
														w.Write("\"");
													}
													w.Write(" Type=\"Double\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
													w.Write("</td>\r\n");
													w.Write("      ");
													count++;
													w.Write("\r\n\t");
													tcount1++;
													w.Write("\r\n      ");
													if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
													break;
												case "bit":
													w.Write("\r\n\t");
													if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
													w.Write("\r\n\t<td style=\"width: 80px\">\r\n");
													w.Write("<asp:CheckBox id=");
													w.EvaluateWrite("chk" + field.Name);
													w.Write(" Text=\"");
													w.EvaluateWrite(field.DisplayName);
													w.Write("\" runat=\"server\" cssclass = \"FBlueTitle\"></asp:CheckBox>\r\n");
													w.Write("</td><td style=\"width: 126px\"></td><td style=\"width: 40px\"></td>\r\n");
													w.Write("      ");
													count++;
													w.Write("\r\n\t");
													tcount1++;
													w.Write("\r\n      ");
													if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
													break;
												case "DateTime":
												case "Date":
													if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
													w.Write("\r\n\t<td style=\"width: 80px\">\r\n");
													w.Write("<asp:Label id=");
													w.EvaluateWrite("lbl" + field.Name);
													w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
													w.EvaluateWrite(field.DisplayName);
													w.Write("</asp:Label>\r\n");
													w.Write("</td><td style=\"width: 135px\">\r\n");
													w.Write("\t<asp:TextBox ID=");
													w.EvaluateWrite("dt" + field.Name + "From");
													w.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" CssClass=\"Form\" ></asp:TextBox>\r\n");
													w.Write("\t<a href=\"JavaScript:;\" onclick= \"toggleCalendar('");
													w.EvaluateWrite("dt" + field.Name);
													w.Write("From')\"><img\r\n");
													w.Write("         src=\"images/Calendar-icon.gif\" border =0 style=\"height: 12px; width: 19px;\"/></a>&nbsp;\r\n");
													w.Write("    <asp:Label ID=\"");
													w.EvaluateWrite("lbl" + field.Name);
													w.Write("To\" runat=\"server\" CssClass=\"FBlueTitle\" Width=\"26px\">");
													if (SystemDictionary.Internationalization.RightToLeft == 1)
													{
														w.Write("To");
													}
													w.Write("</asp:Label></td>\r\n");
													w.Write("<td style=\"width: 126px\">\r\n");
													w.Write("<asp:TextBox ID=");
													w.EvaluateWrite("dt" + field.Name + "To");
													w.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" CssClass=\"Form\"></asp:TextBox>\r\n");
													w.Write("\t<a href=\"JavaScript:;\" onclick= \"toggleCalendar('");
													w.EvaluateWrite("dt" + field.Name);
													w.Write("To')\"><img\r\n");
													w.Write("                                                                src=\"images/Calendar-icon.gif\" border =0 style=\"height: 12px; width: 19px;\"/></a>\r\n");
													w.Write("</TD>\r\n");
													w.Write("      ");
													count++;
													w.Write("\r\n\t");
													tcount1++;
													w.Write("\r\n      ");
													if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
													break;
												case "Time":
													w.Write("\r\n\t");
													if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
													w.Write("\r\n\t<td style=\"width: 80px\">\r\n");
													w.Write("<asp:Label id=");
													w.EvaluateWrite("lbl" + field.Name);
													w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
													w.EvaluateWrite(field.DisplayName);
													w.Write("</asp:Label>\r\n");
													w.Write("</td><td style=\"width: 130px\">\r\n");
													w.Write("\t<asp:TextBox ID=");
													w.EvaluateWrite("dt" + field.Name + "From");
													w.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" CssClass=\"Form\" ></asp:TextBox>\r\n");
													w.Write("\t<a href=\"JavaScript:;\" onclick= \"toggleTimer('");
													w.EvaluateWrite("dt" + field.Name);
													w.Write("From')\"><img\r\n");
													w.Write("         src=\"images/timer-icons.gif\" border =0 style=\"height: 11px; width: 19px;\"/></a>&nbsp;\r\n");
													w.Write("    <asp:Label ID=\"");
													w.EvaluateWrite("lbl" + field.Name);
													w.Write("To\" runat=\"server\" CssClass=\"FBlueTitle\" Width=\"26px\">");
													if (SystemDictionary.Internationalization.RightToLeft == 1)
													{
														w.Write("To");
													}
													w.Write("</asp:Label></td>\r\n");
													w.Write("<td style=\"width: 90px\">\r\n");
													w.Write("<asp:TextBox ID=");
													w.EvaluateWrite("dt" + field.Name + "To");
													w.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" CssClass=\"Form\"></asp:TextBox>\r\n");
													w.Write("\t<a href=\"JavaScript:;\" onclick= \"toggleTimer('");
													w.EvaluateWrite("dt" + field.Name);
													w.Write("To')\"><img\r\n");
													w.Write("                                                                src=\"images/timer-icons.gif\" border =0 style=\"height: 11px; width: 19px;\"/></a>\r\n");
													w.Write("</TD>\r\n");
													w.Write("      ");
													count++;
													w.Write("\r\n\t");
													tcount1++;
													w.Write("\r\n      ");
													if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
													break;
												case "Image":
													w.Write("\r\n\t");
													if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
													w.Write("\r\n\t<td style=\"width: 80px\">\r\n");
													w.Write("<asp:Label id=");
													w.EvaluateWrite("lbl" + field.Name);
													w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
													w.EvaluateWrite(field.DisplayName);
													w.Write("</asp:Label>\r\n");
													w.Write("</td><td style=\"width: 126px\">\r\n");
													w.Write("<input id=");
													w.EvaluateWrite("imgCmd" + field.Name);
													w.Write(" type=\"file\" runat=\"server\" NAME=");
													w.EvaluateWrite("imgCmd" + field.Name);
													w.Write(" size=\"6\" onClick = \"");
													w.EvaluateWrite("imgCmd" + field.Name);
													w.Write("_Click\">\r\n");
													w.Write("</td><td style=\"width: 126px\">\r\n");
													w.Write("<asp:Image id=");
													w.EvaluateWrite("img" + field.Name);
													w.Write("  runat=\"server\" Width=\"126px\"></asp:Image>\r\n");
													w.Write("</td>\r\n");
													w.Write("      ");
													count++;
													w.Write("\r\n\t  ");
													tcount1++;
													w.Write("\r\n      ");
													if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
													break;
												}
											}
											if (field.RelatedView != null)
											{
												var relatedView = field.RelatedView;
												for (int n = 0; n < relatedView.Fields.Count; n++)
												{
													var related = relatedView.Fields[n];
													string relatedName = relatedView.Name + related.Name;
													if (related.IsRelational)
													{
														if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
														w.Write("\r\n<td style=\"width: 80px\">\r\n");
														w.Write("<asp:Label id=");
														w.EvaluateWrite("lbl" + relatedName);
														w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
														w.EvaluateWrite(related.DisplayName);
														w.Write("</asp:Label>\r\n");
														w.Write("</td><td style=\"width: 126px\">\r\n");
														w.Write("\t<asp:DropDownList id=");
														w.EvaluateWrite("cmb" + relatedName);
														w.Write(" runat=\"server\" Width=\"126px\" ");
														if (related.FieldState == "Active")
														{
															w.Write(" AutoPostBack = \"True\" OnSelectedIndexChanged = \"");
															w.EvaluateWrite("cmb" + relatedName);
															w.Write("_SelectedIndexChanged\"");
														}
														else
														{
															w.Write(" Enabled = false ");
														}
														w.Write(" CssClass=\"Form\"></asp:DropDownList>\r\n");
														w.Write("\t</td><td style=\"width: 40px\">\r\n");
														w.Write("</td>\r\n");
														w.Write("      ");
														count++;
														w.Write("\r\n\t");
														tcount1++;
														w.Write("\r\n      ");
														if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
													}
													else
													{
														switch (related.DataType)
														{
														case "String":
															if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
															w.Write("\r\n<td style=\"width: 80px\">\r\n");
															w.Write("<asp:Label id=");
															w.EvaluateWrite("lbl" + relatedName);
															w.Write("  runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
															w.EvaluateWrite(related.DisplayName);
															w.Write("</asp:Label>\r\n");
															w.Write("</td><td style=\"width: 126px\">\r\n");
															w.Write("\t<asp:TextBox id=");
															w.EvaluateWrite("txt" + relatedName);
															w.Write(" runat=\"server\" Width=\"126px\" MaxLength=");
															w.EvaluateWrite(related.Size);
															w.Write(" CssClass=\"Form\"\r\n");
															if (related.FieldState == "Active")
															{
																w.Write("\r\nAutoPostBack = \"true\" OnTextChanged = \"");
																w.EvaluateWrite("txt" + relatedName);
																w.Write("_TextChanged\"\r\n");
																w.Write("\t\t");
															}
															else
															{
																w.Write("\r\n\tReadOnly = \"True\"\r\n");
															}
															w.Write("></asp:TextBox></td>\r\n");
															w.Write("<td style=\"width: 40px\"></td>\r\n");
															w.Write("      ");
															count++;
															w.Write("\r\n\t");
															tcount1++;
															w.Write("\r\n      ");
															if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
															break;
														case "Integer":
														case "SmallInteger":
														case "BigInteger":
															if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
															w.Write("\r\n<td style=\"width: 80px\">\r\n");
															w.Write("<asp:Label id=");
															w.EvaluateWrite("lbl" + relatedName);
															w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
															w.EvaluateWrite(related.DisplayName);
															w.Write("</asp:Label>\r\n");
															w.Write("</td><td style=\"width: 126px\">\r\n");
															w.Write("<asp:TextBox id=");
															w.EvaluateWrite("txt" + relatedName);
															w.Write("  runat=\"server\" Width=\"126px\"\r\n");
															if (related.FieldState == "Active")
															{
																w.Write("\r\nAutoPostBack = \"true\" OnTextChanged = \"");
																w.EvaluateWrite("txt" + relatedName);
																w.Write("_TextChanged\"\r\n");
																w.Write("\t\t");
															}
															else
															{
																w.Write("\r\n\tReadOnly = \"True\"\r\n");
															}
															w.Write(" CssClass=\"Form\"></asp:TextBox></td>\r\n");
															w.Write("<td style=\"width: 40px\">\r\n");
															w.Write("\t\t\t<asp:RangeValidator id=");
															w.EvaluateWrite("Rgerr" + relatedName);
															w.Write(" runat=\"server\" ControlToValidate=");
															w.EvaluateWrite("txt" + relatedName);
															w.Write(" ErrorMessage=\"");
															if (SystemDictionary.Internationalization.RightToLeft != 1)
															{
																w.EvaluateWrite(" Incorrect input value in " + related.DisplayName);
																w.Write("\"");
															}
															else
															{
																w.EvaluateWrite("  قيمة غير صحيحة   " + related.DisplayName);
																w.Write("\"");
															}
															w.Write(" Type=\"Integer\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
															w.Write("</td>\r\n");
															w.Write("      ");
															count++;
															w.Write("\r\n\t");
															tcount1++;
															w.Write("\r\n      ");
															if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
															break;
														case "Float":
															if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
															w.Write("\r\n<td style=\"width: 80px\">\r\n");
															w.Write("<asp:Label id=");
															w.EvaluateWrite("lbl" + relatedName);
															w.Write(" runat=\"server\" Width=\"81px\" Font-Bold=\"True\" ForeColor=\"DarkSlateBlue\">");
															w.EvaluateWrite(related.DisplayName);
															w.Write("</asp:Label>\r\n");
															w.Write("</td><td style=\"width: 126px\">\r\n");
															w.Write("<asp:TextBox id=");
															w.EvaluateWrite("txt" + relatedName);
															w.Write("  runat=\"server\" Width=\"126px\"\r\n");
															if (related.FieldState == "Active")
															{
																w.Write("\r\nAutoPostBack = \"true\" OnTextChanged = \"");
																w.EvaluateWrite("txt" + relatedName);
																w.Write("_TextChanged\"\r\n");
																w.Write("\t\t");
															}
															else
															{
																w.Write("\r\n\tReadOnly = \"True\"\r\n");
															}
															w.Write(" CssClass=\"Form\"></asp:TextBox></td>\r\n");
															w.Write("<td style=\"width: 40px\">\r\n");
															w.Write("<asp:RangeValidator id=");
															w.EvaluateWrite("Rgerr" + relatedName);
															w.Write(" runat=\"server\" ControlToValidate=");
															w.EvaluateWrite("txt" + relatedName);
															w.Write(" ErrorMessage=\"");
															if (SystemDictionary.Internationalization.RightToLeft != 1)
															{
																w.EvaluateWrite(" Incorrect input value in " + related.DisplayName);
																w.Write("\"");
															}
															else
															{
																w.EvaluateWrite("   قيمة غير صحيحة  " + related.DisplayName);
																w.Write("\"");
															}
															w.Write(" Type=\"Double\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
															w.Write("</td>\r\n");
															w.Write("      ");
															count++;
															w.Write("\r\n\t");
															tcount1++;
															w.Write("\r\n      ");
															if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
															break;
														case "bit":
															if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
															w.Write("\r\n<td style=\"width: 80px\">\r\n");
															w.Write("<asp:CheckBox id=");
															w.EvaluateWrite("chk" + relatedName);
															w.Write(" Text=\"");
															w.EvaluateWrite(related.DisplayName);
															w.Write("\" runat=\"server\" cssclass = \"FBlueTitle\"\r\n");
															w.Write(" Enabled = false ></asp:CheckBox></td>\r\n");
															w.Write("\t\t<td style=\"width: 126px\"></td><td style=\"width: 40px\"></td>\r\n");
															w.Write("      ");
															count++;
															w.Write("\r\n\t");
															tcount1++;
															w.Write("\r\n      ");
															if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
															break;
														case "DateTime":
														case "Date":
															if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
															w.Write("\r\n<td style=\"width: 80px\">\r\n");
															w.Write("<asp:Label id=");
															w.EvaluateWrite("lbl" + relatedName);
															w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
															w.EvaluateWrite(related.DisplayName);
															w.Write("</asp:Label>\r\n");
															w.Write("</td><td style=\"width: 126px\">\r\n");
															w.Write("\t<asp:TextBox ID=");
															w.EvaluateWrite("dt" + relatedName);
															w.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\"\r\n");
															w.Write("  CssClass=\"Form\"></asp:TextBox></td>\r\n");
															w.Write("\t\t<td style=\"width: 126px\"><a href=\"JavaScript:;\" onclick=\"toggleCalendar('");
															w.EvaluateWrite("dt" + relatedName);
															w.Write("')\"><img\r\n");
															w.Write("                                                                src=\"images/Calendar-icon.gif\" border =0 style=\"height: 12px; width: 19px;\"/></a></td>\r\n");
															count++;
															tcount1++;
															w.Write("\r\n      ");
															if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
															break;
														case "Time":
															if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
															w.Write("\r\n<td style=\"width: 80px\">\r\n");
															w.Write("<asp:Label id=");
															w.EvaluateWrite("lbl" + relatedName);
															w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
															w.EvaluateWrite(related.DisplayName);
															w.Write("</asp:Label>\r\n");
															w.Write("</td><td style=\"width: 126px\">\r\n");
															w.Write("\t<asp:TextBox ID=");
															w.EvaluateWrite("dt" + relatedName);
															w.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\"\r\n");
															w.Write(" CssClass=\"Form\"></asp:TextBox></td>\r\n");
															w.Write("\t\t<td style=\"width: 126px\"><a href=\"JavaScript:;\" onclick=\"toggleTimer('");
															w.EvaluateWrite("dt" + relatedName);
															w.Write("')\"><img\r\n");
															w.Write("                                                                src=\"images/timer-icons.gif\" border =0 style=\"height: 11px; width: 19px;\"/></a></td>\r\n");
															count++;
															tcount1++;
															w.Write("\r\n      ");
															if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
															break;
														case "Image":
															if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
															w.Write("\r\n<td style=\"width: 80px\">\r\n");
															w.Write("<asp:Label id=");
															w.EvaluateWrite("lbl" + relatedName);
															w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
															w.EvaluateWrite(related.DisplayName);
															w.Write("</asp:Label>\r\n");
															w.Write("</td><td style=\"width: 126px\">\r\n");
															w.Write("<input id=");
															w.EvaluateWrite("imgCmd" + relatedName);
															w.Write(" type=\"file\" runat=\"server\" NAME=");
															w.EvaluateWrite("imgCmd" + relatedName);
															w.Write(" size=\"6\">\r\n");
															w.Write("</td><td style=\"width: 126px\">\r\n");
															w.Write("<asp:Image id=");
															w.EvaluateWrite("img" + relatedName);
															w.Write("  runat=\"server\" Width=\"126px\" ></asp:Image>\r\n");
															w.Write("</td>\r\n");
															w.Write("      ");
															count++;
															w.Write("\r\n\t");
															tcount1++;
															w.Write("\r\n      ");
															if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
															break;
														}
													}
												}
											}
										}
									}
									if (tcount1 % 2 != 0)
									{
										w.Write("\r\n<td style=\"width: 80px\"></td>\r\n");
										w.Write("<td style=\"width: 126px\"></td>\r\n");
										w.Write("<td style=\"width: 40px\"></td>\r\n");
										w.Write("</TR>\r\n");
									}
									w.Write("\r\n</table>\r\n");
									w.Write("</asp:Panel>\r\n");
								}
								w.Write("\r\n</td></tr>\r\n");
							}
							count = 0;
							for (int s = 0; s < view.Fields.Count; s++)
							{
								var field = view.Fields[s];
								if (view.ViewBizEntity.Fields[field.Name].Description.ToString().IndexOf("#tab:") == -1)
								{
									if (field.IsRelational)
									{
										if (field.RelationType == "LookUp")
										{
											w.Write("\r\n\t");
											if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
											w.Write("\r\n\t<td style=\"width: 80px\">\r\n");
											if (field.RelatedBizEntity.Instances.Rows.Count == 0)
											{
												for (int v = 0; v < field.RelatedBizEntity.Views.Count; v++)
												{
													if (field.RelatedBizEntity.Views[v].Type == "Search")
													{
														w.Write("\r\n<a href=\"JavaScript:;\" onClick=\"PopSelectWindow('");
														w.EvaluateWrite(field.RelatedBizEntity.Views[v].Form.Name);
														w.Write("Search.aspx?Flag=SelectMode&Tag=cmb");
														w.EvaluateWrite(field.Name);
														w.Write("')\" cssclass = \"FBlueTitle\">");
														w.EvaluateWrite(field.DisplayName);
														w.Write("</a>\r\n");
														break;
													}
													if (field.RelatedBizEntity.Views[v].Type == "Structure")
													{
														w.Write("\r\n<a href=\"JavaScript:;\" onClick=\"PopSelectWindow('");
														w.EvaluateWrite(field.RelatedBizEntity.Views[v].Form.Name);
														w.Write(".aspx?Flag=SelectMode&Tag=cmb");
														w.EvaluateWrite(field.Name);
														w.Write("')\" cssclass = \"FBlueTitle\">");
														w.EvaluateWrite(field.DisplayName);
														w.Write("</a>\r\n");
														break;
													}
												}
											}
											else
											{
												w.Write("\r\n<asp:Label id=");
												w.EvaluateWrite("lbl" + field.Name);
												w.Write("  runat=\"server\" Width=\"81px\" cssClass = \"FBlueTitle\">");
												w.EvaluateWrite(field.DisplayName);
												w.Write("</asp:Label>\r\n");
											}
											w.Write("\r\n\t</td><td style=\"width: 126px\">\r\n");
											w.Write("<asp:DropDownList id=");
											w.EvaluateWrite("cmb" + field.Name);
											w.Write(" runat=\"server\" Width=\"126px\"\r\n");
											w.Write("CssClass=\"Form\" ");
											if (field.FieldState == "Active")
											{
												w.Write(" AutoPostBack = \"True\" OnSelectedIndexChanged = \"");
												w.EvaluateWrite("cmb" + field.Name);
												w.Write("_SelectedIndexChanged\"");
											}
											w.Write("></asp:DropDownList></td>\r\n");
											w.Write("\t<td style=\"width: 40px\">\r\n");
											w.Write("</TD>\r\n");
											w.Write("      ");
											count++;
											w.Write("\r\n      ");
											if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
											w.Write("\r\n      ");
										}
									}
									else
									{
										switch (field.DataType)
										{
										case "String":
											if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
											w.Write("\r\n<td style=\"width: 80px\">\r\n");
											w.Write("<asp:Label id=");
											w.EvaluateWrite("lbl" + field.Name);
											w.Write("  runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
											w.EvaluateWrite(field.DisplayName);
											w.Write("</asp:Label>\r\n");
											w.Write("</td><td style=\"width: 126px\">\r\n");
											w.Write("\t<asp:TextBox id=");
											w.EvaluateWrite("txt" + field.Name);
											w.Write(" runat=\"server\" Width=\"126px\" MaxLength=");
											w.EvaluateWrite(field.Size);
											w.Write(" CssClass=\"Form\" ");
											if (field.FieldState == "Active")
											{
												w.Write(" AutoPostBack = \"True\" OnTextChanged = \"");
												w.EvaluateWrite("txt" + field.Name);
												w.Write("_TextChanged\"");
											}
											w.Write("></asp:TextBox>\r\n");
											w.Write("\t</td><td style=\"width: 40px\">\r\n");
											w.Write("</TD>\r\n");
											w.Write("      ");
											count++;
											w.Write("\r\n      ");
											if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
											break;
										case "Float":
											if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
											w.Write("\r\n<td style=\"width: 80px\">\r\n");
											w.Write("      <asp:Label id=");
											w.EvaluateWrite("lbl" + field.Name);
											w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
											w.EvaluateWrite(field.DisplayName);
											w.Write("</asp:Label>\r\n");
											w.Write("\t</td><td style=\"width: 126px\">\r\n");
											w.Write("<asp:TextBox id=");
											w.EvaluateWrite("txt" + field.Name);
											w.Write(" runat=\"server\" Width=\"126px\" CssClass=\"Form\" ></asp:TextBox>\r\n");
											w.Write("</td><td style=\"width: 40px\">\r\n");
											w.Write("\t\t<asp:RangeValidator id=");
											w.EvaluateWrite("Rgerr" + field.Name);
											w.Write(" runat=\"server\" ControlToValidate=");
											w.EvaluateWrite("txt" + field.Name);
											w.Write(" ErrorMessage=\"");
											if (SystemDictionary.Internationalization.RightToLeft != 1)
											{
												w.EvaluateWrite(" Incorrect input value in " + field.DisplayName);
												w.Write("\"");
											}
											else
											{
												w.EvaluateWrite("  قيمة غير صحيحة   " + field.DisplayName);
												w.Write("\"");
											}
											w.Write(" Type=\"Double\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
											w.Write("</td>\r\n");
											w.Write("      ");
											count++;
											w.Write("\r\n      ");
											if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
											break;
										case "Integer":
										case "SmallInteger":
										case "BigInteger":
											w.Write("\r\n\t");
											if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
											w.Write("\r\n\t<td style=\"width: 80px\">\r\n");
											w.Write("<asp:Label id=");
											w.EvaluateWrite("lbl" + field.Name);
											w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
											w.EvaluateWrite(field.DisplayName);
											w.Write("</asp:Label>\r\n");
											w.Write("</td><td style=\"width: 126px\">\r\n");
											w.Write("<asp:TextBox id=");
											w.EvaluateWrite("txt" + field.Name);
											w.Write(" runat=\"server\" Width=\"126px\" CssClass=\"Form\" ></asp:TextBox>\r\n");
											w.Write("</td><td style=\"width: 40px\">\r\n");
											w.Write("\t\t<asp:RangeValidator id=");
											w.EvaluateWrite("Rgerr" + field.Name);
											w.Write(" runat=\"server\" ControlToValidate=");
											w.EvaluateWrite("txt" + field.Name);
											w.Write(" ErrorMessage=\"");
											if (SystemDictionary.Internationalization.RightToLeft != 1)
											{
												w.EvaluateWrite(" Incorrect input value in " + field.DisplayName);
												w.Write("\"");
											}
											else
											{
												w.EvaluateWrite("  قيمة غير صحيحة   " + field.DisplayName);
												w.Write("\"");
											}
											w.Write(" Type=\"Double\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
											w.Write("</td>\r\n");
											w.Write("      ");
											count++;
											w.Write("\r\n      ");
											if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
											break;
										case "bit":
											w.Write("\r\n\t");
											if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
											w.Write("\r\n\t<td style=\"width: 80px\">\r\n");
											w.Write("<asp:CheckBox id=");
											w.EvaluateWrite("chk" + field.Name);
											w.Write(" Text=\"");
											w.EvaluateWrite(field.DisplayName);
											w.Write("\" runat=\"server\" cssclass = \"FBlueTitle\" ></asp:CheckBox>\r\n");
											w.Write("</td><td style=\"width: 126px\"></td><td style=\"width: 40px\"></td>\r\n");
											w.Write("      ");
											count++;
											w.Write("\r\n      ");
											if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
											break;
										case "DateTime":
										case "Date":
											if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
											w.Write("\r\n\t<td style=\"width: 80px\">\r\n");
											w.Write("<asp:Label id=");
											w.EvaluateWrite("lbl" + field.Name);
											w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
											w.EvaluateWrite(field.DisplayName);
											w.Write("</asp:Label>\r\n");
											w.Write("</td><td style=\"width: 135px\">\r\n");
											w.Write("\t<asp:TextBox ID=");
											w.EvaluateWrite("dt" + field.Name + "From");
											w.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" CssClass=\"Form\" ></asp:TextBox>\r\n");
											w.Write("\t<a href=\"JavaScript:;\" onclick= \"toggleCalendar('");
											w.EvaluateWrite("dt" + field.Name);
											w.Write("From')\"><img\r\n");
											w.Write("         src=\"images/Calendar-icon.gif\" border =0 style=\"height: 12px; width: 19px;\"/></a>&nbsp;\r\n");
											w.Write("    <asp:Label ID=\"");
											w.EvaluateWrite("lbl" + field.Name);
											w.Write("To\" runat=\"server\" CssClass=\"FBlueTitle\" Width=\"26px\">");
											if (SystemDictionary.Internationalization.RightToLeft == 1)
											{
												w.Write("To");
											}
											w.Write("</asp:Label></td>\r\n");
											w.Write("<td style=\"width: 126px\">\r\n");
											w.Write("<asp:TextBox ID=");
											w.EvaluateWrite("dt" + field.Name + "To");
											w.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" CssClass=\"Form\"></asp:TextBox>\r\n");
											w.Write("\t<a href=\"JavaScript:;\" onclick= \"toggleCalendar('");
											w.EvaluateWrite("dt" + field.Name);
											w.Write("To')\"><img\r\n");
											w.Write("                                                                src=\"images/Calendar-icon.gif\" border =0 style=\"height: 12px; width: 19px;\"/></a>\r\n");
											w.Write("</TD>\r\n");
											w.Write("      ");
											count++;
											w.Write("\r\n      ");
											if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
											break;
										case "Time":
											w.Write("\r\n\t");
											if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
											w.Write("\r\n\t<td style=\"width:80px\">\r\n");
											w.Write("<asp:Label id=");
											w.EvaluateWrite("lbl" + field.Name);
											w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
											w.EvaluateWrite(field.DisplayName);
											w.Write("</asp:Label>\r\n");
											w.Write("</td><td style=\"width: 135px\">\r\n");
											w.Write("\t<asp:TextBox ID=");
											w.EvaluateWrite("dt" + field.Name + "From");
											w.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" CssClass=\"Form\" ></asp:TextBox>\r\n");
											w.Write("\t<a href=\"JavaScript:;\" onclick= \"toggleTimer('");
											w.EvaluateWrite("dt" + field.Name);
											w.Write("From')\"><img\r\n");
											w.Write("         src=\"images/timer-icons.gif\" border =0 style=\"height: 11px; width: 19px;\"/></a>&nbsp;\r\n");
											w.Write("    <asp:Label ID=\"");
											w.EvaluateWrite("lbl" + field.Name);
											w.Write("To\" runat=\"server\" CssClass=\"FBlueTitle\" Width=\"26px\">");
											if (SystemDictionary.Internationalization.RightToLeft == 1)
											{
												w.Write("To");
											}
											w.Write("</asp:Label></td>\r\n");
											w.Write("<td style=\"width: 126px\">\r\n");
											w.Write("<asp:TextBox ID=");
											w.EvaluateWrite("dt" + field.Name + "To");
											w.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" CssClass=\"Form\"></asp:TextBox>\r\n");
											w.Write("\t<a href=\"JavaScript:;\" onclick= \"toggleTimer('");
											w.EvaluateWrite("dt" + field.Name);
											w.Write("To')\"><img\r\n");
											w.Write("                                                                src=\"images/timer-icons.gif\" border =0 style=\"height: 11px; width: 19px;\"/></a>\r\n");
											w.Write("</TD>\r\n");
											w.Write("      ");
											count++;
											w.Write("\r\n      ");
											if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
											break;
										case "Image":
											w.Write("\r\n\t");
											if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
											w.Write("\r\n\t<td style=\"width: 80px\">\r\n");
											w.Write("<asp:Label id=");
											w.EvaluateWrite("lbl" + field.Name);
											w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
											w.EvaluateWrite(field.DisplayName);
											w.Write("</asp:Label>\r\n");
											w.Write("</td><td style=\"width: 126px\">\r\n");
											w.Write("<input id=");
											w.EvaluateWrite("imgCmd" + field.Name);
											w.Write(" type=\"file\" runat=\"server\" NAME=");
											w.EvaluateWrite("imgCmd" + field.Name);
											w.Write(" size=\"6\" onClick = \"");
											w.EvaluateWrite("imgCmd" + field.Name);
											w.Write("_Click\">\r\n");
											w.Write("</td><td style=\"width: 126px\">\r\n");
											w.Write("<asp:Image id=");
											w.EvaluateWrite("img" + field.Name);
											w.Write("  runat=\"server\" Width=\"126px\"></asp:Image>\r\n");
											w.Write("</td>\r\n");
											w.Write("      ");
											count++;
											w.Write("\r\n      ");
											if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
											break;
										}
									}
									if (field.RelatedView != null)
									{
										var relatedView = field.RelatedView;
										for (int n = 0; n < relatedView.Fields.Count; n++)
										{
											var related = relatedView.Fields[n];
											string relatedName = relatedView.Name + related.Name;
											if (related.IsRelational)
											{
												if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
												w.Write("\r\n<td style=\"width: 80px\">\r\n");
												w.Write("<asp:Label id=");
												w.EvaluateWrite("lbl" + relatedName);
												w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
												w.EvaluateWrite(related.DisplayName);
												w.Write("</asp:Label>\r\n");
												w.Write("</td><td style=\"width: 126px\">\r\n");
												w.Write("\t<asp:DropDownList id=");
												w.EvaluateWrite("cmb" + relatedName);
												w.Write(" runat=\"server\" Width=\"126px\" ");
												if (related.FieldState == "Active")
												{
													w.Write(" AutoPostBack = \"True\" OnSelectedIndexChanged = \"");
													w.EvaluateWrite("cmb" + relatedName);
													w.Write("_SelectedIndexChanged\"");
												}
												else
												{
													w.Write(" Enabled = false ");
												}
												w.Write(" CssClass=\"Form\"></asp:DropDownList>\r\n");
												w.Write("\t</td><td style=\"width: 40px\">\r\n");
												w.Write("</td>\r\n");
												w.Write("      ");
												count++;
												w.Write("\r\n      ");
												if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
											}
											else
											{
												switch (related.DataType)
												{
												case "String":
													if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
													w.Write("\r\n<td style=\"width: 80px\">\r\n");
													w.Write("<asp:Label id=");
													w.EvaluateWrite("lbl" + relatedName);
													w.Write("  runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
													w.EvaluateWrite(related.DisplayName);
													w.Write("</asp:Label>\r\n");
													w.Write("</td><td style=\"width: 126px\">\r\n");
													w.Write("\t<asp:TextBox id=");
													w.EvaluateWrite("txt" + relatedName);
													w.Write(" runat=\"server\" Width=\"126px\" MaxLength=");
													w.EvaluateWrite(related.Size);
													w.Write(" CssClass=\"Form\"\r\n");
													w.Write("\t");
													if (related.FieldState == "Active")
													{
														w.Write("\r\nAutoPostBack = \"true\" OnTextChanged = \"");
														w.EvaluateWrite("txt" + relatedName);
														w.Write("_TextChanged\"\r\n");
														w.Write("\t\t");
													}
													else
													{
														w.Write("\r\n\tReadOnly = \"True\"\r\n");
													}
													w.Write("\r\n></asp:TextBox></td>\r\n");
													w.Write("<td style=\"width: 40px\"></td>\r\n");
													w.Write("      ");
													count++;
													w.Write("\r\n      ");
													if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
													break;
												case "Integer":
												case "SmallInteger":
												case "BigInteger":
													if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
													w.Write("\r\n<td style=\"width: 80px\">\r\n");
													w.Write("<asp:Label id=");
													w.EvaluateWrite("lbl" + relatedName);
													w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
													w.EvaluateWrite(related.DisplayName);
													w.Write("</asp:Label>\r\n");
													w.Write("</td><td style=\"width: 126px\">\r\n");
													w.Write("<asp:TextBox id=");
													w.EvaluateWrite("txt" + relatedName);
													w.Write("  runat=\"server\" Width=\"126px\"\r\n");
													if (related.FieldState == "Active")
													{
														w.Write("\r\nAutoPostBack = \"true\" OnTextChanged = \"");
														w.EvaluateWrite("txt" + relatedName);
														w.Write("_TextChanged\"\r\n");
														w.Write("\t\t");
													}
													else
													{
														w.Write("\r\n\tReadOnly = \"True\"\r\n");
													}
													w.Write("\r\n CssClass=\"Form\"></asp:TextBox></td>\r\n");
													w.Write("<td style=\"width: 40px\">\r\n");
													w.Write("\t\t\t<asp:RangeValidator id=");
													w.EvaluateWrite("Rgerr" + relatedName);
													w.Write(" runat=\"server\" ControlToValidate=");
													w.EvaluateWrite("txt" + relatedName);
													w.Write(" ErrorMessage=\"");
													if (SystemDictionary.Internationalization.RightToLeft != 1)
													{
														w.EvaluateWrite(" Wrong Type For " + related.DisplayName);
														w.Write("\"");
													}
													else
													{
														w.EvaluateWrite("  قيمة غير صحيحة  " + related.DisplayName);
														w.Write("\"");
													}
													w.Write(" Type=\"Integer\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
													w.Write("</td>\r\n");
													w.Write("      ");
													count++;
													w.Write("\r\n      ");
													if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
													break;
												case "Float":
													if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
													w.Write("\r\n<td style=\"width: 80px\">\r\n");
													w.Write("<asp:Label id=");
													w.EvaluateWrite("lbl" + relatedName);
													w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
													w.EvaluateWrite(related.DisplayName);
													w.Write("</asp:Label>\r\n");
													w.Write("</td><td style=\"width: 126px\">\r\n");
													w.Write("<asp:TextBox id=");
													w.EvaluateWrite("txt" + relatedName);
													w.Write("  runat=\"server\" Width=\"126px\"\r\n");
													if (related.FieldState == "Active")
													{
														w.Write("\r\nAutoPostBack = \"true\" OnTextChanged = \"");
														w.EvaluateWrite("txt" + relatedName);
														w.Write("_TextChanged\"\r\n");
														w.Write("\t\t");
													}
													else
													{
														w.Write("\r\n\tReadOnly = \"True\"\r\n");
													}
													w.Write("\r\n CssClass=\"Form\"></asp:TextBox></td>\r\n");
													w.Write("<td style=\"width: 40px\">\r\n");
													w.Write("\t\t\t<asp:RangeValidator id=");
													w.EvaluateWrite("Rgerr" + relatedName);
													w.Write(" runat=\"server\" ControlToValidate=");
													w.EvaluateWrite("txt" + relatedName);
													w.Write(" ErrorMessage=\"");
													if (SystemDictionary.Internationalization.RightToLeft != 1)
													{
														w.EvaluateWrite(" Wrong Type For " + related.DisplayName);
														w.Write("\"");
													}
													else
													{
														w.EvaluateWrite("   قيمة غير صحيحة  " + related.DisplayName);
														w.Write("\"");
													}
													w.Write(" Type=\"Double\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
													w.Write("</td>\r\n");
													w.Write("      ");
													count++;
													w.Write("\r\n      ");
													if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
													break;
												case "bit":
													if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
													w.Write("\r\n<td style=\"width: 80px\">\r\n");
													w.Write("<asp:CheckBox id=");
													w.EvaluateWrite("chk" + relatedName);
													w.Write(" Text=\"");
													w.EvaluateWrite(related.DisplayName);
													w.Write("\" runat=\"server\" cssclass = \"FBlueTitle\"\r\n");
													w.Write("Enabled = false ></asp:CheckBox></td>\r\n");
													w.Write("\t\t<td style=\"width: 126px\"></td><td style=\"width: 40px\"></td>\r\n");
													w.Write("      ");
													count++;
													w.Write("\r\n      ");
													if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
													break;
												case "DateTime":
												case "Date":
													if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
													w.Write("\r\n<td style=\"width: 80px\">\r\n");
													w.Write("<asp:Label id=");
													w.EvaluateWrite("lbl" + relatedName);
													w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
													w.EvaluateWrite(related.DisplayName);
													w.Write("</asp:Label>\r\n");
													w.Write("</td><td style=\"width: 126px\">\r\n");
													w.Write("\t<asp:TextBox ID=");
													w.EvaluateWrite("dt" + relatedName);
													w.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\"\r\n");
													w.Write("CssClass=\"Form\"></asp:TextBox><a href=\"JavaScript:;\" onclick=\"toggleCalendar('");
													w.EvaluateWrite("dt" + relatedName);
													w.Write("')\"><img\r\n");
													w.Write("                                                                src=\"images/Calendar-icon.gif\" border =0 style=\"height: 12px; width: 19px;\"/></a></td>\r\n");
													w.Write("\t\t<td style=\"width: 40px\"></td>\r\n");
													count++;
													w.Write("\r\n      ");
													if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
													break;
												case "Time":
													if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
													w.Write("\r\n<td style=\"width: 80px\">\r\n");
													w.Write("<asp:Label id=");
													w.EvaluateWrite("lbl" + relatedName);
													w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
													w.EvaluateWrite(related.DisplayName);
													w.Write("</asp:Label>\r\n");
													w.Write("</td><td style=\"width: 126px\">\r\n");
													w.Write("\t<asp:TextBox ID=");
													w.EvaluateWrite("dt" + relatedName);
													w.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\"\r\n");
													w.Write(" CssClass=\"Form\"></asp:TextBox><a href=\"JavaScript:;\" onclick=\"toggleTimer('");
													w.EvaluateWrite("dt" + relatedName);
													w.Write("')\"><img\r\n");
													w.Write("                                                                src=\"images/timer-icons.gif\" border =0 style=\"height: 11px; width: 19px;\"/></a></td>\r\n");
													w.Write("\t\t<td style=\"width: 40px\"></td>\r\n");
													count++;
													w.Write("\r\n      ");
													if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
													break;
												case "Image":
													if (count == 0) { w.Write("\r\n\t <TR>\r\n"); w.Write("\t"); }
													w.Write("\r\n<td style=\"width: 80px\">\r\n");
													w.Write("<asp:Label id=");
													w.EvaluateWrite("lbl" + relatedName);
													w.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
													w.EvaluateWrite(related.DisplayName);
													w.Write("</asp:Label>\r\n");
													w.Write("</td><td style=\"width: 126px\">\r\n");
													w.Write("<input id=");
													w.EvaluateWrite("imgCmd" + relatedName);
													w.Write(" type=\"file\" runat=\"server\" NAME=");
													w.EvaluateWrite("imgCmd" + relatedName);
													w.Write(" size=\"6\">\r\n");
													w.Write("</td><td style=\"width: 126px\">\r\n");
													w.Write("<asp:Image id=");
													w.EvaluateWrite("img" + relatedName);
													w.Write("  runat=\"server\" Width=\"126px\" ></asp:Image>\r\n");
													w.Write("</td>\r\n");
													w.Write("      ");
													count++;
													w.Write("\r\n      ");
													if (count == 2) { w.Write("\r\n         "); count = 0; w.Write("\r\n         </TR>\r\n"); w.Write("      "); }
													break;
												}
											}
										}
									}
								}
							}
						}
					}
					if (count == 1)
					{
						w.Write("\r\n   <td style=\"width: 80px\"></td>\r\n");
						w.Write("   <td style=\"width: 126px\"></td>\r\n");
						w.Write("   <td style=\"width: 40px\"></td>\r\n");
						w.Write("    </tr>\r\n");
					}
					w.Write("\r\n   ");
					w.Write("         <tr>\r\n");
					w.Write("                <td colspan=\"6\">\r\n");
					w.Write("\t\t\t\t<asp:ValidationSummary id=\"FormsValidationSummary\" runat=\"server\" Width=\"500px\" DisplayMode=\"List\"></asp:ValidationSummary>\r\n");
					w.Write("                </td>\r\n");
					w.Write("            </tr>\r\n");
					w.Write("            <tr>\r\n");
					w.Write("                <td align=\"center\" colspan=\"6\">\r\n");
					w.Write("                  <table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"width: 335px\">\r\n");
					w.Write("                        <tr>\r\n");
					w.Write("                            <td align=\"left\" class=\"style3\" style=\"height: 6px\" valign=\"top\">\r\n");
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("\r\n                                <img height=\"6\" src=\"images/tab-1.gif\" width=\"9\" /></td>\r\n");
					}
					else
					{
						w.Write("\r\n                                <img height=\"6\" src=\"images/tab-3.gif\" width=\"9\" /></td>\r\n");
					}
					w.Write("\r\n                            <td align=\"left\" background=\"images/tab-2.gif\" class=\"style3\" style=\"width: 530px;\r\n");
					w.Write("                                height: 6px\" valign=\"top\">\r\n");
					w.Write("                                <img height=\"6\" src=\"images/tab-2.gif\" width=\"9\" /></td>\r\n");
					w.Write("                            <td align=\"left\" class=\"style3\" style=\"height: 6px\" valign=\"top\" width=\"4\">\r\n");
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("\r\n                                <img height=\"6\" src=\"images/tab-3.gif\" width=\"9\" /></td>\r\n");
					}
					else
					{
						w.Write("\r\n                                <img height=\"6\" src=\"images/tab-1.gif\" width=\"9\" /></td>\r\n");
					}
					w.Write("\r\n                        </tr>\r\n");
					w.Write("                        <tr>\r\n");
					w.Write("                            <td align=\"left\" background=\"images/tab-4.gif\" class=\"style3\" style=\"height: 27px\"\r\n");
					w.Write("                                valign=\"top\" width=\"9\">\r\n");
					w.Write("                                <img height=\"6\" src=\"images/tab-4.gif\" width=\"9\" /></td>\r\n");
					w.Write("                            <td align=\"center\" bgcolor=\"#e8e8e8\" class=\"style3\" style=\"width: 530px; height: 27px\"\r\n");
					w.Write("                                valign=\"middle\">\r\n");
					w.Write("                                &nbsp; &nbsp;<asp:Button ID=\"cmdSearch\" runat=\"server\" OnClick=\"cmdSearch_Click\" Text=");
					if (SystemDictionary.Internationalization.RightToLeft != 1)
					{
						w.Write("\"Search\" ");
					}
					else
					{
						w.Write("\"بـحـث\"");
					}
					w.Write(" Width=\"58px\" CssClass=\"btn\" />\r\n");
					w.Write("                                &nbsp;&nbsp;| &nbsp;&nbsp;<asp:Button ID=\"cmdSelect\" runat=\"server\" OnClick=\"cmdSelect_Click\" Text=");
					if (SystemDictionary.Internationalization.RightToLeft != 1)
					{
						w.Write("\"Select\" ");
					}
					else
					{
						w.Write("\"اختيار \"");
					}
					w.Write(" Width=\"58px\" CssClass=\"btn\"  />\r\n");
					w.Write("                                &nbsp; | &nbsp;&nbsp;<asp:Button ID=\"cmdAdd\" runat=\"server\" OnClick=\"cmdAdd_Click\" Text=");
					if (SystemDictionary.Internationalization.RightToLeft != 1)
					{
						w.Write("\"Add\" ");
					}
					else
					{
						w.Write("\"إضافـة \"");
					}
					w.Write(" Width=\"58px\" CssClass=\"btn\"  />\r\n");
					w.Write("                                &nbsp;&nbsp;\r\n");
					for (int g = 0; g < SysDic.Forms[f].Views.Count; g++)
					{
						if (SysDic.Forms[f].Views[g].Type == "Search")
						{
							for (int k = 0; k < SysDic.Forms[f].Views[g].Commands.Count; k++)
							{
								w.Write("\r\n                                | &nbsp;&nbsp;<asp:Button ID=\"cmd");
								w.EvaluateWrite(SysDic.Forms[f].Views[g].Commands[k].Name);
								w.Write("\" runat=\"server\" OnClick=\"cmd");
								w.EvaluateWrite(SysDic.Forms[f].Views[g].Commands[k].Name);
								w.Write("_Click\" Text=\"");
								w.EvaluateWrite(SysDic.Forms[f].Views[g].Commands[k].DisplayName);
								w.Write("\" Width=\"58px\" CssClass=\"btn\" />\r\n");
								w.Write("                                &nbsp;&nbsp;\r\n");
							}
						}
					}
					w.Write("\r\n                            </td>\r\n");
					w.Write("                            <td align=\"left\" background=\"images/tab-8.gif\" class=\"style3\" style=\"height: 27px\"\r\n");
					w.Write("                                valign=\"top\" width=\"9\">\r\n");
					w.Write("                                <img height=\"7\" src=\"images/tab-8.gif\" width=\"9\" /></td>\r\n");
					w.Write("                        </tr>\r\n");
					w.Write("                        <tr>\r\n");
					w.Write("                            <td align=\"left\" class=\"style3\" style=\"height: 7px\" valign=\"top\">\r\n");
					w.Write(" ");
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("\r\n                                <img height=\"7\" src=\"images/tab-7.gif\" width=\"9\" /></td>\r\n");
					}
					else
					{
						w.Write("\r\n                                <img height=\"7\" src=\"images/tab-5.gif\" width=\"9\" /></td>\r\n");
					}
					w.Write("\r\n                            <td align=\"left\" background=\"images/tab-6.gif\" class=\"style3\" style=\"width: 530px;\r\n");
					w.Write("                                height: 7px\" valign=\"top\">\r\n");
					w.Write("                                <img height=\"7\" src=\"images/tab-6.gif\" width=\"9\" /></td>\r\n");
					w.Write("                            <td align=\"left\" class=\"style3\" style=\"height: 7px\" valign=\"top\" width=\"4\">\r\n");
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("\r\n                                <img height=\"7\" src=\"images/tab-5.gif\" width=\"9\" /></td>\r\n");
					}
					else
					{
						w.Write("\r\n                               <img height=\"7\" src=\"images/tab-7.gif\" width=\"9\" /></td>\r\n");
					}
					w.Write("\r\n                        </tr>\r\n");
					w.Write("                    </table>\r\n");
					w.Write("                </td>\r\n");
					w.Write("            </tr>\r\n");
					w.Write("      </table>\r\n");
					if (SystemDictionary.Internationalization.RightToLeft == 1)
					{
						w.Write("\r\n                       </p></td>\r\n");
						w.Write("                    <td background=\"images/index_28.gif\"><img src=\"images/index_28.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
						w.Write("                  </tr>\r\n");
						w.Write("                  <tr>\r\n");
						w.Write("                    <td><img src=\"images/index_37.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
						w.Write("                    <td background=\"images/index_36.gif\"><img src=\"images/index_36.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
						w.Write("                    <td><img src=\"images/index_34.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
						w.Write("                  </tr>\r\n");
						w.Write("                </table></td>\r\n");
						w.Write("              </tr>\r\n");
						w.Write("              <tr>\r\n");
						w.Write("                <td><table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
						w.Write("                    <tr>\r\n");
						w.Write("                      <td width=\"9\"><img src=\"images/index_40.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n");
						w.Write("                      <td background=\"images/index_39.gif\"><b>النتائج</b></td>\r\n");
						w.Write("                      <td width=\"9\"><img src=\"images/index_38.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n");
						w.Write("                    </tr>\r\n");
						w.Write("                    <tr>\r\n");
						w.Write("                      <td background=\"images/index_33.gif\"><img src=\"images/index_33.gif\" width=\"9\" height=\"6\" alt=\"\"></td>\r\n");
						w.Write("                      <td>\r\n");
						w.Write("                         <asp:Panel ID=\"Panel1\" runat=\"server\" Height=\"50px\" ScrollBars=\"Horizontal\" Width=\"850\">\r\n");
						w.Write("                                                                    <asp:GridView ID=\"grdResults\" runat=\"server\" Height=\"12px\" Width=\"850\"  AutoGenerateColumns=\"False\" PageSize=\"5\" OnDataBound=\"grdResults_DataBound\" AllowPaging=\"True\" >\r\n");
						w.Write("                                                                        <Columns>\r\n");
						w.Write("                                                                            <asp:TemplateField HeaderText=\"اختيار\">\r\n");
						w.Write("                                                                                <ItemTemplate>\r\n");
						w.Write("                                                                                    <asp:CheckBox ID=\"ChkSelect\" runat=\"server\"  />\r\n");
						w.Write("                                                                                </ItemTemplate>\r\n");
						w.Write("                                                                                 <ItemStyle Width=\"2%\" />\r\n");
						w.Write("                                                                                ");
						w.Write("                                                                            </asp:TemplateField>\r\n");
						w.Write("                                                                            <asp:BoundField DataField=\"ID\" HeaderText=\"ID\" ReadOnly=\"True\" Visible=\"False\" />\r\n");
						w.Write("\t\t\t\t\t\t\t\t\t    <asp:BoundField ReadOnly=\"True\" >\r\n");
						w.Write("                                                                            <ItemStyle HorizontalAlign=\"Center\" Width=\"1%\" />\r\n");
						w.Write("                                                                             </asp:BoundField>\t\t\t\t\t\t\t\t\t");
						for (int gg = 0; gg < SysDic.Forms[f].Views.Count; gg++)
						{
							w.Write("\r\n                                                                            ");
							if (SysDic.Forms[f].Views[gg].Type == "Search")
							{
								w.Write("\r\n                                                                            ");
								for (int hh = 0; hh < SysDic.Forms[f].Views[gg].Fields.Count; hh++)
								{
									w.Write("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
									if (hh != SysDic.Forms[f].Views[gg].Fields.Count - 1)
									{
										w.Write("\r\n\t                                                                        <asp:BoundField DataField=\"");
										w.EvaluateWrite(SysDic.Forms[f].Views[gg].Fields[hh].Name);
										w.Write("\" HeaderText=\"");
										w.EvaluateWrite(SysDic.Forms[f].Views[gg].Fields[hh].DisplayName);
										w.Write("\" ReadOnly=\"True\" ><ItemStyle HorizontalAlign=\"Center\" /></asp:BoundField>\r\n");
										w.Write("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
									}
									else
									{
										w.Write("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t<asp:BoundField DataField=\"");
										w.EvaluateWrite(SysDic.Forms[f].Views[gg].Fields[hh].Name);
										w.Write("\" HeaderText=\"");
										w.EvaluateWrite(SysDic.Forms[f].Views[gg].Fields[hh].DisplayName);
										w.Write("\" ReadOnly=\"True\" ><ItemStyle HorizontalAlign=\"Center\" />\r\n");
										w.Write("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
									}
									w.Write("\r\n                                                                            ");
								}
								w.Write("\r\n                                                                            ");
							}
							w.Write("\r\n                                                                            ");
						}
						w.Write("\r\n                                                                               ");
						w.Write("                                                                            </asp:BoundField>\r\n");
						w.Write("                                                                            <asp:TemplateField HeaderText=\"\" >\r\n");
						w.Write("                                                                                <ItemTemplate>\r\n");
						w.Write("                                                                                    <A onclick=\"toggleManualMenu('row<%#DataBinder.Eval(Container.DataItem,\"ID\") %>')\" href=\"JavaScript:;\"><IMG border=\"0\" loop=\"0\" src=\"images\\btn-control.jpg\"></A><input id=\"row<%#DataBinder.Eval(Container.DataItem,\"ID\") %>\" type=\"hidden\" style=\"width: 1px\"  />\r\n");
						w.Write("                                                                                </ItemTemplate>\r\n");
						w.Write("                                                                                <ItemStyle Height=\"16px\" HorizontalAlign=\"Justify\" VerticalAlign=\"Middle\" Width=\"1%\" />\r\n");
						w.Write("                                                                            </asp:TemplateField>\r\n");
						w.Write("                                                                        </Columns>\r\n");
						w.Write("                                                                        <PagerSettings FirstPageText=\"First\" LastPageText=\"Last\"\r\n");
						w.Write("                                                                            NextPageText=\"Next\" PreviousPageText=\"Previous\" />\r\n");
						w.Write("                                                                        ");
						w.Write("                                                                        <PagerStyle  ForeColor=\"Black\" HorizontalAlign=\"Center\" />\r\n");
						w.Write("                                                                        <HeaderStyle CssClass = \"record-TD\" HorizontalAlign=\"Center\" />\r\n");
						w.Write("                                                                        <PagerTemplate>\r\n");
						w.Write("                                            ");
						w.Write("                                                                             <asp:LinkButton ID=\"lnkPrev\" runat=\"server\" CommandArgument=\"Prev\" CommandName=\"Page\"\r\n");
						w.Write("                                                                          Font-Underline=\"False\"  ForeColor = \"#0655A3\" OnCommand=\"Links_Command\" ><< رجـوع</asp:LinkButton>\r\n");
						w.Write("                                                                         <asp:Label ID=\"lblcount\" runat=\"server\" Text=\"Label\" Width=\"73px\" ForeColor = \"#0655A3\"></asp:Label>\r\n");
						w.Write("                                                                         <asp:LinkButton ID=\"lnkNext\" runat=\"server\" CommandArgument=\"Next\"  CommandName=\"Page\"\r\n");
						w.Write("                                                                         Font-Underline=\"False\"  ForeColor = \"#0655A3\" OnCommand=\"Links_Command\" > التـالي>></asp:LinkButton><br />\r\n");
						w.Write("                                                                        <br />\r\n");
						w.Write("                                                                        <asp:Label ID=\"Label4\" runat=\"server\" Text=\" الانتقال إلى الصفحة\" Width=\"94px\" ForeColor = \"#0655A3\"></asp:Label>\r\n");
						w.Write("                                                                       <asp:DropDownList ID=\"ddlPages\" runat=\"server\" AutoPostBack=\"True\"\r\n");
						w.Write("                                                                        Width=\"33px\" OnSelectedIndexChanged=\"ddlPages_SelectedIndexChanged\">\r\n");
						w.Write("                                                                       </asp:DropDownList>\r\n");
						w.Write("                                                                       </PagerTemplate>\r\n");
						w.Write("                                                                      ");
						w.Write("                                                                    </asp:GridView></asp:Panel></td>\r\n");
						w.Write("                      <td background=\"images/index_28.gif\"><img src=\"images/index_28.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
						w.Write("                    </tr>\r\n");
						w.Write("                    <tr>\r\n");
						w.Write("                      <td><img src=\"images/index_37.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
						w.Write("                      <td background=\"images/index_36.gif\"><img src=\"images/index_36.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
						w.Write("                      <td><img src=\"images/index_34.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
						w.Write("                    </tr>\r\n");
					}
					else
					{
						w.Write("\r\n                    </p> <p>&nbsp;</p></td>\r\n");
						w.Write("                    <td background=\"images/index_33.gif\"><img src=\"images/index_33.gif\" width=\"9\" height=\"6\" alt=\"\"></td>\r\n");
						w.Write("                    </tr>\r\n");
						w.Write("                    <tr>\r\n");
						w.Write("                      <td><img src=\"images/index_34.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
						w.Write("                      <td background=\"images/index_36.gif\"><img src=\"images/index_36.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
						w.Write("                      <td><img src=\"images/index_37.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
						w.Write("                    </tr>\r\n");
						w.Write("                  </table></td>\r\n");
						w.Write("                </tr>\r\n");
						w.Write("                <tr>\r\n");
						w.Write("                  <td><table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
						w.Write("                      <tr>\r\n");
						w.Write("                        <td width=\"9\"><img src=\"images/index_38.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n");
						w.Write("                        <td background=\"images/index_39.gif\"><b>Results</b></td>\r\n");
						w.Write("                        <td width=\"9\"><img src=\"images/index_40.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n");
						w.Write("                      </tr>\r\n");
						w.Write("                      <tr>\r\n");
						w.Write("                        <td background=\"images/index_28.gif\"><img src=\"images/index_28.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
						w.Write("                        ");
						w.Write("                                                                        <td><asp:Panel ID=\"Panel1\" runat=\"server\" Height=\"50px\" ScrollBars=\"Horizontal\" Width=\"850\">\r\n");
						w.Write("                                                                    <asp:GridView ID=\"grdResults\" runat=\"server\" Height=\"12px\" Width=\"850px\" AutoGenerateColumns=\"False\" PageSize=\"5\" OnDataBound=\"grdResults_DataBound\" AllowPaging=\"True\" >\r\n");
						w.Write("                                                                        <Columns>\r\n");
						w.Write("                                                                            <asp:TemplateField HeaderText= \"Select\">\r\n");
						w.Write("                                                                                <ItemTemplate>\r\n");
						w.Write("                                                                                    <asp:CheckBox ID=\"ChkSelect\" runat=\"server\"  />\r\n");
						w.Write("                                                                                </ItemTemplate>\r\n");
						w.Write("                                                                                 <ItemStyle Width=\"2%\" />\r\n");
						w.Write("                                                                                <HeaderStyle Width=\"10px\" />\r\n");
						w.Write("                                                                            </asp:TemplateField>\r\n");
						w.Write("                                                                            <asp:BoundField DataField=\"ID\" HeaderText=\"ID\" ReadOnly=\"True\" Visible=\"False\" />\r\n");
						w.Write("                                                                             <asp:BoundField ReadOnly=\"true\" />\r\n");
						w.Write("\t\t\t\t\t\t\t\t\t\t<asp:BoundField ReadOnly=\"True\" >\r\n");
						w.Write("                                                                               <ItemStyle HorizontalAlign=\"Center\" Width=\"1%\" />\r\n");
						w.Write("                                                                                 </asp:BoundField>\t\t\t\t\t\t\t\t\t");
						for (int gg = 0; gg < SysDic.Forms[f].Views.Count; gg++)
						{
							w.Write("\r\n                                                                            ");
							if (SysDic.Forms[f].Views[gg].Type == "Search")
							{
								w.Write("\r\n                                                                            ");
								for (int hh = 0; hh < SysDic.Forms[f].Views[gg].Fields.Count; hh++)
								{
									w.Write("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
									if (hh != SysDic.Forms[f].Views[gg].Fields.Count - 1)
									{
										w.Write("\r\n\t                                                                        <asp:BoundField DataField=\"");
										w.EvaluateWrite(SysDic.Forms[f].Views[gg].Fields[hh].Name);
										w.Write("\" HeaderText=\"");
										w.EvaluateWrite(SysDic.Forms[f].Views[gg].Fields[hh].DisplayName);
										w.Write("\" ReadOnly=\"True\" />\r\n");
										w.Write("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
									}
									else
									{
										w.Write("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t<asp:BoundField DataField=\"");
										w.EvaluateWrite(SysDic.Forms[f].Views[gg].Fields[hh].Name);
										w.Write("\" HeaderText=\"");
										w.EvaluateWrite(SysDic.Forms[f].Views[gg].Fields[hh].DisplayName);
										w.Write("\" ReadOnly=\"True\" >\r\n");
										w.Write("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
									}
									w.Write("\r\n                                                                            ");
								}
								w.Write("\r\n                                                                            ");
							}
							w.Write("\r\n                                                                            ");
						}
						w.Write("\r\n                                                                                                                    ");
						w.Write("                                                                                <ItemStyle Width=\"8px\" />\r\n");
						w.Write("                                                                            </asp:BoundField>\r\n");
						w.Write("                                                                            <asp:TemplateField HeaderText=\"\" >\r\n");
						w.Write("                                                                                <ItemTemplate>\r\n");
						w.Write("                                                                                    <A onclick=\"toggleManualMenu('row<%#DataBinder.Eval(Container.DataItem,\"ID\") %>')\" href=\"JavaScript:;\"><IMG border=\"0\" loop=\"0\" src=\"images\\btn-control.jpg\"></A><input id=\"row<%#DataBinder.Eval(Container.DataItem,\"ID\") %>\" type=\"hidden\" style=\"width: 1px\"  />\r\n");
						w.Write("                                                                                </ItemTemplate>\r\n");
						w.Write("                                                                                <ItemStyle Height=\"16px\" HorizontalAlign=\"Justify\" VerticalAlign=\"Middle\" Width=\"1%\" />\r\n");
						w.Write("                                                                            </asp:TemplateField>\r\n");
						w.Write("                                                                        </Columns>\r\n");
						w.Write("                                                                        <PagerSettings FirstPageText=\"First\" LastPageText=\"Last\"\r\n");
						w.Write("                                                                            NextPageText=\"Next\" PreviousPageText=\"Previous\" />\r\n");
						w.Write("                                                                        ");
						w.Write("                                                                        <PagerStyle  ForeColor=\"Black\" HorizontalAlign=\"Center\" />\r\n");
						w.Write("                                                                        <HeaderStyle CssClass = \"record-TD\" HorizontalAlign=\"Center\" />\r\n");
						w.Write("                                                                        <PagerTemplate>\r\n");
						w.Write("                                                                       ");
						w.Write("                                                                            <asp:LinkButton ID=\"lnkPrev\" runat=\"server\"  ForeColor = \"#0655A3\" Font-Underline=\"False\" CommandArgument=\"Prev\" CommandName=\"Page\" OnCommand =\"Links_Command\"><< Prev</asp:LinkButton>\r\n");
						w.Write("                                                                            <asp:Label ID=\"lblcount\" runat=\"server\" Text=\"\" Width=\"73px\"></asp:Label>\r\n");
						w.Write("                                                                            <asp:LinkButton ID=\"lnkNext\" runat=\"server\"  ForeColor = \"#0655A3\" Font-Underline=\"False\" CommandArgument=\"Next\" CommandName=\"Page\" OnCommand =\"Links_Command\">Next >></asp:LinkButton><br />\r\n");
						w.Write("                                                                            <asp:Label ID=\"Label4\" runat=\"server\" Text=\"Go to Page\" Width=\"73px\"></asp:Label>\r\n");
						w.Write("                                                                            <asp:DropDownList ID=\"ddlPages\" runat=\"server\" AutoPostBack=\"True\" OnSelectedIndexChanged=\"ddlPages_SelectedIndexChanged\"\r\n");
						w.Write("                                                                                Width=\"48px\">\r\n");
						w.Write("                                                                            </asp:DropDownList>\r\n");
						w.Write("                                                                        </PagerTemplate>\r\n");
						w.Write("                                                                      ");
						w.Write("                                                                    </asp:GridView></asp:Panel>\r\n");
						w.Write("                                                                            ");
						w.Write("                                                                    </td>\r\n");
						w.Write("                        <td background=\"images/index_33.gif\"><img src=\"images/index_33.gif\" width=\"9\" height=\"6\" alt=\"\"></td>\r\n");
						w.Write("                      </tr>\r\n");
						w.Write("                      <tr>\r\n");
						w.Write("                        <td><img src=\"images/index_34.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
						w.Write("                        <td background=\"images/index_36.gif\"><img src=\"images/index_36.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
						w.Write("                        <td><img src=\"images/index_37.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
						w.Write("                         </tr>\r\n");
					}
					w.Write("\r\n                </table></td>\r\n");
					w.Write("              </tr>\r\n");
					w.Write("            </table></td>\r\n");
					w.Write("          </tr>\r\n");
					w.Write("        </table></td>\r\n");
					w.Write("      </tr>\r\n");
					w.Write("    </table>      </td>\r\n");
					w.Write("  </tr>\r\n");
					w.Write("</table>\r\n");
					w.Write("<table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
					w.Write("  <tr align=\"left\" valign=\"top\">\r\n");
					w.Write("    <td width=\"113\" background=\"images/index_05.gif\"><img src=\"images/index_53.gif\" width=\"113\" height=\"41\" alt=\"\"></td>\r\n");
					w.Write("    <td background=\"images/index_52.gif\">&nbsp;</td>\r\n");
					w.Write("  </tr>\r\n");
					w.Write("</table>\r\n");
					w.Write("  </form>\r\n");
					w.Write(" <table id=\"Timer\" bgcolor=\"#f3f3f3\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"border-right: #000099 thin solid;\r\n");
					w.Write("        border-top: #000099 thin solid; display: none; z-index: 4; border-left: #000099 thin solid;\r\n");
					w.Write("        width: 130px; border-bottom: #000099 thin solid; position: absolute; background-color: #f3f3f3\">\r\n");
					w.Write("        <tbody>\r\n");
					w.Write("            <tr>\r\n");
					w.Write("                <td colspan=\"7\" valign=\"center\">\r\n");
					w.Write("          ");
					w.Write("                                    <!-- minute combo box -->\r\n");
					w.Write("                    <select id=\"minute\" class = \"Form\">\r\n");
					w.Write("                        <script  type =\"text/javascript\" language=\"JavaScript\">\r\n");
					w.Write("\t\t// Select current minute.\r\n");
					w.Write("\t\tfor (var intLoop = 0; intLoop < 60; intLoop++){\r\n");
					w.Write("\t\tif (intLoop < 10)\r\n");
					w.Write("\t\tdocument.write(\"<OPTION \" +\t(minute == intLoop ? \"Selected\" : \"\") + \"> 0\" + intLoop);\r\n");
					w.Write("\t\telse\r\n");
					w.Write("\t\t\tdocument.write(\"<OPTION \" + (minute == intLoop ? \"Selected\" : \"\") + \">\" + intLoop);\r\n");
					w.Write("\t\t");
					w.Write("\t\t\t}\r\n");
					w.Write("                        </script>\r\n");
					w.Write("                    </select>\r\n");
					w.Write("                                              <!-- hour combo box -->\r\n");
					w.Write("                    <select id=\"hour\" class = \"Form\">\r\n");
					w.Write("                        <script type =\"text/javascript\" language=\"JavaScript\">\r\n");
					w.Write("\t\t// Select current hour.\r\n");
					w.Write("\t\tfor (var intLoop = 1; intLoop < 13; intLoop++)\r\n");
					w.Write("\t\tif (intLoop < 10)\r\n");
					w.Write("\t\tdocument.write(\"<OPTION \" +\t(hour == intLoop ? \"Selected\" : \"\") + \"> 0\" + intLoop);\r\n");
					w.Write("\t\telse\r\n");
					w.Write("\t\t\tdocument.write(\"<OPTION \" +\t(hour == intLoop ? \"Selected\" : \"\") + \">\" + intLoop);\r\n");
					w.Write("                        </script>\r\n");
					w.Write("                    </select>\r\n");
					w.Write("                                    <!-- part combo box -->\r\n");
					w.Write("                    <select id=\"part\" class = \"Form\">\r\n");
					w.Write("                        <script type =\"text/javascript\" language=\"JavaScript\">\r\n");
					w.Write("         document.write(\"<OPTION \" +\t(part == 0 ? \"Selected\" : \"\") + \">AM\" );\r\n");
					w.Write("         document.write(\"<OPTION \" +\t(part == 1 ? \"Selected\" : \"\") + \">PM\" );\r\n");
					w.Write("                        </script>\r\n");
					w.Write("                    </select>\r\n");
					w.Write("                </td>\r\n");
					w.Write("            </tr>\r\n");
					w.Write("            <tr>\r\n");
					w.Write("                <td align=\"center\" colspan=\"4\"  class = \"record\">\r\n");
					w.Write("                    <a href=\"javascript:getNow();\">\r\n");
					w.Write("                                    Now </a>\r\n");
					w.Write("                </td>\r\n");
					w.Write("                <td align=\"center\" colspan=\"2\" class = \"record\">\r\n");
					w.Write("                    <a href=\"javascript:HideTimer();\">Apply</a></td><td align=\"right\" colspan=\"1\" class =\"record\">\r\n");
					w.Write("                    <a href=\"javascript:ClearTimer();\">\r\n");
					w.Write("                        Clear</a></td>\r\n");
					w.Write("            </tr>\r\n");
					w.Write("        </tbody>\r\n");
					w.Write("    </table>\r\n");
					w.Write("    <table id=\"calendar\" bgcolor=\"#f3f3f3\" border=\"1\" cellpadding=\"0\" cellspacing=\"0\"\r\n");
					w.Write("        style=\"border-right: #000099 thin solid; border-top: #000099 thin solid; display: none;\r\n");
					w.Write("        z-index: 4; border-left: #000099 thin solid; border-bottom: #000099 thin solid;\r\n");
					w.Write("        position: absolute; background-color: #f3f3f3\">\r\n");
					w.Write("        <tbody>\r\n");
					w.Write("            <tr>\r\n");
					w.Write("                <td colspan=\"7\" valign=\"center\">\r\n");
					w.Write("                                    <!-- Month combo box -->\r\n");
					w.Write("                    <select id=\"month\" class = \"Form\" onchange=\"newCalendar()\">\r\n");
					w.Write("                        <script type =\"text/javascript\" language=\"JavaScript\">\r\n");
					w.Write("\t\t// Output months into the document.\r\n");
					w.Write("\t\t// Select current month.\r\n");
					w.Write("\t\tfor (var intLoop = 0; intLoop < months.length; intLoop++)\r\n");
					w.Write("\t\t\tdocument.write(\"<OPTION \" +\t(today.month == intLoop ? \"Selected\" : \"\") + \">\" + months[intLoop]);\r\n");
					w.Write("                        </script>\r\n");
					w.Write("                    </select>\r\n");
					w.Write("                                    <!-- Year combo box -->\r\n");
					w.Write("                    <select id=\"year\" class = \"Form\" onchange=\"newCalendar()\">\r\n");
					w.Write("                        <script  type =\"text/javascript\" language=\"JavaScript\">\r\n");
					w.Write("\t\t// Output years into the document.\r\n");
					w.Write("\t\t// Select current year.\r\n");
					w.Write("\t\tfor (var intLoop = 1900; intLoop < 2028; intLoop++)\r\n");
					w.Write("\t\t\tdocument.write(\"<OPTION \" + (today.year == intLoop ? \"Selected\" : \"\") + \">\" + intLoop);\r\n");
					w.Write("                        </script>\r\n");
					w.Write("                    </select>\r\n");
					w.Write("                </td>\r\n");
					w.Write("            </tr>\r\n");
					w.Write("            <tr class=\"days\">\r\n");
					w.Write("                                <!-- Generate column for each day. -->\r\n");
					w.Write("                <script type =\"text/javascript\" language=\"JavaScript\">\r\n");
					w.Write("\t// Output days.\r\n");
					w.Write("\tfor (var intLoop = 0; intLoop < days.length; intLoop++)\r\n");
					w.Write("\t\tdocument.write(\"<TD class =record-TD >\" + days[intLoop] + \"</TD>\");\r\n");
					w.Write("                </script>\r\n");
					w.Write("            </tr>\r\n");
					w.Write("        </tbody>\r\n");
					w.Write("        <tbody id=\"dayList\" class=\"dates\" onclick=\"getDate('')\" valign=\"center\">\r\n");
					w.Write("                            <!-- Generate grid for individual days. -->\r\n");
					w.Write("            <script type =\"text/javascript\" language=\"JavaScript\">\r\n");
					w.Write("\tfor (var intWeeks = 0; intWeeks < 6; intWeeks++)\r\n");
					w.Write("\t{\r\n");
					w.Write("\t\tdocument.write(\"<TR>\");\r\n");
					w.Write("\t\tfor (var intDays = 0; intDays < days.length; intDays++)\r\n");
					w.Write("\t\t\tdocument.write(\"<TD class = record></TD>\");\r\n");
					w.Write("\t\tdocument.write(\"</TR>\");\r\n");
					w.Write("\t}\r\n");
					w.Write("            </script>\r\n");
					w.Write("                            <!-- Generate today day. -->\r\n");
					w.Write("        </tbody>\r\n");
					w.Write("        <tbody>\r\n");
					w.Write("            <tr>\r\n");
					w.Write("                <td id=\"todayday\" class=\"today\"  colspan=\"4\" onclick=\"getTodayDay()\">\r\n");
					w.Write("                </td>\r\n");
					w.Write("                <td align=\"right\" colspan=\"2\" class =\"record\">\r\n");
					w.Write("                    <a href=\"javascript:HideCalendar();\">\r\n");
					w.Write("                        Hide</a></td><td align=\"right\" colspan=\"1\" class =\"record\">\r\n");
					w.Write("                    <a href=\"javascript:ClearCalendar();\">\r\n");
					w.Write("                        Clear</a></td>\r\n");
					w.Write("            </tr>\r\n");
					w.Write("        </tbody>\r\n");
					w.Write("    </table>\r\n");
					w.Write("     <TABLE id=\"ManualMenu0\"     style =\"DISPLAY: none; POSITION: absolute; height: 31px; width: 56px;  \" >\r\n");
					w.Write("                                                                                                ");
					w.Write("                                                                <TBODY>\r\n");
					w.Write("  <TR>\r\n");
					w.Write("    <TD  class = \"record\" align =\"center\" style=\"width: 52px\" >\r\n");
					w.Write("    <A href=\"javascript:Do('Edit');\"  class = \"FBlue\">Edit</A></td>\r\n");
					w.Write("    </tr>\r\n");
					w.Write("    <tr><TD class = \"record\" align =\"center\" style=\"width: 52px\" ><A href=\"javascript:Do('Delete');\"  class = \"FBlue\">Delete</A></td></tr>\r\n");
					w.Write("    <tr><TD  class = \"record\" align =\"center\" style=\"width: 52px\" ><A href=\"javascript:Do('View');\" class = \"FBlue\">View</A></TD></TR>\r\n");
					w.Write("    ");
					for (int g = 0; g < SysDic.Forms[f].Views.Count; g++)
					{
						if (SysDic.Forms[f].Views[g].Type == "SearchCriteria")
						{
							for (int ff = 0; ff < SysDic.Forms.Count; ff++)
							{
								if ((SysDic.Forms[ff].ID != SysDic.Forms[f].ID) && (SysDic.Forms[ff].Views.Count > 0) && (SysDic.Forms[ff].Views[0].Type == "Data"))
								{
									for (int fg = 0; fg < SysDic.Forms[ff].Views.Count; fg++)
									{
										for (int fh = 0; fh < SysDic.Forms[ff].Views[fg].Fields.Count; fh++)
										{
											var other = SysDic.Forms[ff].Views[fg].Fields[fh];
											if (other.FieldClass == "Ordinary" && other.IsRelational && other.RelationType == "LookUp" && other.RelatedBizEntity.ID == SysDic.Forms[f].Views[g].ViewBizEntity.ID)
											{
												w.Write("\r\n<tr><TD  class = \"record\" align =\"center\" style=\"width: 52px\" ><A href=\"javascript:Do('");
												w.EvaluateWrite(other.FieldBizEntity.Name);
												w.Write("');\" class = \"FBlue\">");
												w.EvaluateWrite(other.FieldBizEntity.Name);
												w.Write("</A></TD></TR>\r\n");
											}
										}
									}
								}
							}
						}
					}
					w.Write("\r\n                                             ");
					w.Write("\t\t\t\t\t\t\t\t\t\t                          ");
					w.Write("                                                            </TBODY>\r\n");
					w.Write("                                                                                                          ");
					w.Write("\t\t\t\t\t\t\t\t\t\t\t\t</TABLE>\r\n");
					w.Write("</body>\r\n");
					w.Write("</html>\r\n");
					w.Write("           ");
					w.Close();
				}
			}
		}
	}
}
