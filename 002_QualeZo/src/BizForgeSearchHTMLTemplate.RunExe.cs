using System;
using System.Diagnostics;
using System.Collections;
using CodeModifierLib;


namespace QualeZo
{
	public partial class BizForgeSearchHTMLTemplate
	{
		public ArrayList RunExe()	
		{
			CodeModifierLib.EXEWorkSpace _Code = new CodeModifierLib.EXEWorkSpace();
					
			try
			{
				for(int i = 0;i<SysDic.Forms.Count;i++)
				{
					if(SysDic.Forms[i].Views.Count > 0)
					{
						
						if(SysDic.Forms[i].Views[0].Type == "Search" || SysDic.Forms[i].Views[0].Type == "SearchCriteria" )
						{
							
							_Code.StartNewWorkSpace( SysDic.Forms[i].Name+"Search.aspx");
							ArrayList originalColumns = new ArrayList();
							int panelNumber = 0;
							int fieldNumber = 0;
							int h = 0;
							FindFieldsGrouping(SysDic.Forms[i].Views[0],ref originalColumns);
							
							
						
							_Code.Write("<%@ Page language=\"C#\" CodeFile=\"");
							_Code.EvaluateWrite(SysDic.Forms[i].Name + "Search.aspx.cs");
							_Code.Write("\" Inherits=\"");
							_Code.EvaluateWrite("WinForm." + SysDic.Forms[i].Name);
							_Code.Write("Search\" %>\r\n");
							
							_Code.Write("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n");
							_Code.Write("<html xmlns=\"http://www.w3.org/1999/xhtml\"  >\r\n");
							_Code.Write("<head runat = \"server\" >\r\n");
							
							_Code.Write("    <title>");
							_Code.EvaluateWrite(SysDic.Forms[i].DisplayName);
							_Code.Write("</title>\r\n");
				
							   						
							_Code.Write("<style type=\"text/css\">\r\n");
							_Code.Write("<!--\r\n");
							_Code.Write(".DarkBlue-Small {\r\n");
							_Code.Write("\tfont-family: Tahoma;\r\n");
							_Code.Write("\tfont-size: 11px;\r\n");
							_Code.Write("\tcolor: #0655A3;\r\n");
							_Code.Write("}\r\n");
							_Code.Write("body {\r\n");
							_Code.Write("\tbackground-color: #F4F5F5;\r\n");
							_Code.Write("\tmargin-left: 0px;\r\n");
							_Code.Write("\tmargin-top: 0px;\r\n");
							_Code.Write("\tmargin-right: 0px;\r\n");
							_Code.Write("\tmargin-bottom: 0px;\r\n");
							_Code.Write("}\r\n");
							_Code.Write("-->\r\n");
							_Code.Write("</style>\r\n");
							_Code.Write("<link href=\"css.css\" rel=\"stylesheet\" type=\"text/css\"/>\r\n");
							_Code.Write("<meta content=\"Microsoft Visual Studio .NET 7.1\" name=\"GENERATOR\"/>\r\n");
							_Code.Write("\t\t<meta content=\"C#\" name=\"CODE_LANGUAGE\"/>\r\n");
							_Code.Write("\t\t<meta content=\"JavaScript\" name=\"vs_defaultClientScript\"/>\r\n");
							_Code.Write("\t\t<meta content=\"http://schemas.microsoft.com/intellisense/ie5\" name=\"vs_targetSchema\"/>\r\n");
							
							
							_Code.Write("</head>\r\n");
							_Code.Write("<body  dir=");
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("\"rtl\"");	
							}
							else
							{
								_Code.Write("\"ltr\"");	
							}
							_Code.Write(">\r\n");
							_Code.Write("<script type= \"text/javascript\" >\r\n");
							_Code.Write("<!--\r\n");
							_Code.Write("function Go(){return}\r\n");
							_Code.Write("/***********************************************************************\r\n");
							_Code.Write("    YOU CAN MANUALLY CHANGE THE MENU HERE, BUT BE VERY CAREFUL !\r\n");
							_Code.Write("***********************************************************************/\r\n");
							ArrayList menuArray = new ArrayList();
							ArrayList menuArrayLevel = new ArrayList();
							
							for(int j = 0; j<SysDic.Menus.Count;j++)
							{
								PrepareMenuArray(ref menuArray,ref menuArrayLevel,SysDic.Menus[j],j);
							}
							
							string menuName = "";
							int menuLevel = 1;
							for(int j = 0 ; j<menuArray.Count;j++)
							{
								_Code.Write("\r\n\tMenu");
								_Code.EvaluateWrite(GetMenuConcate(ref menuName,((SystemDictionary.Menu)menuArray[j]).Level,menuLevel,(System.Convert.ToInt32(menuArrayLevel[j])+1)));
								_Code.Write(" = new Array(\" ");
								_Code.EvaluateWrite(((SystemDictionary.Menu)menuArray[j]).DisplayName.ToString().Replace("*",""));
								_Code.Write(" \",\"");
								if(((SystemDictionary.Menu)menuArray[j]).FormName != null)
								{
									_Code.EvaluateWrite(((SystemDictionary.Menu)menuArray[j]).FormName);
									_Code.Write(".aspx");
								}
								_Code.Write("\",\"\",");
								_Code.EvaluateWrite(((SystemDictionary.Menu)menuArray[j]).Menus.Count);
								_Code.Write(",20,125);\r\n");
								
								menuLevel = ((SystemDictionary.Menu)menuArray[j]).Level;
							}
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("\r\nMenu");
								_Code.EvaluateWrite(SysDic.Menus.Count+1);
								_Code.Write(" = new Array(\"الرئيسية\",\"StartPage.aspx\",\"\",0,20,90);\r\n");
							}
							else
							{
								_Code.Write("\r\nMenu");
								_Code.EvaluateWrite(SysDic.Menus.Count+1);
								_Code.Write(" = new Array(\"Home\",\"StartPage.aspx\",\"\",0,20,90);\r\n");
							}
							_Code.Write("\r\nvar NoOffFirstLineMenus=");
							_Code.EvaluateWrite(SysDic.Menus.Count+1);
							_Code.Write(" ;\t// Number of first level items\r\n");
							_Code.Write("var LowBgColor='284E99';\t\t// Background color when mouse is not over\r\n");
							_Code.Write("var LowSubBgColor='284E99';\t// Background color when mouse is not over on subs\r\n");
							_Code.Write("var HighBgColor='284E99';\t// Background color when mouse is over\r\n");
							_Code.Write("var HighSubBgColor='b7defb';\t// Background color when mouse is over on subs\r\n");
							_Code.Write("var FontLowColor='ffffff';\t// Font color when mouse is not over\r\n");
							_Code.Write("var FontSubLowColor='ffffff';\t// Font color subs when mouse is not over\r\n");
							_Code.Write("var FontHighColor='b7defb';\t// Font color when mouse is over\r\n");
							_Code.Write("var FontSubHighColor='284E99';\t// Font color subs when mouse is over\r\n");
							_Code.Write("var BorderColor='FFFFFF';\t// Border color\r\n");
							_Code.Write("var BorderSubColor='FFFFFF';\t// Border color for subs\r\n");
							_Code.Write("var BorderWidth=1;\t\t// Border width\r\n");
							_Code.Write("var BorderBtwnElmnts=1;\t\t// Border between elements 1 or 0\r\n");
							_Code.Write("var FontFamily=\"Arial\"\t        // Font family menu items\r\n");
							_Code.Write("var FontSize=10;\t\t\t// Font size menu items\r\n");
							_Code.Write("var FontBold=1;\t\t\t// Bold menu items 1 or 0\r\n");
							_Code.Write("var FontItalic=0;\t\t// Italic menu items 1 or 0\r\n");
							_Code.Write("var MenuTextCentered='center';\t// Item text position 'left', 'center' or 'right'\r\n");
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("\r\nvar MenuCentered='right';\t// Menu horizontal position 'left', 'center' or 'right'\r\n");
							}
							else
							{
								_Code.Write("\r\nvar MenuCentered='left';\t// Menu horizontal position 'left', 'center' or 'right'\r\n");
							}
							_Code.Write("\r\nMenuVerticalCentered='top';\t// Menu vertical position 'top', 'middle','bottom' or static\r\n");
							_Code.Write("var ChildOverlap=.1;\t\t// horizontal overlap child/ parent\r\n");
							_Code.Write("var ChildVerticalOverlap=.1;\t// vertical overlap child/ parent\r\n");
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("\r\nvar StartTop=80;\t\t// Menu offset x coordinate\r\n");
								_Code.Write("var StartLeft=-160;\t\t// Menu offset y coordinate\r\n");
							}
							else
							{
								_Code.Write("\r\nvar StartTop=80;\t\t// Menu offset x coordinate\r\n");
								_Code.Write("var StartLeft=120;\t\t// Menu offset y coordinate\r\n");
							}
							_Code.Write("\r\nvar VerCorrect=0;\t\t// Multiple frames y correction\r\n");
							_Code.Write("var HorCorrect=0;\t\t// Multiple frames x correction\r\n");
							_Code.Write("var LeftPaddng=3;\t\t// Left padding\r\n");
							_Code.Write("var TopPaddng=3;\t\t// Top padding\r\n");
							_Code.Write("var FirstLineHorizontal=1;\t// SET TO 1 FOR HORIZONTAL MENU, 0 FOR VERTICAL\r\n");
							_Code.Write("var MenuFramesVertical=1;\t// Frames in cols or rows 1 or 0\r\n");
							_Code.Write("var DissapearDelay=1000;\t// delay before menu folds in\r\n");
							_Code.Write("var TakeOverBgColor=1;\t\t// Menu frame takes over background color subitem frame\r\n");
							_Code.Write("var FirstLineFrame='navig';\t// Frame where first level appears\r\n");
							_Code.Write("var SecLineFrame='space';\t// Frame where sub levels appear\r\n");
							_Code.Write("var DocTargetFrame='space';\t// Frame where target documents appear\r\n");
							_Code.Write("var TargetLoc='';\t\t// span id for relative positioning\r\n");
							_Code.Write("var HideTop=0;\t\t\t// Hide first level when loading new document 1 or 0\r\n");
							_Code.Write("var MenuWrap=1;\t\t\t// enables/ disables menu wrap 1 or 0\r\n");
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("\r\nvar RightToLeft=1;\t\t// enables/ disables right to left unfold 1 or 0\r\n");
							}
							else
							{
								_Code.Write("\r\nvar RightToLeft=0;\t\t// enables/ disables right to left unfold 1 or 0\r\n");
							}
							_Code.Write("\r\nvar UnfoldsOnClick=0;\t\t// Level 1 unfolds onclick/ onmouseover\r\n");
							_Code.Write("var WebMasterCheck=0;\t\t// menu tree checking on or off 1 or 0\r\n");
							_Code.Write("var ShowArrow=1;\t\t// Uses arrow gifs when 1\r\n");
							_Code.Write("var KeepHilite=0;\t\t// Keep selected path highligthed\r\n");
							_Code.Write("var Arrws=['tri.gif',5,10,'tridown.gif',10,5,'trileft.gif',5,10];\t// Arrow source, width and height\r\n");
							_Code.Write("/***********************************************************************\r\n");
							_Code.Write("   DO NOT EDIT ANYTHING BELOW THIS LINE - IT WILL BREAK THE SCRIPT !\r\n");
							_Code.Write("***********************************************************************/\r\n");
							_Code.Write("var AgntUsr=navigator.userAgent.toLowerCase();\r\n");
							_Code.Write("var DomYes=document.getElementById?1:0;\r\n");
							_Code.Write("var NavYes=AgntUsr.indexOf('mozilla')!=-1&&AgntUsr.indexOf('compatible')==-1?1:0;\r\n");
							_Code.Write("var ExpYes=AgntUsr.indexOf('msie')!=-1?1:0;\r\n");
							_Code.Write("var Opr=AgntUsr.indexOf('opera')!=-1?1:0;\r\n");
							_Code.Write("var Opr6orless=window.opera && navigator.userAgent.search(/opera.[1-6]/i)!=-1 //DynamicDrive.com added code\r\n");
							_Code.Write("var DomNav=DomYes&&NavYes?1:0;\r\n");
							_Code.Write("var DomExp=DomYes&&ExpYes?1:0;\r\n");
							_Code.Write("var Nav4=NavYes&&!DomYes&&document.layers?1:0;\r\n");
							_Code.Write("var Exp4=ExpYes&&!DomYes&&document.all?1:0;\r\n");
							_Code.Write("var PosStrt=(NavYes||ExpYes)&&!Opr6orless?1:0;\r\n");
							_Code.Write("var FrstLoc,ScLoc,DcLoc;\r\n");
							_Code.Write("var ScWinWdth,ScWinHght,FrstWinWdth,FrstWinHght;\r\n");
							_Code.Write("var ScLdAgainWin;\r\n");
							_Code.Write("var FirstColPos,SecColPos,DocColPos;\r\n");
							_Code.Write("var RcrsLvl=0;\r\n");
							_Code.Write("var FrstCreat=1,Loadd=0,Creatd=0,IniFlg,AcrssFrms=1;\r\n");
							_Code.Write("var FrstCntnr=null,CurrntOvr=null,CloseTmr=null;\r\n");
							_Code.Write("var CntrTxt,TxtClose,ImgStr;\r\n");
							_Code.Write("var Ztop=100;\r\n");
							_Code.Write("var ShwFlg=0;\r\n");
							_Code.Write("var M_StrtTp=StartTop,M_StrtLft=StartLeft;\r\n");
							_Code.Write("var StaticPos=0;\r\n");
							_Code.Write("var LftXtra=DomNav&&!Opr?LeftPaddng:0; //Changed for Opera\r\n");
							_Code.Write("var TpXtra=DomNav?TopPaddng:0;\r\n");
							_Code.Write("var M_Hide=Nav4?'hide':'hidden';\r\n");
							_Code.Write("var M_Show=Nav4?'show':'visible';\r\n");
							_Code.Write("var Par=parent.frames[0]&&FirstLineFrame!=SecLineFrame?parent:window;\r\n");
							_Code.Write("var Doc=Par.document;\r\n");
							_Code.Write("var Bod=Doc.body;\r\n");
							_Code.Write("var Trigger=NavYes&&!Opr?Par:Bod; //Changed for Opera\r\n");
							_Code.Write("MenuTextCentered=MenuTextCentered==1||MenuTextCentered=='center'?'center':MenuTextCentered==0||MenuTextCentered!='right'?'left':'right';\r\n");
							_Code.Write("WbMstrAlrts=[\"Item not defined: \",\"Item needs height: \",\"Item needs width: \"];\r\n");
							_Code.Write("function MainMenu()\r\n");
							_Code.Write("{\r\n");
							_Code.Write("if(Trigger.onload)Dummy=Trigger.onload;\r\n");
							_Code.Write("if(DomNav||Opr)Trigger.addEventListener('load',Go,false); //Changed for Opera\r\n");
							_Code.Write("else Trigger.onload=Go;\r\n");
							_Code.Write("}\r\n");
							_Code.Write("function Dummy(){return}\r\n");
							_Code.Write("function CnclSlct(){return false}\r\n");
							_Code.Write("function RePos(){\r\n");
							_Code.Write("\tFrstWinWdth=ExpYes?FrstLoc.document.body.clientWidth:FrstLoc.innerWidth;\r\n");
							_Code.Write("\tFrstWinHght=ExpYes?FrstLoc.document.body.clientHeight:FrstLoc.innerHeight;\r\n");
							_Code.Write("\tScWinWdth=ExpYes?ScLoc.document.body.clientWidth:ScLoc.innerWidth;\r\n");
							_Code.Write("\tScWinHght=ExpYes?ScLoc.document.body.clientHeight:ScLoc.innerHeight;\r\n");
							_Code.Write("\tif(MenuCentered=='justify'&&FirstLineHorizontal){\r\n");
							_Code.Write("\t\tFrstCntnr.style.width=FrstWinWdth;\r\n");
							_Code.Write("\t\tClcJus();\r\n");
							_Code.Write("\t\tvar P=FrstCntnr.FrstMbr,W=Menu1[5],i;\r\n");
							_Code.Write("\t\tfor(i=0;i<NoOffFirstLineMenus;i++){P.style.width=W;P=P.PrvMbr}}\r\n");
							_Code.Write("\tStaticPos=-1;\r\n");
							_Code.Write("\tif(TargetLoc)ClcTrgt();\r\n");
							_Code.Write("\tif(MenuCentered)ClcLft();\r\n");
							_Code.Write("\tif(MenuVerticalCentered)ClcTp();\r\n");
							_Code.Write("\tPosMenu(FrstCntnr,StartTop,StartLeft)}\r\n");
							_Code.Write("function UnLoaded(){\r\n");
							_Code.Write("\tif(CloseTmr)clearTimeout(CloseTmr);\r\n");
							_Code.Write("\tLoadd=0; Creatd=0;\r\n");
							_Code.Write("\tif(HideTop){\r\n");
							_Code.Write("\t\tvar FCStyle=Nav4?FrstCntnr:FrstCntnr.style;\r\n");
							_Code.Write("\t\tFCStyle.visibility=M_Hide}}\r\n");
							_Code.Write("function ReDoWhole(){\r\n");
							_Code.Write("\tif(ScWinWdth!=ScLoc.innerWidth||ScWinHght!=ScLoc.innerHeight||FrstWinWdth!=FrstLoc.innerWidth||FrstWinHght!=FrstLoc.innerHeight)Doc.location.reload()}\r\n");
							_Code.Write("function Check(WMnu,NoOf){\r\n");
							_Code.Write("\tvar i,array,ArrayLoc;\r\n");
							_Code.Write("\tArrayLoc=parent.frames[0]?parent.frames[FirstLineFrame]:self;\r\n");
							_Code.Write("\tfor(i=0;i<NoOf;i++){\r\n");
							_Code.Write("\t\tarray=WMnu+eval(i+1);\r\n");
							_Code.Write("\t\tif(!ArrayLoc[array]){WbMstrAlrt(0,array); return false}\r\n");
							_Code.Write("\t\tif(i==0){\tif(!ArrayLoc[array][4]){WbMstrAlrt(1,array); return false}\r\n");
							_Code.Write("\t\t\tif(!ArrayLoc[array][5]){WbMstrAlrt(2,array); return false}}\r\n");
							_Code.Write("\t\tif(ArrayLoc[array][3])if(!Check(array+'_',ArrayLoc[array][3])) return false}\r\n");
							_Code.Write("\treturn true}\r\n");
							_Code.Write("function WbMstrAlrt(No,Xtra){\r\n");
							_Code.Write("\treturn confirm(WbMstrAlrts[No]+Xtra+'   ')}\r\n");
							_Code.Write("function Go(){\r\n");
							_Code.Write("\tDummy();\r\n");
							_Code.Write("\tif(Loadd||!PosStrt)return;\r\n");
							_Code.Write("\tBeforeStart();\r\n");
							_Code.Write("\tCreatd=0; Loadd=1;\r\n");
							_Code.Write("\tstatus='Building menu';\r\n");
							_Code.Write("\tif(FrstCreat){\r\n");
							_Code.Write("\t\tif(FirstLineFrame ==\"\" || !parent.frames[FirstLineFrame]){\r\n");
							_Code.Write("\t\t\tFirstLineFrame=SecLineFrame;\r\n");
							_Code.Write("\t\t\tif(FirstLineFrame ==\"\" || !parent.frames[FirstLineFrame]){\r\n");
							_Code.Write("\t\t\t\tFirstLineFrame=SecLineFrame=DocTargetFrame;\r\n");
							_Code.Write("\t\t\t\tif(FirstLineFrame ==\"\" || !parent.frames[FirstLineFrame])FirstLineFrame=SecLineFrame=DocTargetFrame=''}}\r\n");
							_Code.Write("\t\tif(SecLineFrame ==\"\" || !parent.frames[SecLineFrame]){\r\n");
							_Code.Write("\t\t\tSecLineFrame=DocTargetFrame;\r\n");
							_Code.Write("\t\t\tif(SecLineFrame ==\"\" || !parent.frames[SecLineFrame])SecLineFrame=DocTargetFrame=FirstLineFrame}\r\n");
							_Code.Write("\t\tif(DocTargetFrame ==\"\" || !parent.frames[DocTargetFrame])DocTargetFrame=SecLineFrame;\r\n");
							_Code.Write("\t\tif(WebMasterCheck){\tif(!Check('Menu',NoOffFirstLineMenus)){status='build aborted';return}}\r\n");
							_Code.Write("\t\tFrstLoc=FirstLineFrame!=\"\"?parent.frames[FirstLineFrame]:window;\r\n");
							_Code.Write("\t\tScLoc=SecLineFrame!=\"\"?parent.frames[SecLineFrame]:window;\r\n");
							_Code.Write("\t\tDcLoc=DocTargetFrame!=\"\"?parent.frames[DocTargetFrame]:window;\r\n");
							_Code.Write("\t\tif (FrstLoc==ScLoc) AcrssFrms=0;\r\n");
							_Code.Write("\t\tif (AcrssFrms)FirstLineHorizontal=MenuFramesVertical?0:1;\r\n");
							_Code.Write("\t\tFrstWinWdth=ExpYes?FrstLoc.document.body.clientWidth:FrstLoc.innerWidth;\r\n");
							_Code.Write("\t\tFrstWinHght=ExpYes?FrstLoc.document.body.clientHeight:FrstLoc.innerHeight;\r\n");
							_Code.Write("\t\tScWinWdth=ExpYes?ScLoc.document.body.clientWidth:ScLoc.innerWidth;\r\n");
							_Code.Write("\t\tScWinHght=ExpYes?ScLoc.document.body.clientHeight:ScLoc.innerHeight;\r\n");
							_Code.Write("\t\tif(Nav4){\tCntrTxt=MenuTextCentered!='left'?\"<div align='\"+MenuTextCentered+\"'>\":\"\";\r\n");
							_Code.Write("\t\t\tTxtClose=\"</font>\"+MenuTextCentered!='left'?\"</div>\":\"\"}}\r\n");
							_Code.Write("\tFirstColPos=Nav4?FrstLoc.document:FrstLoc.document.body;\r\n");
							_Code.Write("\tSecColPos=Nav4?ScLoc.document:ScLoc.document.body;\r\n");
							_Code.Write("\tDocColPos=Nav4?DcLoc.document:ScLoc.document.body;\r\n");
							_Code.Write("\tif (TakeOverBgColor)FirstColPos.bgColor=AcrssFrms?SecColPos.bgColor:DocColPos.bgColor;\r\n");
							_Code.Write("\tif(MenuCentered=='justify'&&FirstLineHorizontal)ClcJus();\r\n");
							_Code.Write("\tif(FrstCreat){\r\n");
							_Code.Write("\t\tFrstCntnr=CreateMenuStructure('Menu',NoOffFirstLineMenus);\r\n");
							_Code.Write("\t\tFrstCreat=AcrssFrms?0:1}\r\n");
							_Code.Write("\telse CreateMenuStructureAgain('Menu',NoOffFirstLineMenus);\r\n");
							_Code.Write("\tif(TargetLoc)ClcTrgt();\r\n");
							_Code.Write("\tif(MenuCentered)ClcLft();\r\n");
							_Code.Write("\tif(MenuVerticalCentered)ClcTp();\r\n");
							_Code.Write("\tPosMenu(FrstCntnr,StartTop,StartLeft);\r\n");
							_Code.Write("\tIniFlg=1;\r\n");
							_Code.Write("\tInitiate();\r\n");
							_Code.Write("\tCreatd=1;\r\n");
							_Code.Write("\tif (AcrssFrms) \t//Added for Opera\r\n");
							_Code.Write("\t\t{\t //Added for Opera\r\n");
							_Code.Write("\t\tScLdAgainWin=ExpYes?ScLoc.document.body:ScLoc;\r\n");
							_Code.Write("\t\tScLdAgainWin.onunload=UnLoaded;\r\n");
							_Code.Write("\t\t}\t //Added for Opera\r\n");
							_Code.Write("\tTrigger.onresize=Nav4?ReDoWhole:RePos;\r\n");
							_Code.Write("\tAfterBuild();\r\n");
							_Code.Write("\tif(MenuVerticalCentered=='static'&&!AcrssFrms)setInterval('KeepPos()',250);\r\n");
							_Code.Write("\tstatus='Menu ready for use'}\r\n");
							_Code.Write("function KeepPos(){\r\n");
							_Code.Write("\tvar TS=ExpYes?FrstLoc.document.body.scrollTop:FrstLoc.pageYOffset;\r\n");
							_Code.Write("\tif(TS!=StaticPos){\r\n");
							_Code.Write("\t\tvar FCStyle=Nav4?FrstCntnr:FrstCntnr.style;\r\n");
							_Code.Write("\t\tFCStyle.top=FrstCntnr.OrgTop=StartTop+TS;StaticPos=TS}}\r\n");
							_Code.Write("function ClcJus(){\r\n");
							_Code.Write("\tvar a=BorderBtwnElmnts?1:2,b=BorderBtwnElmnts?BorderWidth:0;\r\n");
							_Code.Write("\tvar Size=Math.round(((FrstWinWdth-a*BorderWidth)/NoOffFirstLineMenus)-b),i,j;\r\n");
							_Code.Write("\tfor(i=1;i<NoOffFirstLineMenus+1;i++){j=eval('Menu'+i);j[5]=Size}\r\n");
							_Code.Write("\tStartLeft=0}\r\n");
							_Code.Write("function ClcTrgt(){\r\n");
							_Code.Write("\tvar TLoc=Nav4?FrstLoc.document.layers[TargetLoc]:DomYes?FrstLoc.document.getElementById(TargetLoc):FrstLoc.document.all[TargetLoc];\r\n");
							_Code.Write("\tStartTop=M_StrtTp;\r\n");
							_Code.Write("\tStartLeft=M_StrtLft;\r\n");
							_Code.Write("\tif(DomYes){\r\n");
							_Code.Write("\t\twhile(TLoc){StartTop+=TLoc.offsetTop;StartLeft+=TLoc.offsetLeft;TLoc=TLoc.offsetParent}}\r\n");
							_Code.Write("\telse{\tStartTop+=Nav4?TLoc.pageY:TLoc.offsetTop;StartLeft+=Nav4?TLoc.pageX:TLoc.offsetLeft}}\r\n");
							_Code.Write("function ClcLft(){\r\n");
							_Code.Write("\tif(MenuCentered!='left'&&MenuCentered!='justify'){\r\n");
							_Code.Write("\t\tvar Size=FrstWinWdth-(!Nav4?parseInt(FrstCntnr.style.width):FrstCntnr.clip.width);\r\n");
							_Code.Write("\t\tStartLeft=M_StrtLft;\r\n");
							_Code.Write("\t\tStartLeft+=MenuCentered=='right'?Size:Size/2}}\r\n");
							_Code.Write("function ClcTp(){\r\n");
							_Code.Write("\tif(MenuVerticalCentered!='top'&&MenuVerticalCentered!='static'){\r\n");
							_Code.Write("\t\tvar Size=FrstWinHght-(!Nav4?parseInt(FrstCntnr.style.height):FrstCntnr.clip.height);\r\n");
							_Code.Write("\t\tStartTop=M_StrtTp;\r\n");
							_Code.Write("\t\tStartTop+=MenuVerticalCentered=='bottom'?Size:Size/2}}\r\n");
							_Code.Write("function PosMenu(CntnrPntr,Tp,Lt){\r\n");
							_Code.Write("\tvar Topi,Lefti,Hori;\r\n");
							_Code.Write("\tvar Cntnr=CntnrPntr;\r\n");
							_Code.Write("\tvar Mmbr=Cntnr.FrstMbr;\r\n");
							_Code.Write("\tvar CntnrStyle=!Nav4?Cntnr.style:Cntnr;\r\n");
							_Code.Write("\tvar MmbrStyle=!Nav4?Mmbr.style:Mmbr;\r\n");
							_Code.Write("\tvar PadL=Mmbr.value.indexOf('<')==-1?LftXtra:0;\r\n");
							_Code.Write("\tvar PadT=Mmbr.value.indexOf('<')==-1?TpXtra:0;\r\n");
							_Code.Write("\tvar MmbrWt=!Nav4?parseInt(MmbrStyle.width)+PadL:MmbrStyle.clip.width;\r\n");
							_Code.Write("\tvar MmbrHt=!Nav4?parseInt(MmbrStyle.height)+PadT:MmbrStyle.clip.height;\r\n");
							_Code.Write("\tvar CntnrWt=!Nav4?parseInt(CntnrStyle.width):CntnrStyle.clip.width;\r\n");
							_Code.Write("\tvar CntnrHt=!Nav4?parseInt(CntnrStyle.height):CntnrStyle.clip.height;\r\n");
							_Code.Write("\tvar SubTp,SubLt;\r\n");
							_Code.Write("\tRcrsLvl++;\r\n");
							_Code.Write("\tif (RcrsLvl==1 && AcrssFrms)!MenuFramesVertical?Tp=FrstWinHght-CntnrHt+(Nav4?4:0):Lt=RightToLeft?0:FrstWinWdth-CntnrWt+(Nav4?4:0);\r\n");
							_Code.Write("\tif (RcrsLvl==2 && AcrssFrms)!MenuFramesVertical?Tp=0:Lt=RightToLeft?ScWinWdth-CntnrWt:0;\r\n");
							_Code.Write("\tif (RcrsLvl==2 && AcrssFrms){Tp+=VerCorrect;Lt+=HorCorrect}\r\n");
							_Code.Write("\tCntnrStyle.top=RcrsLvl==1?Tp:0;\r\n");
							_Code.Write("\tCntnr.OrgTop=Tp;\r\n");
							_Code.Write("\tCntnrStyle.left=RcrsLvl==1?Lt:0;\r\n");
							_Code.Write("\tCntnr.OrgLeft=Lt;\r\n");
							_Code.Write("\tif (RcrsLvl==1 && FirstLineHorizontal){\r\n");
							_Code.Write("\t\tHori=1;Lefti=CntnrWt-MmbrWt-2*BorderWidth;Topi=0}\r\n");
							_Code.Write("\telse{\tHori=Lefti=0;Topi=CntnrHt-MmbrHt-2*BorderWidth}\r\n");
							_Code.Write("\twhile(Mmbr!=null){\r\n");
							_Code.Write("\t\tMmbrStyle.left=Lefti+BorderWidth;\r\n");
							_Code.Write("\t\tMmbrStyle.top=Topi+BorderWidth;\r\n");
							_Code.Write("\t\tif(Nav4)Mmbr.CmdLyr.moveTo(Lefti+BorderWidth,Topi+BorderWidth);\r\n");
							_Code.Write("\t\tif(Mmbr.ChildCntnr){\r\n");
							_Code.Write("\t\t\tif(RightToLeft)ChldCntnrWdth=Nav4?Mmbr.ChildCntnr.clip.width:parseInt(Mmbr.ChildCntnr.style.width);\r\n");
							_Code.Write("\t\t\tif(Hori){\tSubTp=Topi+MmbrHt+2*BorderWidth;\r\n");
							_Code.Write("\t\t\t\tSubLt=RightToLeft?Lefti+MmbrWt-ChldCntnrWdth:Lefti}\r\n");
							_Code.Write("\t\t\telse{\tSubLt=RightToLeft?Lefti-ChldCntnrWdth+ChildOverlap*MmbrWt+BorderWidth:Lefti+(1-ChildOverlap)*MmbrWt+BorderWidth;\r\n");
							_Code.Write("\t\t\t\tSubTp=RcrsLvl==1&&AcrssFrms?Topi:Topi+ChildVerticalOverlap*MmbrHt}\r\n");
							_Code.Write("\t\t\tPosMenu(Mmbr.ChildCntnr,SubTp,SubLt)}\r\n");
							_Code.Write("\t\tMmbr=Mmbr.PrvMbr;\r\n");
							_Code.Write("\t\tif(Mmbr){\tMmbrStyle=!Nav4?Mmbr.style:Mmbr;\r\n");
							_Code.Write("\t\t\tPadL=Mmbr.value.indexOf('<')==-1?LftXtra:0;\r\n");
							_Code.Write("\t\t\tPadT=Mmbr.value.indexOf('<')==-1?TpXtra:0;\r\n");
							_Code.Write("\t\t\tMmbrWt=!Nav4?parseInt(MmbrStyle.width)+PadL:MmbrStyle.clip.width;\r\n");
							_Code.Write("\t\t\tMmbrHt=!Nav4?parseInt(MmbrStyle.height)+PadT:MmbrStyle.clip.height;\r\n");
							_Code.Write("\t\t\tHori?Lefti-=BorderBtwnElmnts?(MmbrWt+BorderWidth):(MmbrWt):Topi-=BorderBtwnElmnts?(MmbrHt+BorderWidth):(MmbrHt)}}\r\n");
							_Code.Write("\tRcrsLvl--}\r\n");
							_Code.Write("function Initiate(){\r\n");
							_Code.Write("\tif(IniFlg){\tInit(FrstCntnr);IniFlg=0;\r\n");
							_Code.Write("\t\tif(ShwFlg)AfterCloseAll();ShwFlg=0}}\r\n");
							_Code.Write("function Init(CntnrPntr){\r\n");
							_Code.Write("\tvar Mmbr=CntnrPntr.FrstMbr;\r\n");
							_Code.Write("\tvar MCStyle=Nav4?CntnrPntr:CntnrPntr.style;\r\n");
							_Code.Write("\tRcrsLvl++;\r\n");
							_Code.Write("\tMCStyle.visibility=RcrsLvl==1?M_Show:M_Hide;\r\n");
							_Code.Write("\twhile(Mmbr!=null){\r\n");
							_Code.Write("\t\tif(Mmbr.Hilite){Mmbr.Hilite=0;if(KeepHilite)LowItem(Mmbr)}\r\n");
							_Code.Write("\t\tif(Mmbr.ChildCntnr) Init(Mmbr.ChildCntnr);\r\n");
							_Code.Write("\t\tMmbr=Mmbr.PrvMbr}\r\n");
							_Code.Write("\tRcrsLvl--}\r\n");
							_Code.Write("function ClearAllChilds(Pntr){\r\n");
							_Code.Write("\tvar CPCCStyle;\r\n");
							_Code.Write("\twhile (Pntr){\r\n");
							_Code.Write("\t\tif(Pntr.Hilite){\r\n");
							_Code.Write("\t\t\tPntr.Hilite=0;\r\n");
							_Code.Write("\t\t\tif(KeepHilite)LowItem(Pntr);\r\n");
							_Code.Write("\t\t\tif(Pntr.ChildCntnr){\r\n");
							_Code.Write("\t\t\t\tCPCCStyle=Nav4?Pntr.ChildCntnr:Pntr.ChildCntnr.style;\r\n");
							_Code.Write("\t\t\t\tCPCCStyle.visibility=M_Hide;\r\n");
							_Code.Write("\t\t\t\tClearAllChilds(Pntr.ChildCntnr.FrstMbr)}\r\n");
							_Code.Write("\t\t\tbreak}\r\n");
							_Code.Write("\t\tPntr=Pntr.PrvMbr}}\r\n");
							_Code.Write("function GoTo(){\r\n");
							_Code.Write("\tif(this.LinkTxt){\r\n");
							_Code.Write("\t\tstatus='';\r\n");
							_Code.Write("\t\tvar HP=Nav4?this.LowLyr:this;\r\n");
							_Code.Write("\t\tLowItem(HP);\r\n");
							_Code.Write("\t\tthis.LinkTxt.indexOf('javascript:')!=-1?eval(this.LinkTxt):DcLoc.location.href=this.LinkTxt}}\r\n");
							_Code.Write("function HiliteItem(P){\r\n");
							_Code.Write("\tif(Nav4){\r\n");
							_Code.Write("\t\tif(P.ro)P.document.images[P.rid].src=P.ri2;\r\n");
							_Code.Write("\t\telse{\tif(P.HiBck)P.bgColor=P.HiBck;\r\n");
							_Code.Write("\t\t\tif(P.value.indexOf('<img')==-1){\r\n");
							_Code.Write("\t\t\t\tP.document.write(P.Ovalue);\r\n");
							_Code.Write("\t\t\t\tP.document.close()}}}\r\n");
							_Code.Write("\telse{\tif(P.ro){\tvar Lc=P.Level==1?FrstLoc:ScLoc;\r\n");
							_Code.Write("\t\t\tLc.document.images[P.rid].src=P.ri2}\r\n");
							_Code.Write("\t\telse{\tif(P.HiBck)P.style.backgroundColor=P.HiBck;\r\n");
							_Code.Write("\t\t\tif(P.HiFntClr)P.style.color=P.HiFntClr}}\r\n");
							_Code.Write("\tP.Hilite=1}\r\n");
							_Code.Write("function LowItem(P){\r\n");
							_Code.Write("\tif(P.ro){\tif(Nav4)P.document.images[P.rid].src=P.ri1;\r\n");
							_Code.Write("\t\telse{\tvar Lc=P.Level==1?FrstLoc:ScLoc;\r\n");
							_Code.Write("\t\t\tLc.document.images[P.rid].src=P.ri1}}\r\n");
							_Code.Write("\telse{\tif(Nav4){\tif(P.LoBck)P.bgColor=P.LoBck;\r\n");
							_Code.Write("\t\t\tif(P.value.indexOf('<img')==-1){\r\n");
							_Code.Write("\t\t\t\tP.document.write(P.value);\r\n");
							_Code.Write("\t\t\t\tP.document.close()}}\r\n");
							_Code.Write("\t\telse{\tif(P.LoBck)P.style.backgroundColor=P.LoBck;\r\n");
							_Code.Write("\t\t\tif(P.LwFntClr)P.style.color=P.LwFntClr}}}\r\n");
							_Code.Write("function OpenMenu(){\r\n");
							_Code.Write("\tif(!Loadd||!Creatd) return;\r\n");
							_Code.Write("\tvar TpScrlld=ExpYes?ScLoc.document.body.scrollTop:ScLoc.pageYOffset;\r\n");
							_Code.Write("\tvar LScrlld=ExpYes?ScLoc.document.body.scrollLeft:ScLoc.pageXOffset;\r\n");
							_Code.Write("\tvar CCnt=Nav4?this.LowLyr.ChildCntnr:this.ChildCntnr;\r\n");
							_Code.Write("\tvar ThisHt=Nav4?this.clip.height:parseInt(this.style.height);\r\n");
							_Code.Write("\tvar ThisWt=Nav4?this.clip.width:parseInt(this.style.width);\r\n");
							_Code.Write("\tvar ThisLft=AcrssFrms&&this.Level==1&&!FirstLineHorizontal?0:Nav4?this.Container.left:parseInt(this.Container.style.left);\r\n");
							_Code.Write("\tvar ThisTp=AcrssFrms&&this.Level==1&&FirstLineHorizontal?0:Nav4?this.Container.top:parseInt(this.Container.style.top);\r\n");
							_Code.Write("\tvar HP=Nav4?this.LowLyr:this;\r\n");
							_Code.Write("\tCurrntOvr=this;\r\n");
							_Code.Write("\tIniFlg=0;\r\n");
							_Code.Write("\tClearAllChilds(this.Container.FrstMbr);\r\n");
							_Code.Write("\tHiliteItem(HP);\r\n");
							_Code.Write("\tif(CCnt!=null){\r\n");
							_Code.Write("\t\tif(!ShwFlg){ShwFlg=1;\tBeforeFirstOpen()}\r\n");
							_Code.Write("\t\tvar CCW=Nav4?this.LowLyr.ChildCntnr.clip.width:parseInt(this.ChildCntnr.style.width);\r\n");
							_Code.Write("\t\tvar CCH=Nav4?this.LowLyr.ChildCntnr.clip.height:parseInt(this.ChildCntnr.style.height);\r\n");
							_Code.Write("\t\tvar ChCntTL=Nav4?this.LowLyr.ChildCntnr:this.ChildCntnr.style;\r\n");
							_Code.Write("\t\tvar SubLt=AcrssFrms&&this.Level==1?CCnt.OrgLeft+ThisLft+LScrlld:CCnt.OrgLeft+ThisLft;\r\n");
							_Code.Write("\t\tvar SubTp=AcrssFrms&&this.Level==1?CCnt.OrgTop+ThisTp+TpScrlld:CCnt.OrgTop+ThisTp;\r\n");
							_Code.Write("\t\tif(MenuWrap){\r\n");
							_Code.Write("\t\t\tif(RightToLeft){\r\n");
							_Code.Write("\t\t\t\tif(SubLt<LScrlld)SubLt=this.Level==1?LScrlld:SubLt+(CCW+(1-2*ChildOverlap)*ThisWt);\r\n");
							_Code.Write("\t\t\t\tif(SubLt+CCW>ScWinWdth+LScrlld)SubLt=ScWinWdth+LScrlld-CCW}\r\n");
							_Code.Write("\t\t\telse{\tif(SubLt+CCW>ScWinWdth+LScrlld)SubLt=this.Level==1?ScWinWdth+LScrlld-CCW:SubLt-(CCW+(1-2*ChildOverlap)*ThisWt);\r\n");
							_Code.Write("\t\t\t\tif(SubLt<LScrlld)SubLt=LScrlld}\r\n");
							_Code.Write("\t\t\tif(SubTp+CCH>TpScrlld+ScWinHght)SubTp=this.Level==1?SubTp=TpScrlld+ScWinHght-CCH:SubTp-CCH+(1-2*ChildVerticalOverlap)*ThisHt;\r\n");
							_Code.Write("\t\t\tif(SubTp<TpScrlld)SubTp=TpScrlld}\r\n");
							_Code.Write("\t\tChCntTL.top=SubTp;ChCntTL.left=SubLt;ChCntTL.visibility=M_Show}\r\n");
							_Code.Write("\tstatus=this.LinkTxt}\r\n");
							_Code.Write("function OpenMenuClick(){\r\n");
							_Code.Write("\tif(!Loadd||!Creatd) return;\r\n");
							_Code.Write("\tvar HP=Nav4?this.LowLyr:this;\r\n");
							_Code.Write("\tCurrntOvr=this;\r\n");
							_Code.Write("\tIniFlg=0;\r\n");
							_Code.Write("\tClearAllChilds(this.Container.FrstMbr);\r\n");
							_Code.Write("\tHiliteItem(HP);\r\n");
							_Code.Write("\tstatus=this.LinkTxt}\r\n");
							_Code.Write("function CloseMenu(){\r\n");
							_Code.Write("\tif(!Loadd||!Creatd) return;\r\n");
							_Code.Write("\tif(!KeepHilite){\r\n");
							_Code.Write("\t\tvar HP=Nav4?this.LowLyr:this;\r\n");
							_Code.Write("\t\tLowItem(HP)}\r\n");
							_Code.Write("\tstatus='';\r\n");
							_Code.Write("\tif(this==CurrntOvr){\r\n");
							_Code.Write("\t\tIniFlg=1;\r\n");
							_Code.Write("\t\tif(CloseTmr)clearTimeout(CloseTmr);\r\n");
							_Code.Write("\t\tCloseTmr=setTimeout('Initiate(CurrntOvr)',DissapearDelay)}}\r\n");
							_Code.Write("function CntnrSetUp(Wdth,Hght,NoOff){\r\n");
							_Code.Write("\tvar x=RcrsLvl==1?BorderColor:BorderSubColor;\r\n");
							_Code.Write("\tthis.FrstMbr=null;\r\n");
							_Code.Write("\tthis.OrgLeft=this.OrgTop=0;\r\n");
							_Code.Write("\tif(x)this.bgColor=x;\r\n");
							_Code.Write("\tif(Nav4){\tthis.visibility='hide';\r\n");
							_Code.Write("\t\tthis.resizeTo(Wdth,Hght)}\r\n");
							_Code.Write("\telse{\tif(x)this.style.backgroundColor=x;\r\n");
							_Code.Write("\t\tthis.style.width=Wdth;\r\n");
							_Code.Write("\t\tthis.style.height=Hght;\r\n");
							_Code.Write("\t\tthis.style.fontFamily=FontFamily;\r\n");
							_Code.Write("\t\tthis.style.fontWeight=FontBold?'bold':'normal';\r\n");
							_Code.Write("\t\tthis.style.fontStyle=FontItalic?'italic':'normal';\r\n");
							_Code.Write("\t\tthis.style.fontSize=FontSize+'pt';\r\n");
							_Code.Write("\t\tthis.style.zIndex=RcrsLvl+Ztop}}\r\n");
							_Code.Write("function MbrSetUp(MmbrCntnr,PrMmbr,WhatMenu,Wdth,Hght){\r\n");
							_Code.Write("\tvar Location=RcrsLvl==1?FrstLoc:ScLoc;\r\n");
							_Code.Write("\tvar MemVal=eval(WhatMenu+'[0]');\r\n");
							_Code.Write("\tvar t,T,L,W,H,S;\r\n");
							_Code.Write("\tvar a,b,c,d;\r\n");
							_Code.Write("\tthis.PrvMbr=PrMmbr;\r\n");
							_Code.Write("\tthis.Level=RcrsLvl;\r\n");
							_Code.Write("\tthis.LinkTxt=eval(WhatMenu+'[1]');\r\n");
							_Code.Write("\tthis.Container=MmbrCntnr;\r\n");
							_Code.Write("\tthis.ChildCntnr=null;\r\n");
							_Code.Write("\tthis.Hilite=0;\r\n");
							_Code.Write("\tthis.style.overflow='hidden';\r\n");
							_Code.Write("\tthis.style.cursor=ExpYes&&(this.LinkTxt||(RcrsLvl==1&&UnfoldsOnClick))?'hand':'default';\r\n");
							_Code.Write("\tthis.ro=0;\r\n");
							_Code.Write("\tif(MemVal.indexOf('rollover')!=-1){\r\n");
							_Code.Write("\t\tthis.ro=1;\r\n");
							_Code.Write("\t\tthis.ri1=MemVal.substring(MemVal.indexOf(':')+1,MemVal.lastIndexOf(':'));\r\n");
							_Code.Write("\t\tthis.ri2=MemVal.substring(MemVal.lastIndexOf(':')+1,MemVal.length);\r\n");
							_Code.Write("\t\tthis.rid=WhatMenu+'i';MemVal=\"<img src='\"+this.ri1+\"' name='\"+this.rid+\"'>\"}\r\n");
							_Code.Write("\tthis.value=MemVal;\r\n");
							_Code.Write("\tif(RcrsLvl==1){\r\n");
							_Code.Write("\t\ta=LowBgColor;\r\n");
							_Code.Write("\t\tb=HighBgColor;\r\n");
							_Code.Write("\t\tc=FontLowColor;\r\n");
							_Code.Write("\t\td=FontHighColor}\r\n");
							_Code.Write("\telse{\ta=LowSubBgColor;\r\n");
							_Code.Write("\t\tb=HighSubBgColor;\r\n");
							_Code.Write("\t\tc=FontSubLowColor;\r\n");
							_Code.Write("\t\td=FontSubHighColor}\r\n");
							_Code.Write("\tthis.LoBck=a;\r\n");
							_Code.Write("\tthis.LwFntClr=c;\r\n");
							_Code.Write("\tthis.HiBck=b;\r\n");
							_Code.Write("\tthis.HiFntClr=d;\r\n");
							_Code.Write("\tthis.style.color=this.LwFntClr;\r\n");
							_Code.Write("\tif(this.LoBck)this.style.backgroundColor=this.LoBck;\r\n");
							_Code.Write("\tthis.style.textAlign=MenuTextCentered;\r\n");
							_Code.Write("\tif(eval(WhatMenu+'[2]'))this.style.backgroundImage=\"url(\\'\"+eval(WhatMenu+'[2]')+\"\\')\";\r\n");
							_Code.Write("\tif(MemVal.indexOf('<')==-1){\r\n");
							_Code.Write("\t\tthis.style.width=Wdth-LftXtra;\r\n");
							_Code.Write("\t\tthis.style.height=Hght-TpXtra;\r\n");
							_Code.Write("\t\tthis.style.paddingLeft=LeftPaddng;\r\n");
							_Code.Write("\t\tthis.style.paddingTop=TopPaddng}\r\n");
							_Code.Write("\telse{\tthis.style.width=Wdth;\r\n");
							_Code.Write("\t\tthis.style.height=Hght}\r\n");
							_Code.Write("\tif(MemVal.indexOf('<')==-1&&DomYes){\r\n");
							_Code.Write("\t\tt=Location.document.createTextNode(MemVal);\r\n");
							_Code.Write("\t\tthis.appendChild(t)}\r\n");
							_Code.Write("\telse this.innerHTML=MemVal;\r\n");
							_Code.Write("\tif(eval(WhatMenu+'[3]')&&ShowArrow){\r\n");
							_Code.Write("\t\ta=RcrsLvl==1&&FirstLineHorizontal?3:RightToLeft?6:0;\r\n");
							_Code.Write("\t\tS=Arrws[a];\r\n");
							_Code.Write("\t\tW=Arrws[a+1];\r\n");
							_Code.Write("\t\tH=Arrws[a+2];\r\n");
							_Code.Write("\t\tT=RcrsLvl==1&&FirstLineHorizontal?Hght-H-2:(Hght-H)/2;\r\n");
							_Code.Write("\t\tL=RightToLeft?2:Wdth-W-2;\r\n");
							_Code.Write("\t\tif(DomYes){\r\n");
							_Code.Write("\t\t\tt=Location.document.createElement('img');\r\n");
							_Code.Write("\t\t\tthis.appendChild(t);\r\n");
							_Code.Write("\t\t\tt.style.position='absolute';\r\n");
							_Code.Write("\t\t\tt.src=S;\r\n");
							_Code.Write("\t\t\tt.style.width=W;\r\n");
							_Code.Write("\t\t\tt.style.height=H;\r\n");
							_Code.Write("\t\t\tt.style.top=T;\r\n");
							_Code.Write("\t\t\tt.style.left=L}\r\n");
							_Code.Write("\t\telse{\tMemVal+=\"<div style='position:absolute; top:\"+T+\"; left:\"+L+\"; width:\"+W+\"; height:\"+H+\";visibility:inherit'><img src='\"+S+\"'></div>\";\r\n");
							_Code.Write("\t\t\tthis.innerHTML=MemVal}}\r\n");
							_Code.Write("\tif(ExpYes){this.onselectstart=CnclSlct;\r\n");
							_Code.Write("\t\tthis.onmouseover=RcrsLvl==1&&UnfoldsOnClick?OpenMenuClick:OpenMenu;\r\n");
							_Code.Write("\t\tthis.onmouseout=CloseMenu;\r\n");
							_Code.Write("\t\tthis.onclick=RcrsLvl==1&&UnfoldsOnClick&&eval(WhatMenu+'[3]')?OpenMenu:GoTo\t}\r\n");
							_Code.Write("\telse{\tRcrsLvl==1&&UnfoldsOnClick?this.addEventListener('mouseover',OpenMenuClick,false):this.addEventListener('mouseover',OpenMenu,false);\r\n");
							_Code.Write("\t\tthis.addEventListener('mouseout',CloseMenu,false);\r\n");
							_Code.Write("\t\tRcrsLvl==1&&UnfoldsOnClick&&eval(WhatMenu+'[3]')?this.addEventListener('click',OpenMenu,false):this.addEventListener('click',GoTo,false)}}\r\n");
							_Code.Write("function NavMbrSetUp(MmbrCntnr,PrMmbr,WhatMenu,Wdth,Hght){\r\n");
							_Code.Write("\tvar a,b,c,d;\r\n");
							_Code.Write("\tif(RcrsLvl==1){\r\n");
							_Code.Write("\t\ta=LowBgColor;\r\n");
							_Code.Write("\t\tb=HighBgColor;\r\n");
							_Code.Write("\t\tc=FontLowColor;\r\n");
							_Code.Write("\t\td=FontHighColor}\r\n");
							_Code.Write("\telse {\ta=LowSubBgColor;\r\n");
							_Code.Write("\t\tb=HighSubBgColor;\r\n");
							_Code.Write("\t\tc=FontSubLowColor;\r\n");
							_Code.Write("\t\td=FontSubHighColor\t}\r\n");
							_Code.Write("\tthis.value=eval(WhatMenu+'[0]');\r\n");
							_Code.Write("\tthis.ro=0;\r\n");
							_Code.Write("\tif(this.value.indexOf('rollover')!=-1){\r\n");
							_Code.Write("\t\tthis.ro=1;\r\n");
							_Code.Write("\t\tthis.ri1=this.value.substring(this.value.indexOf(':')+1,this.value.lastIndexOf(':'));\r\n");
							_Code.Write("\t\tthis.ri2=this.value.substring(this.value.lastIndexOf(':')+1,this.value.length);\r\n");
							_Code.Write("\t\tthis.rid=WhatMenu+'i';this.value=\"<img src='\"+this.ri1+\"' name='\"+this.rid+\"'>\"}\r\n");
							_Code.Write("\tif(LeftPaddng&&this.value.indexOf('<')==-1&&MenuTextCentered=='left')this.value='&nbsp\\;'+this.value;\r\n");
							_Code.Write("\tif(FontBold)this.value=this.value.bold();\r\n");
							_Code.Write("\tif(FontItalic)this.value=this.value.italics();\r\n");
							_Code.Write("\tthis.Ovalue=this.value;\r\n");
							_Code.Write("\tthis.value=this.value.fontcolor(c);\r\n");
							_Code.Write("\tthis.Ovalue=this.Ovalue.fontcolor(d);\r\n");
							_Code.Write("\tthis.value=CntrTxt+\"<font face='\"+FontFamily+\"' point-size='\"+FontSize+\"'>\"+this.value+TxtClose;\r\n");
							_Code.Write("\tthis.Ovalue=CntrTxt+\"<font face='\"+FontFamily+\"' point-size='\"+FontSize+\"'>\"+this.Ovalue+TxtClose;\r\n");
							_Code.Write("\tthis.LoBck=a;\r\n");
							_Code.Write("\tthis.HiBck=b;\r\n");
							_Code.Write("\tthis.ChildCntnr=null;\r\n");
							_Code.Write("\tthis.PrvMbr=PrMmbr;\r\n");
							_Code.Write("\tthis.Hilite=0;\r\n");
							_Code.Write("\tthis.visibility='inherit';\r\n");
							_Code.Write("\tif(this.LoBck)this.bgColor=this.LoBck;\r\n");
							_Code.Write("\tthis.resizeTo(Wdth,Hght);\r\n");
							_Code.Write("\tif(!AcrssFrms&&eval(WhatMenu+'[2]'))this.background.src=eval(WhatMenu+'[2]');\r\n");
							_Code.Write("\tthis.document.write(this.value);\r\n");
							_Code.Write("\tthis.document.close();\r\n");
							_Code.Write("\tthis.CmdLyr=new Layer(Wdth,MmbrCntnr);\r\n");
							_Code.Write("\tthis.CmdLyr.Level=RcrsLvl;\r\n");
							_Code.Write("\tthis.CmdLyr.LinkTxt=eval(WhatMenu+'[1]');\r\n");
							_Code.Write("\tthis.CmdLyr.visibility='inherit';\r\n");
							_Code.Write("\tthis.CmdLyr.onmouseover=RcrsLvl==1&&UnfoldsOnClick?OpenMenuClick:OpenMenu;\r\n");
							_Code.Write("\tthis.CmdLyr.onmouseout=CloseMenu;\r\n");
							_Code.Write("\tthis.CmdLyr.captureEvents(Event.MOUSEUP);\r\n");
							_Code.Write("\tthis.CmdLyr.onmouseup=RcrsLvl==1&&UnfoldsOnClick&&eval(WhatMenu+'[3]')?OpenMenu:GoTo;\r\n");
							_Code.Write("\tthis.CmdLyr.LowLyr=this;\r\n");
							_Code.Write("\tthis.CmdLyr.resizeTo(Wdth,Hght);\r\n");
							_Code.Write("\tthis.CmdLyr.Container=MmbrCntnr;\r\n");
							_Code.Write("\tif(eval(WhatMenu+'[3]')&&ShowArrow){\r\n");
							_Code.Write("\t\ta=RcrsLvl==1&&FirstLineHorizontal?3:RightToLeft?6:0;\r\n");
							_Code.Write("\t\tthis.CmdLyr.ImgLyr=new Layer(Arrws[a+1],this.CmdLyr);\r\n");
							_Code.Write("\t\tthis.CmdLyr.ImgLyr.visibility='inherit';\r\n");
							_Code.Write("\t\tthis.CmdLyr.ImgLyr.top=RcrsLvl==1&&FirstLineHorizontal?Hght-Arrws[a+2]-2:(Hght-Arrws[a+2])/2;\r\n");
							_Code.Write("\t\tthis.CmdLyr.ImgLyr.left=RightToLeft?2:Wdth-Arrws[a+1]-2;\r\n");
							_Code.Write("\t\tthis.CmdLyr.ImgLyr.width=Arrws[a+1];\r\n");
							_Code.Write("\t\tthis.CmdLyr.ImgLyr.height=Arrws[a+2];\r\n");
							_Code.Write("\t\tImgStr=\"<img src='\"+Arrws[a]+\"' width='\"+Arrws[a+1]+\"' height='\"+Arrws[a+2]+\"'>\";\r\n");
							_Code.Write("\t\tthis.CmdLyr.ImgLyr.document.write(ImgStr);\r\n");
							_Code.Write("\t\tthis.CmdLyr.ImgLyr.document.close()}}\r\n");
							_Code.Write("function CreateMenuStructure(MName,NumberOf){\r\n");
							_Code.Write("\tRcrsLvl++;\r\n");
							_Code.Write("\tvar i,NoOffSubs,Mbr,Wdth=0,Hght=0;\r\n");
							_Code.Write("\tvar PrvMmbr=null;\r\n");
							_Code.Write("\tvar WMnu=MName+'1';\r\n");
							_Code.Write("\tvar MenuWidth=eval(WMnu+'[5]');\r\n");
							_Code.Write("\tvar MenuHeight=eval(WMnu+'[4]');\r\n");
							_Code.Write("\tvar Location=RcrsLvl==1?FrstLoc:ScLoc;\r\n");
							_Code.Write("\tif (RcrsLvl==1&&FirstLineHorizontal){\r\n");
							_Code.Write("\t\tfor(i=1;i<NumberOf+1;i++){\r\n");
							_Code.Write("\t\t\tWMnu=MName+eval(i);\r\n");
							_Code.Write("\t\t\tWdth=eval(WMnu+'[5]')?Wdth+eval(WMnu+'[5]'):Wdth+MenuWidth}\r\n");
							_Code.Write("\t\tWdth=BorderBtwnElmnts?Wdth+(NumberOf+1)*BorderWidth:Wdth+2*BorderWidth;Hght=MenuHeight+2*BorderWidth}\r\n");
							_Code.Write("\telse{\tfor(i=1;i<NumberOf+1;i++){\r\n");
							_Code.Write("\t\t\tWMnu=MName+eval(i);\r\n");
							_Code.Write("\t\t\tHght=eval(WMnu+'[4]')?Hght+eval(WMnu+'[4]'):Hght+MenuHeight}\r\n");
							_Code.Write("\t\tHght=BorderBtwnElmnts?Hght+(NumberOf+1)*BorderWidth:Hght+2*BorderWidth;Wdth=MenuWidth+2*BorderWidth}\r\n");
							_Code.Write("\tif(DomYes){\r\n");
							_Code.Write("\t\tvar MmbrCntnr=Location.document.createElement(\"div\");\r\n");
							_Code.Write("\t\tMmbrCntnr.style.position='absolute';\r\n");
							_Code.Write("\t\tMmbrCntnr.style.visibility='hidden';\r\n");
							_Code.Write("\t\tLocation.document.body.appendChild(MmbrCntnr)}\r\n");
							_Code.Write("\telse{\tif(Nav4) var MmbrCntnr=new Layer(Wdth,Location)\r\n");
							_Code.Write("\t\telse{\tWMnu+='c';\r\n");
							_Code.Write("\t\t\tLocation.document.body.insertAdjacentHTML(\"AfterBegin\",\"<div id='\"+WMnu+\"' style='visibility:hidden; position:absolute;'><\\/div>\");\r\n");
							_Code.Write("\t\t\tvar MmbrCntnr=Location.document.all[WMnu]}}\r\n");
							_Code.Write("\tMmbrCntnr.SetUp=CntnrSetUp;\r\n");
							_Code.Write("\tMmbrCntnr.SetUp(Wdth,Hght,NumberOf);\r\n");
							_Code.Write("\tif(Exp4){\tMmbrCntnr.InnerString='';\r\n");
							_Code.Write("\t\tfor(i=1;i<NumberOf+1;i++){\r\n");
							_Code.Write("\t\t\tWMnu=MName+eval(i);\r\n");
							_Code.Write("\t\t\tMmbrCntnr.InnerString+=\"<div id='\"+WMnu+\"' style='position:absolute;'><\\/div>\"}\r\n");
							_Code.Write("\t\tMmbrCntnr.innerHTML=MmbrCntnr.InnerString}\r\n");
							_Code.Write("\tfor(i=1;i<NumberOf+1;i++){\r\n");
							_Code.Write("\t\tWMnu=MName+eval(i);\r\n");
							_Code.Write("\t\tNoOffSubs=eval(WMnu+'[3]');\r\n");
							_Code.Write("\t\tWdth=RcrsLvl==1&&FirstLineHorizontal?eval(WMnu+'[5]')?eval(WMnu+'[5]'):MenuWidth:MenuWidth;\r\n");
							_Code.Write("\t\tHght=RcrsLvl==1&&FirstLineHorizontal?MenuHeight:eval(WMnu+'[4]')?eval(WMnu+'[4]'):MenuHeight;\r\n");
							_Code.Write("\t\tif(DomYes){\r\n");
							_Code.Write("\t\t\tMbr=Location.document.createElement(\"div\");\r\n");
							_Code.Write("\t\t\tMbr.style.position='absolute';\r\n");
							_Code.Write("\t\t\tMbr.style.visibility='inherit';\r\n");
							_Code.Write("\t\t\tMmbrCntnr.appendChild(Mbr)}\r\n");
							_Code.Write("\t\telse Mbr=Nav4?new Layer(Wdth,MmbrCntnr):Location.document.all[WMnu];\r\n");
							_Code.Write("\t\tMbr.SetUp=Nav4?NavMbrSetUp:MbrSetUp;\r\n");
							_Code.Write("\t\tMbr.SetUp(MmbrCntnr,PrvMmbr,WMnu,Wdth,Hght);\r\n");
							_Code.Write("\t\tif(NoOffSubs) Mbr.ChildCntnr=CreateMenuStructure(WMnu+'_',NoOffSubs);\r\n");
							_Code.Write("\t\tPrvMmbr=Mbr}\r\n");
							_Code.Write("\tMmbrCntnr.FrstMbr=Mbr;\r\n");
							_Code.Write("\tRcrsLvl--;\r\n");
							_Code.Write("\treturn(MmbrCntnr)}\r\n");
							_Code.Write("function CreateMenuStructureAgain(MName,NumberOf){\r\n");
							_Code.Write("\tvar i,WMnu,NoOffSubs,PrvMmbr,Mbr=FrstCntnr.FrstMbr;\r\n");
							_Code.Write("\tRcrsLvl++;\r\n");
							_Code.Write("\tfor(i=NumberOf;i>0;i--){\r\n");
							_Code.Write("\t\tWMnu=MName+eval(i);\r\n");
							_Code.Write("\t\tNoOffSubs=eval(WMnu+'[3]');\r\n");
							_Code.Write("\t\tPrvMmbr=Mbr;\r\n");
							_Code.Write("\t\tif(NoOffSubs)Mbr.ChildCntnr=CreateMenuStructure(WMnu+'_',NoOffSubs);\r\n");
							_Code.Write("\t\tMbr=Mbr.PrvMbr}\r\n");
							_Code.Write("\tRcrsLvl--}\r\n");
							_Code.Write("function BeforeStart(){return}\r\n");
							_Code.Write("function AfterBuild(){return}\r\n");
							_Code.Write("function BeforeFirstOpen(){return}\r\n");
							_Code.Write("function AfterCloseAll(){return}\r\n");
							_Code.Write("var newwindow;\r\n");
							_Code.Write("function PopSelectWindow(WinName)\r\n");
							_Code.Write("{\r\n");
							_Code.Write("\tnewwindow=window.open(WinName,'','height = 400,width = 900,left = 50,top = 200,resizable=no,scrollbars=yes,toolbar=no,status=no');\r\n");
							_Code.Write("\tnewwindow.opener = self;\r\n");
							_Code.Write("\tif (window.focus){newwindow.focus()}\r\n");
							_Code.Write("\t");
							_Code.Write("}\r\n");
							_Code.Write("function HideTables()\r\n");
							_Code.Write("{\r\n");
							_Code.Write("    document.all.HTable.style.display= \"none\";\r\n");
							_Code.Write("\tdocument.all.LTable.style.display = \"none\";\r\n");
							_Code.Write("\tdocument.all.ATable.style.display = \"none\";\r\n");
							_Code.Write("}\r\n");
							_Code.Write("function SetSelectValue(cmb,value)\r\n");
							_Code.Write("{\r\n");
							_Code.Write("   document.all[cmb].value = value;\r\n");
							_Code.Write("}\r\n");
							_Code.Write("function SetStatus(input)\r\n");
							_Code.Write("{\r\n");
							_Code.Write("    status = input;\r\n");
							_Code.Write("    return true;\r\n");
							_Code.Write("}\r\n");
						
							_Code.Write("var Row_id = new String();\r\n");
							_Code.Write("function Do(flag)\r\n");
							_Code.Write("{\r\n");
							_Code.Write("if (flag == 'Edit')\r\n");
							_Code.Write("window.location.href =\"");
							_Code.EvaluateWrite(SysDic.Forms[i].Name);
							_Code.Write(".aspx?ID=\"+Row_id+\"&Flag=EditDelete\";\r\n");
							
							
							_Code.Write("if (flag == 'Delete')\r\n");
							_Code.Write("window.location.href =\"");
							_Code.EvaluateWrite(SysDic.Forms[i].Name);
							_Code.Write(".aspx?ID=\"+Row_id+\"&Flag=EditDelete\";\r\n");
							
							
							_Code.Write("if (flag == 'View')\r\n");
							_Code.Write("window.location.href =\"");
							_Code.EvaluateWrite(SysDic.Forms[i].Name);
							_Code.Write(".aspx?ID=\"+Row_id+\"&Flag=View\";\r\n");
							
							for(int j = 0;j<SysDic.Forms[i].Views.Count;j++)
								if(SysDic.Forms[i].Views[j].Type=="SearchCriteria")
									for(int k = 0;k<SysDic.Forms.Count;k++)
										if(SysDic.Forms[k].ID != SysDic.Forms[i].ID)
											if(SysDic.Forms[k].Views.Count > 0)
												if(SysDic.Forms[k].Views[0].Type=="Data")
													for(int l = 0;l<SysDic.Forms[k].Views.Count;l++)
														for(int m = 0 ;m<SysDic.Forms[k].Views[l].Fields.Count ; m++)
															if(SysDic.Forms[k].Views[l].Fields[m].FieldClass == "Ordinary" && SysDic.Forms[k].Views[l].Fields[m].IsRelational)
															{
																string RelationType = SysDic.Forms[k].Views[l].Fields[m].RelationType; 
																switch (RelationType)
																{
																	case "LookUp" : 
																		if(SysDic.Forms[k].Views[l].Fields[m].RelatedBizEntity.ID == SysDic.Forms[i].Views[j].ViewBizEntity.ID)
																		{
																			for (int n = 0; n < SysDic.Forms[k].Views[l].Fields[m].RelatedBizEntity.Views.Count; n++)
																			{
																				if(SysDic.Forms[k].Views[l].Fields[m].RelatedBizEntity.Views[n].Type != "Data")
																				{
																					break;
																				}
																				_Code.Write("\r\nif (flag == '");
																				_Code.EvaluateWrite(SysDic.Forms[k].Views[l].Fields[m].FieldBizEntity.Name);
																				_Code.Write("')\r\n");
																				_Code.Write("window.location.href =\"");
																				_Code.EvaluateWrite(SysDic.Forms[k].Name);
																				_Code.Write(".aspx?Value=\"+Row_id+\"&Tag=cmb");
																				_Code.EvaluateWrite(SysDic.Forms[k].Views[l].Fields[m].Name);
																				_Code.Write("\";\r\n");
																				break;
																			}
																		}
																		break;
																}
															}
							_Code.Write("}\r\n");
							
							_Code.Write("var months = new Array(\"January\", \"February\", \"March\", \"April\", \"May\", \"June\", \"July\", \"August\", \"September\", \"October\", \"November\", \"December\");\r\n");
							_Code.Write("var daysInMonth = new Array(31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31);\r\n");
							_Code.Write("var days = new Array(\"S\", \"M\", \"T\", \"W\", \"T\", \"F\", \"S\");\r\n");
							_Code.Write("today = new getToday();\r\n");
							_Code.Write("var now = new Date();\r\n");
							_Code.Write("var minute = now.getMinutes();\r\n");
							_Code.Write("\tif (now.getHours()>12)\r\n");
							_Code.Write("\t{\r\n");
							_Code.Write("    var hour = now.getHours()-12;\r\n");
							_Code.Write("    var  part= 1;\r\n");
							_Code.Write("    }\r\n");
							_Code.Write("    else if (now.getHours()<12)\r\n");
							_Code.Write("    {\r\n");
							_Code.Write("    var hour =now.getHours();\r\n");
							_Code.Write("    var part= 0;\r\n");
							_Code.Write("    }\r\n");
							_Code.Write("    else\r\n");
							_Code.Write("    {\r\n");
							_Code.Write("     var hour =now.getHours();\r\n");
							_Code.Write("    var part= 1;\r\n");
							_Code.Write("    }\r\n");
							_Code.Write("var element_id;\r\n");
							_Code.Write("var Row_id = new String();\r\n");
							_Code.Write("/*-----------------Timer Functions------------------------------*/\r\n");
							_Code.Write("function SetTimerOnElement(el_name)\r\n");
							_Code.Write("{\r\n");
							_Code.Write("\tif (el_name==\"\")\r\n");
							_Code.Write("\tel_name = element_id;\r\n");
							_Code.Write("\tvar shift = new Array(2);\r\n");
							_Code.Write("\tGetBodyOffsetX(el_name, shift);\r\n");
							_Code.Write("\tdocument.all.Timer.style.pixelLeft  = ");
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("window.event.x-60;");	
							}
							else
							{
								_Code.Write("shift[0]+80;");	
							}
							_Code.Write(" // - document.all.calendar.offsetLeft;\r\n");
							_Code.Write("\tdocument.all.Timer.style.pixelTop = shift[1] +15 ;\r\n");
							_Code.Write("}\r\n");
							_Code.Write("function ShowTimer(elem_name)\r\n");
							_Code.Write("{\r\n");
							_Code.Write("\t\tif (elem_name==\"\")\r\n");
							_Code.Write("\t\telem_name = element_id;\r\n");
							_Code.Write("\t\telement_id\t= elem_name; // element_id is global variable\r\n");
							_Code.Write("\t\tSetTimerOnElement(element_id);\r\n");
							_Code.Write("\t\tdocument.all.Timer.style.display=\"inline\";\r\n");
							_Code.Write("\t\t//var a = setTimeout('HideTimer()',5000);\r\n");
							_Code.Write("\t\t");
							_Code.Write("}\r\n");
							_Code.Write("function HideTimer()\r\n");
							_Code.Write("{\r\n");
							_Code.Write("\tdocument.all.Timer.style.display=\"none\";\r\n");
							_Code.Write("\tdocument.all[element_id].value = document.all.hour[document.all.hour.selectedIndex].text +\":\"+document.all.minute[document.all.minute.selectedIndex].text+\" \"+document.all.part[document.all.part.selectedIndex].text;\r\n");
							_Code.Write("}\r\n");
							_Code.Write("function toggleTimer(elem_name)\r\n");
							_Code.Write("{\r\n");
							_Code.Write("\tif(document.all.Timer.style.display==\"none\")\r\n");
							_Code.Write("\t\tShowTimer(elem_name);\r\n");
							_Code.Write("\telse\r\n");
							_Code.Write("\t\tHideTimer();\r\n");
							_Code.Write("}\r\n");
							_Code.Write("function ClearTimer()\r\n");
							_Code.Write("\t {\r\n");
							_Code.Write("\tdocument.all[element_id].value = \"\";\r\n");
							_Code.Write("\t\t   ");
							_Code.Write("\tdocument.all.Timer.style.display=\"none\";\r\n");
							_Code.Write("\t\t\t\t");
							_Code.Write("\t }\r\n");
							_Code.Write("function getNow()\r\n");
							_Code.Write("\t {\r\n");
							_Code.Write("\t var now = new Date();\r\n");
							_Code.Write("               \tdocument.all.Timer.style.display=\"none\";\r\n");
							_Code.Write("               if(now.getHours() > 12)\r\n");
							_Code.Write("\t\t\t\t{\r\n");
							_Code.Write("\t\t\t\tdocument.all.hour.selectedIndex =now.getHours()-13;\r\n");
							_Code.Write("\t\t\t\tdocument.all.part.selectedIndex = 1;\r\n");
							_Code.Write("\t\t\t\tdocument.all[element_id].value= now.toLocaleTimeString().substring(0,5)+ \" PM\";\r\n");
							_Code.Write("\t\t\t\t}\r\n");
							_Code.Write("\t\t\t\telse if(now.getHours() < 12)\r\n");
							_Code.Write("\t\t\t\t{\r\n");
							_Code.Write("\t\t\t\tdocument.all.hour.selectedIndex =(now.getHours()+11)%12;\r\n");
							_Code.Write("\t\t\t\tdocument.all.part.selectedIndex = 0;\r\n");
							_Code.Write("\t\t\t\tdocument.all[element_id].value= now.toLocaleTimeString().substring(0,5)+ \" AM\";\r\n");
							_Code.Write("\t\t\t\t}\r\n");
							_Code.Write("\t\t\t\telse\r\n");
							_Code.Write("\t\t\t\t{\r\n");
							_Code.Write("\t\t\t\tdocument.all.hour.selectedIndex =now.getHours()-1;\r\n");
							_Code.Write("\t\t\t\tdocument.all.part.selectedIndex = 1;\r\n");
							_Code.Write("\t\t\t\tdocument.all[element_id].value= now.toLocaleTimeString().substring(0,5)+ \" PM\";\r\n");
							_Code.Write("\t\t\t\t}\r\n");
							_Code.Write("\t            document.all.minute.selectedIndex = now.getMinutes();\r\n");
							_Code.Write("\t }\r\n");
							_Code.Write("/*---------------------------------------Calender Functions-----------------------------------------------*/\r\n");
							_Code.Write("function getDays(month, year)\r\n");
							_Code.Write("{\r\n");
							_Code.Write("\t// Test for leap year when February is selected.\r\n");
							_Code.Write("\tif (1 == month)\r\n");
							_Code.Write("\t\treturn ((0 == year % 4) && (0 != (year % 100))) ||\r\n");
							_Code.Write("\t\t\t(0 == year % 400) ? 29 : 28;\r\n");
							_Code.Write("\telse\r\n");
							_Code.Write("\t\treturn daysInMonth[month];\r\n");
							_Code.Write("}\r\n");

							_Code.Write("function getToday()\r\n");
							_Code.Write("{\r\n");
							_Code.Write("\t// Generate today's date.\r\n");
							_Code.Write("\tthis.now = new Date();\r\n");
							_Code.Write("\tthis.year = this.now.getFullYear() ; // Returned year XXXX\r\n");
							_Code.Write("\tthis.month = this.now.getMonth();\r\n");
							_Code.Write("\tthis.day = this.now.getDate();\r\n");
							_Code.Write("}\r\n");

							_Code.Write("function newCalendar()\r\n");
							_Code.Write("{\r\n");
							_Code.Write("\tvar parseYear = parseInt(document.all.year  [document.all.year.selectedIndex].text);\r\n");
							_Code.Write(" ");
							
							
							_Code.Write("\tvar newCal = new Date(parseYear , document.all.month.selectedIndex, 1);\r\n");
							_Code.Write("\tvar day = -1;\r\n");
							_Code.Write("\tvar startDay = newCal.getDay();\r\n");
							_Code.Write("\tvar daily = 0;\r\n");
							_Code.Write("\ttoday = new getToday(); // 1st call\r\n");
							_Code.Write("\tif ((today.year == newCal.getFullYear() ) &&   (today.month == newCal.getMonth()))\r\n");
							_Code.Write("\t   day = today.day;\r\n");
							_Code.Write("\t// Cache the calendar table's tBody section, dayList.\r\n");
							_Code.Write("\tvar tableCal = document.all.calendar.tBodies.dayList;\r\n");
							_Code.Write("\tvar intDaysInMonth =\r\n");
							_Code.Write("\t   getDays(newCal.getMonth(), newCal.getFullYear() );\r\n");
							_Code.Write("\tfor (var intWeek = 0; intWeek < tableCal.rows.length;  intWeek++)\r\n");
							_Code.Write("\t\t   for (var intDay = 0;\r\n");
							_Code.Write("\t\t\t intDay < tableCal.rows[intWeek].cells.length;\r\n");
							_Code.Write("\t\t\t intDay++)\r\n");
							_Code.Write("\t {\r\n");
							_Code.Write("\t\t  var cell = tableCal.rows[intWeek].cells[intDay];\r\n");
							_Code.Write("\t\t  // Start counting days.\r\n");
							_Code.Write("\t\t  if ((intDay == startDay) && (0 == daily))\r\n");
							_Code.Write("\t\t\t daily = 1;\r\n");
							_Code.Write("\t\t  // Highlight the current day.\r\n");
							_Code.Write("\t\t  cell.style.color = (day == daily) ? \"red\" : \"\";\r\n");
							_Code.Write("\t\t  if(day == daily)\r\n");
							_Code.Write("\t\t  {\r\n");
							_Code.Write("\t\t\t\tdocument.all.todayday.innerText= \"Today: \" +  day + \"/\" +\r\n");
							_Code.Write("\t\t\t\t\t(newCal.getMonth()+1) + \"/\" + newCal.getFullYear() ;\r\n");
							_Code.Write("\t\t  }\r\n");
							_Code.Write("\t\t  // Output the day number into the cell.\r\n");
							_Code.Write("\t\t  if ((daily > 0) && (daily <= intDaysInMonth))\r\n");
							_Code.Write("\t\t\t cell.innerText = daily++;\r\n");
							_Code.Write("\t\t  else\r\n");
							_Code.Write("\t\t\t cell.innerText = \"\";\r\n");
							_Code.Write("\t   }\r\n");
							_Code.Write("}\r\n");
							
							_Code.Write("function getTodayDay()\r\n");
							_Code.Write("\t {\r\n");
							_Code.Write("\t\t\t    document.all[element_id].value = today.day + \"/\" + (today.month+1) +\r\n");
							_Code.Write("\t\t\t\t\t\"/\" + today.year;\r\n");
							_Code.Write("\t\t        //document.all.calendar.style.visibility=\"hidden\";\r\n");
							_Code.Write("\t\t\t\tdocument.all.calendar.style.display=\"none\";\r\n");
							_Code.Write("\t\t\t\tdocument.all.year.selectedIndex =today.year - 1900;\r\n");
							_Code.Write("\t            document.all.month.selectedIndex = today.month;\r\n");
							_Code.Write("\t }\r\n");
							
							
							_Code.Write(" ");
							_Code.Write("        function getDate()\r\n");
							_Code.Write("\t\t {\r\n");
							_Code.Write("            // This code executes when the user clicks on a day\r\n");
							_Code.Write("            // in the calendar.\r\n");
							_Code.Write("            if (\"TD\" == event.srcElement.tagName)\r\n");
							_Code.Write("               // Test whether day is valid.\r\n");
							_Code.Write("               if (\"\" != event.srcElement.innerText)\r\n");
							_Code.Write("\t\t\t   {\r\n");
							_Code.Write("\t\t\t\t var mn = document.all.month.selectedIndex+1;\r\n");
							_Code.Write("    \t\t\t var Year = document.all.year [document.all.year.selectedIndex].text;\r\n");
							_Code.Write("\t\t\t\t document.all[element_id].value=event.srcElement.innerText+\"/\"+mn +\"/\"  +Year;\r\n");
							_Code.Write("\t\t\t\t document.all.calendar.style.display=\"none\";\r\n");
							_Code.Write("\t\t\t\t ");
							_Code.Write("\t\t\t }\r\n");
							_Code.Write("\t\t }\r\n");
							_Code.Write("\t\t");
							_Code.Write("function GetBodyOffsetX(el_name, shift)\r\n");
							_Code.Write("{\r\n");
							_Code.Write("\tvar x;\r\n");
							_Code.Write("\tvar y;\r\n");
							_Code.Write("\tx = 0;\r\n");
							_Code.Write("\ty = 0;\r\n");
							_Code.Write("\tRow_id= el_name;\r\n");
							_Code.Write("\tRow_id = Row_id.substring(3,Row_id.length);\r\n");
							_Code.Write("\tvar elem = document.all[el_name];\r\n");
							_Code.Write("\tdo\r\n");
							_Code.Write("\t{\r\n");
							_Code.Write("\t\tx += elem.offsetLeft;\r\n");
							_Code.Write("\t\ty += elem.offsetTop;\r\n");
							_Code.Write("\t\tif (elem.tagName == \"BODY\")\r\n");
							_Code.Write("\t\t\tbreak;\r\n");
							_Code.Write("\t\telem = elem.offsetParent;\r\n");
							_Code.Write("\t} while  (1 > 0);\r\n");
							_Code.Write("\tshift[0] = x;\r\n");
							_Code.Write("\tshift[1] = y;\r\n");
							_Code.Write("\treturn  x;\r\n");
							_Code.Write("}\r\n");
							_Code.Write("function SetCalendarOnElement(el_name)\r\n");
							_Code.Write("{\r\n");
							_Code.Write("\tif (el_name==\"\")\r\n");
							_Code.Write("\tel_name = element_id;\r\n");
							_Code.Write("\tvar shift = new Array(2);\r\n");
							_Code.Write("\tGetBodyOffsetX(el_name, shift);\r\n");
							_Code.Write("\tdocument.all.calendar.style.pixelLeft  = ");
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("window.event.x-78;");	
							}
							else
							{
								_Code.Write("shift[0]+80;");	
							}
							_Code.Write(" // - document.all.calendar.offsetLeft;\r\n");
							_Code.Write("\tdocument.all.calendar.style.pixelTop = shift[1] + 20 ;\r\n");
							_Code.Write("}\r\n");
							_Code.Write("function ShowCalendar(elem_name)\r\n");
							_Code.Write("{\r\n");
							_Code.Write("\t\tif (elem_name==\"\")\r\n");
							_Code.Write("\t\telem_name = element_id;\r\n");
							_Code.Write("\t\telement_id\t= elem_name; // element_id is global variable\r\n");
							_Code.Write("\t\tnewCalendar();\r\n");
							_Code.Write("\t\tSetCalendarOnElement(element_id);\r\n");
							_Code.Write("\t\tdocument.all.calendar.style.display=\"inline\";\r\n");
							_Code.Write("\t   // var a = setTimeout('HideCalendar()',5000);\r\n");
							_Code.Write("\t\t");
							_Code.Write("}\r\n");
							_Code.Write("function HideCalendar()\r\n");
							_Code.Write("{\r\n");
							_Code.Write("\tdocument.all.calendar.style.display=\"none\";\r\n");
							_Code.Write("}\r\n");
							_Code.Write("function toggleCalendar(elem_name)\r\n");
							_Code.Write("{\r\n");
							_Code.Write("\tif(document.all.calendar.style.display==\"none\")\r\n");
							_Code.Write("\t\tShowCalendar(elem_name);\r\n");
							_Code.Write("\telse\r\n");
							_Code.Write("\t\tHideCalendar();\r\n");
							_Code.Write("}\r\n");
							
							
							
							_Code.Write("function   SetManualMenuOnElement(el_name)\r\n");
							_Code.Write("{\r\n");
							_Code.Write("if (el_name==\"\")\r\n");
							_Code.Write("\tel_name = element_id;\r\n");
							_Code.Write("\tvar shift = new Array(2);\r\n");
							_Code.Write("\tGetBodyOffsetX(el_name, shift);\r\n");
							_Code.Write("\tdocument.all.ManualMenu0.style.pixelLeft  = ");
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("window.event.x;");	
							}
							else
							{
								_Code.Write("shift[0]+48;");	
							}
							_Code.Write("//document.all.calendar.offsetLeft;\r\n");
							_Code.Write("\tdocument.all.ManualMenu0.style.pixelTop = shift[1]  ;\r\n");
							_Code.Write("}\r\n");
							_Code.Write("function ShowManualMenu(elem_name)\r\n");
							_Code.Write("{\r\n");
							_Code.Write("\tif (elem_name==\"\")\r\n");
							_Code.Write("\t\telem_name = element_id;\r\n");
							_Code.Write("\t\telement_id\t= elem_name; // element_id is global variable\r\n");
							_Code.Write("\t\tSetManualMenuOnElement(element_id);\r\n");
							_Code.Write("\t\t");
							_Code.Write("\t\tdocument.all.ManualMenu0.style.display=\"inline\";\r\n");
							_Code.Write("\tvar a = setTimeout('HideManualMenu()',3000);\r\n");
							_Code.Write("}\r\n");
							_Code.Write("function HideManualMenu()\r\n");
							_Code.Write("{\r\n");
							_Code.Write("\tdocument.all.ManualMenu0.style.display=\"none\";\r\n");
							_Code.Write("\t");
							_Code.Write("}\r\n");
							_Code.Write("function toggleManualMenu(elem_name)\r\n");
							_Code.Write("{\r\n");
							_Code.Write("\tif(document.all.ManualMenu0.style.display==\"none\" )\r\n");
							_Code.Write("\t\tShowManualMenu(elem_name);\r\n");
							_Code.Write("\telse if(document.all.ManualMenu0.style.display==\"inline\" )\r\n");
							_Code.Write("\t\tHideManualMenu();\r\n");
							_Code.Write("}\r\n");
							_Code.Write("function ClearCalendar()\r\n");
							_Code.Write("\t {\r\n");
							_Code.Write("\tdocument.all[element_id].value = \"\";\r\n");
							_Code.Write("\t\t   ");
							_Code.Write("\tdocument.all.calendar.style.display=\"none\";\r\n");
							_Code.Write("\t\t\t\t");
							_Code.Write("\t }\r\n");
							_Code.Write("-->\r\n");
							_Code.Write("\t");
							_Code.Write("</script>\r\n");
							_Code.Write("<form id=\"form1\" runat=\"server\">\r\n");	
							
							_Code.Write("<table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
							_Code.Write("  <tr align=\"left\" valign=\"top\">\r\n");
							_Code.Write("    <td width=\"113\" background=\"images/index_05.gif\"><table id = \"LTable\" style =\"DISPLAY: inline;  width:113px; visibility: visible; \" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
							_Code.Write("      <tr>\r\n");
							_Code.Write("        <td height=\"51\" align=\"left\" valign=\"top\">&nbsp;</td>\r\n");
							_Code.Write("      </tr>\r\n");
							_Code.Write("      <tr>\r\n");
							_Code.Write("        <td align=\"left\" valign=\"top\"><img src=\"images/index_06.gif\" width=\"113\" height=\"107\" alt=\"\"></td>\r\n");
							_Code.Write("      </tr>\r\n");
							_Code.Write("      <tr>\r\n");
							_Code.Write("        <td align=\"left\" valign=\"top\"><table width=\"110\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
							for(int k =0;k<SysDic.Menus.Count;k++)
							{
								for(int l =0;l<SysDic.Menus[k].Menus.Count;l++)
								{
									if(SysDic.Forms[i].Name+"Search" == SysDic.Menus[k].Menus[l].FormName && SysDic.Menus[k].Menus[l].Menus.Count == 0 )
									{
										SubMenu(SysDic.Menus[k],_Code,l);
									}
									else
									{
										for(int m =0;m<SysDic.Menus[k].Menus[l].Menus.Count;m++)
										{
											if(SysDic.Forms[i].Name+"Search" == SysDic.Menus[k].Menus[l].Menus[m].FormName  && SysDic.Menus[k].Menus[l].Menus[m].Menus.Count == 0)
											{
												SubMenu(SysDic.Menus[k].Menus[l],_Code,m);
											}
										}
									}
								}
							}

							_Code.Write("\r\n        </table></td>\r\n");
							_Code.Write("      </tr>\r\n");
							_Code.Write("    </table></td>\r\n");
							_Code.Write("    <td><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
							_Code.Write("      <tr>\r\n");
							_Code.Write("        <td align=\"left\" valign=\"top\"><table id = \"HTable\" style =\"DISPLAY: inline;  visibility: visible; width:100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
							_Code.Write("            <tr>\r\n");
							int k2=0;
							foreach(SystemDictionary.Menu mn in SysDic.Menus)
							{
								for (int k3 = 0; k3 < mn.Menus.Count; k3++)
								{
									if(mn.Menus[k3].DisplayName.IndexOf("*") != -1)
									{
										k2 += 1;
									}
								}
							}
							if(k2 != 0)
							{
								_Code.Write("\r\n              <td align=\"left\" background=\"images/index_02.gif\"><table width=\"500\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
								_Code.Write("               <tr><td align=\"left\">\r\n");
								_Code.Write("                ");
								foreach(SystemDictionary.Menu mn in SysDic.Menus)
								{
									_Code.Write("\r\n                ");
									ShortcutMenu(mn,_Code,ref panelNumber);
									_Code.Write("\r\n                ");
								}
								_Code.Write("\r\n                </td></tr>\r\n");
								
							}
							else
							{
								
								_Code.Write("\r\n             <td align=\"left\" background=\"images/index_02.gif\"><table width=\"500\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
								_Code.Write("              <tr>\r\n");
								_Code.Write("             <td width=46 height=52></td>\r\n");
								_Code.Write("             </tr>\r\n");	
								
							}
							
							

							_Code.Write("\r\n              </table></td>\r\n");
							_Code.Write("            </tr>\r\n");
							_Code.Write("            <tr>\r\n");
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("\r\n              <td background=\"images/index_09.gif\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
								_Code.Write("                <tr align=\"left\" valign=\"top\">\r\n");
								_Code.Write("                  <td width=\"13\" align=\"left\"><img src=\"images/index_13.gif\" width=\"13\" height=\"21\" alt=\"\"></td>\r\n");
								_Code.Write("                  <td width=\"207\" align=\"right\" valign=\"middle\" class=\"upBar\"></td>\r\n");
								_Code.Write("                  <td width=\"19\" align=\"left\"><img src=\"images/index_10.gif\" width=\"19\" height=\"21\" alt=\"\"></td>\r\n");
								_Code.Write("                  <td align=\"left\">&nbsp;</td>\r\n");
								_Code.Write("                  <td width=\"11\" align=\"left\"><img src=\"images/index_07.gif\" width=\"11\" height=\"21\" alt=\"\"></td>\r\n");
								_Code.Write("                </tr>\r\n");
								_Code.Write("              </table></td>\r\n");
							}
							else
							{
								_Code.Write("\r\n             <td background=\"images/index_09.gif\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
								_Code.Write("                <tr align=\"left\" valign=\"top\">\r\n");
								_Code.Write("                  <td width=\"13\" align=\"left\"><img src=\"images/index_13-en.gif\" width=\"13\" height=\"21\" alt=\"\"></td>\r\n");
								_Code.Write("                  <td width=\"207\" align=\"left\" valign=\"middle\" class=\"upBar\"></td>\r\n");
								_Code.Write("                  <td width=\"19\" align=\"left\"><img src=\"images/index_10-en.gif\" width=\"19\" height=\"21\" alt=\"\"></td>\r\n");
								_Code.Write("                  <td align=\"left\">&nbsp;</td>\r\n");
								_Code.Write("                  <td width=\"11\" align=\"left\"><img src=\"images/index_07-en.gif\" width=\"11\" height=\"21\" alt=\"\"></td>\r\n");
								_Code.Write("                </tr>\r\n");
								_Code.Write("              </table></td>\r\n");
								
							}
							_Code.Write("\r\n            </tr>\r\n");
							_Code.Write("        </table></td>\r\n");
							_Code.Write("      </tr>\r\n");
							_Code.Write("      <tr>\r\n");
							_Code.Write("        <td align=");
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("\"left\"");	
							}
							else
							{
								_Code.Write("\"Right\"");	
							}
							_Code.Write(" valign=\"top\" class=\"ActionBar\"><table id = \"ATable\" style =\"DISPLAY: inline;  visibility: visible; width:100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
							_Code.Write("            <tr>\r\n");
							_Code.Write("              <td class=\"white-Bold\">&nbsp;</td>\r\n");
							_Code.Write("              <td width=\"11\"><img src=");
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("\"images/index_14.gif\"");	
							}
							else
							{
								_Code.Write("\"images/index_14-en.gif\"");	
							}
							_Code.Write(" width=\"11\" height=\"33\" alt=\"\"></td>\r\n");
							_Code.Write("            </tr>\r\n");
							_Code.Write("        </table></td>\r\n");
							_Code.Write("      </tr>\r\n");
							_Code.Write("      <tr>\r\n");
							_Code.Write("        <td align=\"left\" valign=\"top\" bgcolor=\"#FFFFFF\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" style=\"HEIGHT: 700px\">\r\n");
							_Code.Write("          <tr>\r\n");
							
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("\r\n            <td width=\"9\" rowspan=\"2\" background=\"images/index_20.gif\"><img src=\"images/index_20.gif\" width=\"8\" height=\"3\" alt=\"\"></td>\r\n");
								_Code.Write("            <td><p><img src=\"images/spacer.gif\" width=\"25\" height=\"3\"></p></td>\r\n");
								_Code.Write("            <td width=\"8\" rowspan=\"2\" background=\"images/index_17.gif\"><img src=\"images/index_17.gif\" width=\"9\" height=\"3\" alt=\"\"></td>\r\n");
								_Code.Write("   </tr>\r\n");
								_Code.Write("          <tr>\r\n");
								_Code.Write("            <td valign = \"top\"><table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
								_Code.Write("              <tr>\r\n");
								_Code.Write("                <td height=\"20\" class=\"record-TD\" align=\"center\">");
								_Code.EvaluateWrite(SysDic.Forms[i].DisplayName);
								_Code.Write("</td>\r\n");
								_Code.Write("              </tr>\r\n");
								_Code.Write("              <tr>\r\n");
								_Code.Write("                <td>&nbsp;</td>\r\n");
								_Code.Write("              </tr>\r\n");
								
								_Code.Write("              <tr>\r\n");
								_Code.Write("                <td valign = \"top\"><table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
								_Code.Write("                  <tr>\r\n");
								_Code.Write("                    <td width=\"9\"><img src=\"images/index_26.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n");
								_Code.Write("                    <td background=\"images/index_25.gif\"><b>البحث التفصيلي</b></td>\r\n");
								_Code.Write("                    <td width=\"9\"><img src=\"images/index_22.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n");
								_Code.Write("                  </tr>\r\n");
								_Code.Write("                  <tr>\r\n");
								_Code.Write("                    <td background=\"images/index_33.gif\"><img src=\"images/index_33.gif\" width=\"9\" height=\"6\" alt=\"\"></td>\r\n");
								_Code.Write("                    <td><p>\r\n");
							}
							else
							{
								_Code.Write("\r\n                       <td width=\"9\" rowspan=\"2\" background=\"images/index_17.gif\"><img src=\"images/index_17.gif\" width=\"9\" height=\"3\" alt=\"\"></td>\r\n");
								_Code.Write("            <td><p><img src=\"images/spacer.gif\" width=\"25\" height=\"3\"></p></td>\r\n");
								_Code.Write("            <td width=\"8\" rowspan=\"2\" background=\"images/index_20.gif\"><img src=\"images/index_20.gif\" width=\"8\" height=\"3\" alt=\"\"></td>\r\n");
								_Code.Write("          </tr>\r\n");
								_Code.Write("          <tr>\r\n");
								_Code.Write("            <td valign = \"top\"><table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
								_Code.Write("                <tr>\r\n");
								_Code.Write("                  <td height=\"20\" class=\"record-TD\">");
								_Code.EvaluateWrite(SysDic.Forms[i].DisplayName);
								_Code.Write("</td>\r\n");
								_Code.Write("                </tr>\r\n");
								_Code.Write("                <tr>\r\n");
								_Code.Write("                  <td>&nbsp;</td>\r\n");
								_Code.Write("                </tr>\r\n");
								
								_Code.Write("                <tr>\r\n");
								_Code.Write("                  <td valign = \"top\"><table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
								_Code.Write("                    <tr>\r\n");
								_Code.Write("                      <td width=\"9\"><img src=\"images/index_22.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n");
								_Code.Write("                      <td background=\"images/index_25.gif\"><b>Search Criteria</b></td>\r\n");
								_Code.Write("                      <td width=\"9\"><img src=\"images/index_26.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n");
								_Code.Write("                    </tr>\r\n");
								_Code.Write("                    <tr>\r\n");
								_Code.Write("                      <td background=\"images/index_28.gif\"><img src=\"images/index_28.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
								_Code.Write("                      <td><p>\r\n");

							}

							for (int j = 0; j < SysDic.Forms[i].Views.Count; j++)
							{
								if(SysDic.Forms[i].Views[j].Type=="SearchCriteria")
								{
									_Code.Write("\r\n        <table width =\"850\">\r\n");
									_Code.Write("           ");
									_Code.Write("            ");
									if(originalColumns.Count > 0)
									{
										_Code.Write("\r\n<tr><td colspan=\"6\">\r\n");
										for(int t = 0; t < originalColumns.Count; t++)
										{
											_Code.Write("\r\n   <asp:Panel ID=\"Pnl");
											_Code.EvaluateWrite(t);
											_Code.Write("\" runat=\"server\" GroupingText=\"");
											_Code.EvaluateWrite(originalColumns[t]);
											_Code.Write("\" Height=\"50px\" CssClass =\"FBlue-bold\">\r\n");
											_Code.Write("        <table style=\"width: 675px\">\r\n");
											fieldNumber = 0;
											h= 0;		
											for(int k = 0; k<SysDic.Forms[i].Views[j].Fields.Count;k++)
											{
												if(SysDic.Forms[i].Views[j].ViewBizEntity.Fields[SysDic.Forms[i].Views[j].Fields[k].Name].Description.ToString().IndexOf("#tab:") != -1 &&
													SysDic.Forms[i].Views[j].ViewBizEntity.Fields[SysDic.Forms[i].Views[j].Fields[k].Name].Description.ToString().Substring(SysDic.Forms[i].Views[j].ViewBizEntity.Fields[SysDic.Forms[i].Views[j].Fields[k].Name].Description.ToString().IndexOf("#tab:")+5)  == originalColumns[t].ToString())
												{
													
													if(SysDic.Forms[i].Views[j].Fields[k].IsRelational)
													{
														
														string RelationType = SysDic.Forms[i].Views[j].Fields[k].RelationType;
														switch (RelationType)
														{
															case "LookUp" : 
																_Code.Write("\r\n\t");
																if(h==0)
																{	
																	_Code.Write("\r\n\t <TR>\r\n");
																	_Code.Write("\t");
																}
                                  
																_Code.Write("\r\n\t<td style=\"width: 80px\">\r\n");
																if(SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.Instances.Rows.Count == 0)
																{
																	for(int m = 0; m<SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.Views.Count;m++)
																	{
																		if(SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.Views[m].Type == "Search")
																		{
																			_Code.Write("\r\n<a href=\"JavaScript:;\" onClick=\"PopSelectWindow('");
																			_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.Views[m].Form.Name);
																			_Code.Write("Search.aspx?Flag=SelectMode&Tag=cmb");
																			_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
																			_Code.Write("')\" cssclass = \"FBlueTitle\">");
																			_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																			_Code.Write("</a>\r\n");	
																			break;
																		}
																		else	if(SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.Views[m].Type == "Structure")
																		{
																			_Code.Write("\r\n<a href=\"JavaScript:;\" onClick=\"PopSelectWindow('");
																			_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.Views[m].Form.Name);
																			_Code.Write(".aspx?Flag=SelectMode&Tag=cmb");
																			_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
																			_Code.Write("')\" cssclass = \"FBlueTitle\">");
																			_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																			_Code.Write("</a>\r\n");	
																			break;
																		}
																	}
																}
																else
																{
																	_Code.Write("\r\n<asp:Label id=");
																	_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																	_Code.Write("  runat=\"server\" Width=\"81px\" cssClass = \"FBlueTitle\">");
																	_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																	_Code.Write("</asp:Label>\r\n");


																}
																_Code.Write("\r\n\t</td><td style=\"width: 126px\">\r\n");
																_Code.Write("<asp:DropDownList id=");
																_Code.EvaluateWrite("cmb"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write(" runat=\"server\" Width=\"126px\" CssClass=\"Form\"\r\n");
																if(SysDic.Forms[i].Views[j].Fields[k].FieldState == "Active")
																{
																	_Code.Write(" AutoPostBack = \"True\" OnSelectedIndexChanged = \"");
																	_Code.EvaluateWrite("cmb"+SysDic.Forms[i].Views[j].Fields[k].Name);
																	_Code.Write("_SelectedIndexChanged\"");
																}
															 _Code.Write("></asp:DropDownList></td>\r\n");
																_Code.Write("\t<td style=\"width: 40px\">\r\n");
																
																_Code.Write("</TD>\r\n");
																_Code.Write("      ");
																h++;
																_Code.Write("\r\n\t  ");
																fieldNumber++;
																_Code.Write("\r\n      ");
																if(h==2)
																{
																	_Code.Write("\r\n         ");
																	h=0;
																	_Code.Write("\r\n         </TR>\r\n");	
																	_Code.Write("      ");
																}

																_Code.Write("\r\n      ");

																break;
														}
													}
													else
													{
																switch (SysDic.Forms[i].Views[j].Fields[k].DataType)
																{
																	case "String" :
																		if(h==0)
																		{	
																			_Code.Write("\r\n\t <TR>\r\n");
																			_Code.Write("\t");
																		}
                                  
																		_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																		_Code.Write("<asp:Label id=");
																		_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write("  runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																		_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																		_Code.Write("</asp:Label>\r\n");
																		
																		_Code.Write("</td><td style=\"width: 126px\">\r\n");
																		_Code.Write("\t<asp:TextBox id=");
																		_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write(" runat=\"server\" Width=\"126px\" MaxLength=");
																		_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Size);
																		_Code.Write(" CssClass=\"Form\" ></asp:TextBox>\r\n");

																		_Code.Write("\t</td><td style=\"width: 40px\">\r\n");
																		
																		_Code.Write("</TD>\r\n");
																		_Code.Write("      ");
																		h++;
																		_Code.Write("\r\n\t  ");
																		fieldNumber++;
																		_Code.Write("\r\n      ");
																		if(h==2)
																		{
																			_Code.Write("\r\n         ");
																			h=0;
																			_Code.Write("\r\n         </TR>\r\n");	
																			_Code.Write("      ");
																		}

																		break;
																	case "Float" :
																		if(h==0)
																		{	
																			_Code.Write("\r\n\t <TR>\r\n");
																			_Code.Write("\t");
																		}
                                  
																		_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																		_Code.Write("      <asp:Label id=");
																		_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																		_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																		_Code.Write("</asp:Label>\r\n");
																		
																		_Code.Write("\t</td><td style=\"width: 126px\">\r\n");
																		_Code.Write("<asp:TextBox id=");
																		_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write(" runat=\"server\" Width=\"126px\" CssClass=\"Form\" ></asp:TextBox>\r\n");
																	
																		_Code.Write("</td><td style=\"width: 40px\">\r\n");
																		_Code.Write("\t\t<asp:RangeValidator id=");
																		_Code.EvaluateWrite("Rgerr"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write(" runat=\"server\" ControlToValidate=");
																		_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write(" ErrorMessage=\"");
																		if(SystemDictionary.Internationalization.RightToLeft != 1)
																		{
																			_Code.EvaluateWrite(" Wrong Type For "+SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																			_Code.Write("\"");
																		}
																		else
																		{
																			_Code.EvaluateWrite("    قيمة غير صحيحة  "+SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																			_Code.Write("\"");
																		}
																		
																		_Code.Write(" Type=\"Double\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
																		_Code.Write("</td>\r\n");
																		_Code.Write("      ");
																		h++;
																		_Code.Write("\r\n\t  ");
																		fieldNumber++;
																		_Code.Write("\r\n      ");
																		if(h==2)
																		{
																			_Code.Write("\r\n         ");
																			h=0;
																			_Code.Write("\r\n         </TR>\r\n");	
																			_Code.Write("      ");
																		}

																		break;
																	case "Integer" :
																	case "SmallInteger" :
																	case "BigInteger" :
																		_Code.Write("\r\n\t");
																		if(h==0)
																		{	
																			_Code.Write("\r\n\t <TR>\r\n");
																			_Code.Write("\t");
																		}
                                  
																		_Code.Write("\r\n\t<td style=\"width: 80px\">\r\n");
																		_Code.Write("<asp:Label id=");
																		_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																		_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																		_Code.Write("</asp:Label>\r\n");
																		_Code.Write("</td><td style=\"width: 126px\">\r\n");
																		_Code.Write("<asp:TextBox id=");
																		_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write(" runat=\"server\" Width=\"126px\" CssClass=\"Form\" ></asp:TextBox>\r\n");
																	
																		_Code.Write("</td><td style=\"width: 40px\">\r\n");
																		_Code.Write("\t\t<asp:RangeValidator id=");
																		_Code.EvaluateWrite("Rgerr"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write(" runat=\"server\" ControlToValidate=");
																		_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write(" ErrorMessage=\"");
																		if(SystemDictionary.Internationalization.RightToLeft != 1)
																		{
																			_Code.EvaluateWrite(" Wrong Type For "+SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																			_Code.Write("\"");
																		}
																		else
																		{
																			_Code.EvaluateWrite("  قيمة غير صحيحة  "+SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																			_Code.Write("\"");
																		}
																		_Code.Write(" Type=\"Double\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
																		_Code.Write("</td>\r\n");
																		_Code.Write("      ");
																		h++;
																		_Code.Write("\r\n\t");
																		fieldNumber++;
																		_Code.Write("\r\n      ");
																		if(h==2)
																		{
																			_Code.Write("\r\n         ");
																			h=0;
																			_Code.Write("\r\n         </TR>\r\n");	
																			_Code.Write("      ");
																		}

																		break;
																	case "bit" :
																		_Code.Write("\r\n\t");
																		if(h==0)
																		{	
																			_Code.Write("\r\n\t <TR>\r\n");
																			_Code.Write("\t");
																		}
                                  
																		_Code.Write("\r\n\t<td style=\"width: 80px\">\r\n");
																		_Code.Write("<asp:CheckBox id=");
																		_Code.EvaluateWrite("chk"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write(" Text=\"");
																		_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																		_Code.Write("\" runat=\"server\" cssclass = \"FBlueTitle\"></asp:CheckBox>\r\n");
						
																		_Code.Write("</td><td style=\"width: 126px\"></td><td style=\"width: 40px\"></td>\r\n");
																		_Code.Write("      ");
																		h++;
																		_Code.Write("\r\n\t");
																		fieldNumber++;
																		_Code.Write("\r\n      ");
																		if(h==2)
																		{
																			_Code.Write("\r\n         ");
																			h=0;
																			_Code.Write("\r\n         </TR>\r\n");	
																			_Code.Write("      ");
																		}							

																		break;
																	case "DateTime" :
																	case "Date" :
																		if(h==0)
																		{	
																			_Code.Write("\r\n\t <TR>\r\n");
																			_Code.Write("\t");
																		}
                                  
																		_Code.Write("\r\n\t<td style=\"width: 80px\">\r\n");
																		_Code.Write("<asp:Label id=");
																		_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																		_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																		_Code.Write("</asp:Label>\r\n");
																		_Code.Write("</td><td style=\"width: 135px\">\r\n");
																		_Code.Write("\t<asp:TextBox ID=");
																		_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].Name+"From");
																		_Code.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" CssClass=\"Form\" ></asp:TextBox>\r\n");
																		_Code.Write("\t<a href=\"JavaScript:;\" onclick= \"toggleCalendar('");
																		_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].Name+"From");
																		_Code.Write("')\"><img\r\n");
																		_Code.Write("         src=\"images/Calendar-icon.gif\" border =0 style=\"height: 12px; width: 19px;\"/></a>&nbsp;\r\n");
																		
																		_Code.Write("    <asp:Label ID=\"");
																		_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write("To\" runat=\"server\" CssClass=\"FBlueTitle\" Width=\"26px\">");
																		if(SystemDictionary.Internationalization.RightToLeft == 1)
																		{
																			_Code.Write("To");
																		}
																		_Code.Write("</asp:Label></td>\r\n");
																		
																		_Code.Write("<td style=\"width: 126px\">\r\n");
																		_Code.Write("<asp:TextBox ID=");
																		_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].Name+"To");
																		_Code.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" CssClass=\"Form\"></asp:TextBox>\r\n");
																		_Code.Write("\t<a href=\"JavaScript:;\" onclick= \"toggleCalendar('");
																		_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write("To')\"><img\r\n");
																		_Code.Write("                                                                src=\"images/Calendar-icon.gif\" border =0 style=\"height: 12px; width: 19px;\"/></a>\r\n");
																		
																		_Code.Write("</TD>\r\n");
																		_Code.Write("      ");
																		h++;
																		_Code.Write("\r\n\t");
																		fieldNumber++;
																		_Code.Write("\r\n      ");
																		if(h==2)
																		{
																			_Code.Write("\r\n         ");
																			h=0;
																			_Code.Write("\r\n         </TR>\r\n");	
																			_Code.Write("      ");
																		}

																		break;
																	case "Time" :
																		_Code.Write("\r\n\t");
																		if(h==0)
																		{	
																			_Code.Write("\r\n\t <TR>\r\n");
																			_Code.Write("\t");
																		}
                                  
																		_Code.Write("\r\n\t<td style=\"width: 80px\">\r\n");
																		_Code.Write("<asp:Label id=");
																		_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																		_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																		_Code.Write("</asp:Label>\r\n");
																		_Code.Write("</td><td style=\"width: 130px\">\r\n");
																		_Code.Write("\t<asp:TextBox ID=");
																		_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].Name+"From");
																		_Code.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" CssClass=\"Form\" ></asp:TextBox>\r\n");
																		_Code.Write("\t<a href=\"JavaScript:;\" onclick= \"toggleTimer('");
																		_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].Name+"From");
																		_Code.Write("')\"><img\r\n");
																		_Code.Write("         src=\"images/timer-icons.gif\" border =0 style=\"height: 11px; width: 19px;\"/></a>&nbsp;\r\n");
																		
																		_Code.Write("    <asp:Label ID=\"");
																		_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write("To\" runat=\"server\" CssClass=\"FBlueTitle\" Width=\"26px\">");
																		if(SystemDictionary.Internationalization.RightToLeft == 1)
																		{
																			_Code.Write("To");
																		}
																		
																		_Code.Write("</asp:Label></td>\r\n");																		
																		_Code.Write("<td style=\"width: 90px\">\r\n");
																		_Code.Write("<asp:TextBox ID=");
																		_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].Name+"To");
																		_Code.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" CssClass=\"Form\"></asp:TextBox>\r\n");
																		_Code.Write("\t<a href=\"JavaScript:;\" onclick= \"toggleTimer('");
																		_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write("To')\"><img\r\n");
																		_Code.Write("                                                                src=\"images/timer-icons.gif\" border =0 style=\"height: 11px; width: 19px;\"/></a>\r\n");
																		
																		_Code.Write("</TD>\r\n");
																		_Code.Write("      ");
																		h++;
																		_Code.Write("\r\n\t");
																		fieldNumber++;
																		_Code.Write("\r\n      ");
																		if(h==2)
																		{
																			_Code.Write("\r\n         ");
																			h=0;
																			_Code.Write("\r\n         </TR>\r\n");	
																			_Code.Write("      ");
																		}

																		break;
																	case "Image" :
																		_Code.Write("\r\n\t");
																		if(h==0)
																		{	
																			_Code.Write("\r\n\t <TR>\r\n");
																			_Code.Write("\t");
																		}
                                  
																		_Code.Write("\r\n\t<td style=\"width: 80px\">\r\n");
																		_Code.Write("<asp:Label id=");
																		_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																		_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																		_Code.Write("</asp:Label>\r\n");
																		_Code.Write("</td><td style=\"width: 126px\">\r\n");
																		_Code.Write("<input id=");
																		_Code.EvaluateWrite("imgCmd"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write(" type=\"file\" runat=\"server\" NAME=");
																		_Code.EvaluateWrite("imgCmd"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write(" size=\"6\" onClick = \"");
																		_Code.EvaluateWrite("imgCmd"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write("_Click\">\r\n");
																		_Code.Write("</td><td style=\"width: 126px\">\r\n");
																		_Code.Write("<asp:Image id=");
																		_Code.EvaluateWrite("img"+SysDic.Forms[i].Views[j].Fields[k].Name);
																		_Code.Write("  runat=\"server\" Width=\"126px\"></asp:Image>\r\n");
																		
																		_Code.Write("</td>\r\n");
																		_Code.Write("      ");
																		h++;
																		_Code.Write("\r\n\t  ");
																		fieldNumber++;
																		_Code.Write("\r\n      ");
																		if(h==2)
																		{
																			_Code.Write("\r\n         ");
																			h=0;
																			_Code.Write("\r\n         </TR>\r\n");	
																			_Code.Write("      ");
																		}


																		break;
																}
													}
														
													if(SysDic.Forms[i].Views[j].Fields[k].RelatedView != null)
													{
														for(int i2 = 0; i2 < SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields.Count;i2++)
														{
															if(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].IsRelational)
															{
																if(h==0)
																{	
																	_Code.Write("\r\n\t <TR>\r\n");
																	_Code.Write("\t");
																}
                                  
																_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																_Code.Write("<asp:Label id=");
																_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																_Code.Write("</asp:Label>\r\n");
																_Code.Write("</td><td style=\"width: 126px\">\r\n");
																_Code.Write("\t<asp:DropDownList id=");
																_Code.EvaluateWrite("cmb"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" runat=\"server\" Width=\"126px\" ");
																if(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].FieldState == "Active")
																{
																	_Code.Write(" AutoPostBack = \"True\" OnSelectedIndexChanged = \"");
																	_Code.EvaluateWrite("cmb"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																	_Code.Write("_SelectedIndexChanged\"");
																}
																else
																{
																	_Code.Write(" Enabled = false ");
																}
																
																_Code.Write(" CssClass=\"Form\"></asp:DropDownList>\r\n");
																_Code.Write("\t</td><td style=\"width: 40px\">\r\n");
																_Code.Write("</td>\r\n");
																_Code.Write("      ");
																h++;
																_Code.Write("\r\n\t");
																fieldNumber++;
																_Code.Write("\r\n      ");
																if(h==2)
																{
																	_Code.Write("\r\n         ");
																	h=0;
																	_Code.Write("\r\n         </TR>\r\n");	
																	_Code.Write("      ");
																}

															}
															else
															{
																switch (SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DataType)
																{
																	case "String" :
																		if(h==0)
																		{	
																			_Code.Write("\r\n\t <TR>\r\n");
																			_Code.Write("\t");
																		}
                                  
																		_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																		_Code.Write("<asp:Label id=");
																		_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write("  runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																		_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																		_Code.Write("</asp:Label>\r\n");
																		_Code.Write("</td><td style=\"width: 126px\">\r\n");
																		_Code.Write("\t<asp:TextBox id=");
																		_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write(" runat=\"server\" Width=\"126px\" MaxLength=");
																		_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Size);
																		_Code.Write(" CssClass=\"Form\"\r\n");
																		if(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].FieldState == "Active")
																		{
																			_Code.Write("\r\nAutoPostBack = \"true\" OnTextChanged = \"");
																			_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																			_Code.Write("_TextChanged\"\r\n");
																			_Code.Write("\t\t");
																		}
																		else
																		{
																			_Code.Write("\r\n\tReadOnly = \"True\"\r\n");	
																		}   
																		
																		_Code.Write("></asp:TextBox></td>\r\n");
																		_Code.Write("<td style=\"width: 40px\"></td>\r\n");

																		
																		_Code.Write("      ");
																		h++;
																		_Code.Write("\r\n\t");
																		fieldNumber++;
																		_Code.Write("\r\n      ");
																		if(h==2)
																		{
																			_Code.Write("\r\n         ");
																			h=0;
																			_Code.Write("\r\n         </TR>\r\n");	
																			_Code.Write("      ");
																		}

																		break;
																	case "Integer" :
																	case "SmallInteger" :
																	case "BigInteger" :
																		if(h==0)
																		{	
																			_Code.Write("\r\n\t <TR>\r\n");
																			_Code.Write("\t");
																		}
                                  
																		_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																		_Code.Write("<asp:Label id=");
																		_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																		_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																		_Code.Write("</asp:Label>\r\n");
																		_Code.Write("</td><td style=\"width: 126px\">\r\n");
																		_Code.Write("<asp:TextBox id=");
																		_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write("  runat=\"server\" Width=\"126px\"\r\n");
																		if(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].FieldState == "Active")
																		{
																			_Code.Write("\r\nAutoPostBack = \"true\" OnTextChanged = \"");
																			_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																			_Code.Write("_TextChanged\"\r\n");
																			_Code.Write("\t\t");
																		}
																		else
																		{
																			_Code.Write("\r\n\tReadOnly = \"True\"\r\n");	
																		} 
																		_Code.Write(" CssClass=\"Form\"></asp:TextBox></td>\r\n");
																		_Code.Write("<td style=\"width: 40px\">\r\n");
																		_Code.Write("\t\t\t<asp:RangeValidator id=");
																		_Code.EvaluateWrite("Rgerr"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write(" runat=\"server\" ControlToValidate=");
																		_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write(" ErrorMessage=\"");
																		if(SystemDictionary.Internationalization.RightToLeft != 1)
																		{
																			_Code.EvaluateWrite(" Incorrect input value in "+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																			_Code.Write("\"");
																		}
																		else
																		{
																			_Code.EvaluateWrite("  قيمة غير صحيحة   "+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																			_Code.Write("\"");
																		}
																		_Code.Write(" Type=\"Integer\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
																		_Code.Write("</td>\r\n");
																		_Code.Write("      ");
																		h++;
																		_Code.Write("\r\n\t");
																		fieldNumber++;
																		_Code.Write("\r\n      ");
																		if(h==2)
																		{
																			_Code.Write("\r\n         ");
																			h=0;
																			_Code.Write("\r\n         </TR>\r\n");	
																			_Code.Write("      ");
																		}

																		break;
																	case "Float" :
																		if(h==0)
																		{	
																			_Code.Write("\r\n\t <TR>\r\n");
																			_Code.Write("\t");
																		}
                                  
																		
																		
																		_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																		_Code.Write("<asp:Label id=");
																		_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write(" runat=\"server\" Width=\"81px\" Font-Bold=\"True\" ForeColor=\"DarkSlateBlue\">");
																		_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																		_Code.Write("</asp:Label>\r\n");
																		_Code.Write("</td><td style=\"width: 126px\">\r\n");
																		_Code.Write("<asp:TextBox id=");
																		_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write("  runat=\"server\" Width=\"126px\"\r\n");
																		if(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].FieldState == "Active")
																		{
																			_Code.Write("\r\nAutoPostBack = \"true\" OnTextChanged = \"");
																			_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																			_Code.Write("_TextChanged\"\r\n");
																			_Code.Write("\t\t");
																		}
																		else
																		{
																			_Code.Write("\r\n\tReadOnly = \"True\"\r\n");	
																		} 
																		_Code.Write(" CssClass=\"Form\"></asp:TextBox></td>\r\n");
																		_Code.Write("<td style=\"width: 40px\">\r\n");
																		_Code.Write("<asp:RangeValidator id=");
																		_Code.EvaluateWrite("Rgerr"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write(" runat=\"server\" ControlToValidate=");
																		_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write(" ErrorMessage=\"");
																		if(SystemDictionary.Internationalization.RightToLeft != 1)
																		{
																			_Code.EvaluateWrite(" Incorrect input value in "+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																			_Code.Write("\"");
																		}
																		else
																		{
																			_Code.EvaluateWrite("   قيمة غير صحيحة  "+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																			_Code.Write("\"");
																		}
																		_Code.Write(" Type=\"Double\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
																		_Code.Write("</td>\r\n");
																		_Code.Write("      ");
																		h++;
																		_Code.Write("\r\n\t");
																		fieldNumber++;
																		_Code.Write("\r\n      ");
																		if(h==2)
																		{
																			_Code.Write("\r\n         ");
																			h=0;
																			_Code.Write("\r\n         </TR>\r\n");	
																			_Code.Write("      ");
																		}

																		break;
																	case "bit" :
																		if(h==0)
																		{	
																			_Code.Write("\r\n\t <TR>\r\n");
																			_Code.Write("\t");
																		}
                                  
																		
																		
																		_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																		_Code.Write("<asp:CheckBox id=");
																		_Code.EvaluateWrite("chk"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write(" Text=\"");
																		_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																		_Code.Write("\" runat=\"server\" cssclass = \"FBlueTitle\"\r\n");
																		_Code.Write(" Enabled = false ></asp:CheckBox></td>\r\n");
																		_Code.Write("\t\t<td style=\"width: 126px\"></td><td style=\"width: 40px\"></td>\r\n");
																		_Code.Write("      ");
																		h++;
																		_Code.Write("\r\n\t");
																		fieldNumber++;
																		_Code.Write("\r\n      ");
																		if(h==2)
																		{
																			_Code.Write("\r\n         ");
																			h=0;
																			_Code.Write("\r\n         </TR>\r\n");	
																			_Code.Write("      ");
																		}
													
																		break;
																	case "DateTime" :
																	case "Date" :
																		if(h==0)
																		{	
																			_Code.Write("\r\n\t <TR>\r\n");
																			_Code.Write("\t");
																		}
                                  
																		_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																		_Code.Write("<asp:Label id=");
																		_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																		_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																		_Code.Write("</asp:Label>\r\n");
																		_Code.Write("</td><td style=\"width: 126px\">\r\n");
																		_Code.Write("\t<asp:TextBox ID=");
																		_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\"\r\n");
																		_Code.Write("  CssClass=\"Form\"></asp:TextBox></td>\r\n");
																		_Code.Write("\t\t<td style=\"width: 126px\"><a href=\"JavaScript:;\" onclick=\"toggleCalendar('");
																		_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);

																		_Code.Write("')\"><img\r\n");
																		_Code.Write("                                                                src=\"images/Calendar-icon.gif\" border =0 style=\"height: 12px; width: 19px;\"/></a></td>\r\n");
																		h++;
																		fieldNumber++;
																		_Code.Write("\r\n      ");
																		if(h==2)
																		{
																			_Code.Write("\r\n         ");
																			h=0;
																			_Code.Write("\r\n         </TR>\r\n");	
																			_Code.Write("      ");
																		}
																	
																		break;
																	case "Time" :
																		if(h==0)
																		{	
																			_Code.Write("\r\n\t <TR>\r\n");
																			_Code.Write("\t");
																		}
                                  
																		_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																		_Code.Write("<asp:Label id=");
																		_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																		_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																		_Code.Write("</asp:Label>\r\n");
																		_Code.Write("</td><td style=\"width: 126px\">\r\n");
																		_Code.Write("\t<asp:TextBox ID=");
																		_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\"\r\n");
																		_Code.Write(" CssClass=\"Form\"></asp:TextBox></td>\r\n");
																		_Code.Write("\t\t<td style=\"width: 126px\"><a href=\"JavaScript:;\" onclick=\"toggleTimer('");
																		_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write("')\"><img\r\n");
																		_Code.Write("                                                                src=\"images/timer-icons.gif\" border =0 style=\"height: 11px; width: 19px;\"/></a></td>\r\n");
																		h++;
																		fieldNumber++;
																		_Code.Write("\r\n      ");
																		if(h==2)
																		{
																			_Code.Write("\r\n         ");
																			h=0;
																			_Code.Write("\r\n         </TR>\r\n");	
																			_Code.Write("      ");
																		}
																	
																		break;
																	case "Image" :
																		if(h==0)
																		{	
																			_Code.Write("\r\n\t <TR>\r\n");
																			_Code.Write("\t");
																		}
                                  
																		_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																		_Code.Write("<asp:Label id=");
																		_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																		_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																		_Code.Write("</asp:Label>\r\n");
																		_Code.Write("</td><td style=\"width: 126px\">\r\n");
																		_Code.Write("<input id=");
																		_Code.EvaluateWrite("imgCmd"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write(" type=\"file\" runat=\"server\" NAME=");
																		_Code.EvaluateWrite("imgCmd"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write(" size=\"6\">\r\n");
																		_Code.Write("</td><td style=\"width: 126px\">\r\n");
																		_Code.Write("<asp:Image id=");
																		_Code.EvaluateWrite("img"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																		_Code.Write("  runat=\"server\" Width=\"126px\" ></asp:Image>\r\n");
																		
																		_Code.Write("</td>\r\n");
																		_Code.Write("      ");
																		h++;
																		_Code.Write("\r\n\t");
																		fieldNumber++;
																		_Code.Write("\r\n      ");
																		if(h==2)
																		{
																			_Code.Write("\r\n         ");
																			h=0;
																			_Code.Write("\r\n         </TR>\r\n");	
																			_Code.Write("      ");
																		}
																		break;
																}
															}
														}
													}

	
													
												}
											}
											if(fieldNumber%2 != 0 )
											{
												_Code.Write("\r\n<td style=\"width: 80px\"></td>\r\n");
												_Code.Write("<td style=\"width: 126px\"></td>\r\n");
												_Code.Write("<td style=\"width: 40px\"></td>\r\n");
												_Code.Write("</TR>\r\n");
											}
											_Code.Write("\r\n</table>\r\n");
											_Code.Write("</asp:Panel>\r\n");
										}
										
										_Code.Write("\r\n</td></tr>\r\n");
									}
									h = 0;
									for(int k = 0; k<SysDic.Forms[i].Views[j].Fields.Count;k++)
									{
										if(SysDic.Forms[i].Views[j].ViewBizEntity.Fields[SysDic.Forms[i].Views[j].Fields[k].Name].Description.ToString().IndexOf("#tab:") == -1)
										{
											if(SysDic.Forms[i].Views[j].Fields[k].IsRelational)
											{
											
												string RelationType = SysDic.Forms[i].Views[j].Fields[k].RelationType;
												switch (RelationType)
												{
													case "LookUp" : 
														_Code.Write("\r\n\t");
														if(h==0)
														{	
															_Code.Write("\r\n\t <TR>\r\n");
															_Code.Write("\t");
														}
                                  
														_Code.Write("\r\n\t<td style=\"width: 80px\">\r\n");
														if(SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.Instances.Rows.Count == 0)
														{
															for(int m = 0; m<SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.Views.Count;m++)
															{
																if(SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.Views[m].Type == "Search")
																{
																	_Code.Write("\r\n<a href=\"JavaScript:;\" onClick=\"PopSelectWindow('");
																	_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.Views[m].Form.Name);
																	_Code.Write("Search.aspx?Flag=SelectMode&Tag=cmb");
																	_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
																	_Code.Write("')\" cssclass = \"FBlueTitle\">");
																	_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																	_Code.Write("</a>\r\n");	
																	break;
																}
																else if(SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.Views[m].Type == "Structure")
																{
																	_Code.Write("\r\n<a href=\"JavaScript:;\" onClick=\"PopSelectWindow('");
																	_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.Views[m].Form.Name);
																	_Code.Write(".aspx?Flag=SelectMode&Tag=cmb");
																	_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
																	_Code.Write("')\" cssclass = \"FBlueTitle\">");
																	_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																	_Code.Write("</a>\r\n");	
																	break;
																}
															}
														}
														else
														{
														_Code.Write("\r\n<asp:Label id=");
														_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
														_Code.Write("  runat=\"server\" Width=\"81px\" cssClass = \"FBlueTitle\">");
														_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
														_Code.Write("</asp:Label>\r\n");
														}
														_Code.Write("\r\n\t</td><td style=\"width: 126px\">\r\n");
														_Code.Write("<asp:DropDownList id=");
														_Code.EvaluateWrite("cmb"+SysDic.Forms[i].Views[j].Fields[k].Name);
														_Code.Write(" runat=\"server\" Width=\"126px\"\r\n");
														_Code.Write("CssClass=\"Form\" ");
														if(SysDic.Forms[i].Views[j].Fields[k].FieldState == "Active")
														{
															_Code.Write(" AutoPostBack = \"True\" OnSelectedIndexChanged = \"");
															_Code.EvaluateWrite("cmb"+SysDic.Forms[i].Views[j].Fields[k].Name);
															_Code.Write("_SelectedIndexChanged\"");
														}
														_Code.Write("></asp:DropDownList></td>\r\n");
														_Code.Write("\t<td style=\"width: 40px\">\r\n");
														
														_Code.Write("</TD>\r\n");
														_Code.Write("      ");
														h++;
														_Code.Write("\r\n      ");
														if(h==2)
														{
															_Code.Write("\r\n         ");
															h=0;
															_Code.Write("\r\n         </TR>\r\n");	
															_Code.Write("      ");
														}
														_Code.Write("\r\n      ");																		
														break;
												}
											}
											else
											{
														switch (SysDic.Forms[i].Views[j].Fields[k].DataType)
														{
															case "String" :
																if(h==0)
																{	
																	_Code.Write("\r\n\t <TR>\r\n");
																	_Code.Write("\t");
																}
                                  
																_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																_Code.Write("<asp:Label id=");
																_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write("  runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																_Code.Write("</asp:Label>\r\n");
																
																_Code.Write("</td><td style=\"width: 126px\">\r\n");
																_Code.Write("\t<asp:TextBox id=");
																_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write(" runat=\"server\" Width=\"126px\" MaxLength=");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Size);
																_Code.Write(" CssClass=\"Form\" ");
																if(SysDic.Forms[i].Views[j].Fields[k].FieldState == "Active")
																{
																	_Code.Write(" AutoPostBack = \"True\" OnTextChanged = \"");
																	_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].Name);
																	_Code.Write("_TextChanged\"");
																}
																_Code.Write("></asp:TextBox>\r\n");

																_Code.Write("\t</td><td style=\"width: 40px\">\r\n");
																
																_Code.Write("</TD>\r\n");
																_Code.Write("      ");
																h++;
																_Code.Write("\r\n      ");
																if(h==2)
																{
																	_Code.Write("\r\n         ");
																	h=0;
																	_Code.Write("\r\n         </TR>\r\n");	
																	_Code.Write("      ");
																}
																break;
															case "Float" :
																if(h==0)
																{	
																	_Code.Write("\r\n\t <TR>\r\n");
																	_Code.Write("\t");
																}
                                  
																_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																_Code.Write("      <asp:Label id=");
																_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																_Code.Write("</asp:Label>\r\n");
																
																_Code.Write("\t</td><td style=\"width: 126px\">\r\n");
																_Code.Write("<asp:TextBox id=");
																_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write(" runat=\"server\" Width=\"126px\" CssClass=\"Form\" ></asp:TextBox>\r\n");
															
																_Code.Write("</td><td style=\"width: 40px\">\r\n");
																_Code.Write("\t\t<asp:RangeValidator id=");
																_Code.EvaluateWrite("Rgerr"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write(" runat=\"server\" ControlToValidate=");
																_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write(" ErrorMessage=\"");
																if(SystemDictionary.Internationalization.RightToLeft != 1)
																{
																	_Code.EvaluateWrite(" Incorrect input value in "+SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																	_Code.Write("\"");
																}
																else
																{
																	_Code.EvaluateWrite("  قيمة غير صحيحة   "+SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																	_Code.Write("\"");
																}
																_Code.Write(" Type=\"Double\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
																_Code.Write("</td>\r\n");
																_Code.Write("      ");
																h++;
																_Code.Write("\r\n      ");
																if(h==2)
																{
																	_Code.Write("\r\n         ");
																	h=0;
																	_Code.Write("\r\n         </TR>\r\n");	
																	_Code.Write("      ");
																}
															
																break;
															case "Integer" :
															case "SmallInteger" :
															case "BigInteger" :
																_Code.Write("\r\n\t");
																if(h==0)
																{	
																	_Code.Write("\r\n\t <TR>\r\n");
																	_Code.Write("\t");
																}
                                  
																_Code.Write("\r\n\t<td style=\"width: 80px\">\r\n");
																_Code.Write("<asp:Label id=");
																_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																_Code.Write("</asp:Label>\r\n");
																_Code.Write("</td><td style=\"width: 126px\">\r\n");
																_Code.Write("<asp:TextBox id=");
																_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write(" runat=\"server\" Width=\"126px\" CssClass=\"Form\" ></asp:TextBox>\r\n");
															
																_Code.Write("</td><td style=\"width: 40px\">\r\n");
																_Code.Write("\t\t<asp:RangeValidator id=");
																_Code.EvaluateWrite("Rgerr"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write(" runat=\"server\" ControlToValidate=");
																_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write(" ErrorMessage=\"");
																if(SystemDictionary.Internationalization.RightToLeft != 1)
																{
																	_Code.EvaluateWrite(" Incorrect input value in "+SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																	_Code.Write("\"");
																}
																else
																{
																	_Code.EvaluateWrite("  قيمة غير صحيحة   "+SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																	_Code.Write("\"");
																}
																_Code.Write(" Type=\"Double\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
																_Code.Write("</td>\r\n");
																_Code.Write("      ");
																h++;
																_Code.Write("\r\n      ");
																if(h==2)
																{
																	_Code.Write("\r\n         ");
																	h=0;
																	_Code.Write("\r\n         </TR>\r\n");	
																	_Code.Write("      ");
																}
															
																break;
															case "bit" :
																_Code.Write("\r\n\t");
																if(h==0)
																{	
																	_Code.Write("\r\n\t <TR>\r\n");
																	_Code.Write("\t");
																}
                                  
																_Code.Write("\r\n\t<td style=\"width: 80px\">\r\n");
																_Code.Write("<asp:CheckBox id=");
																_Code.EvaluateWrite("chk"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write(" Text=\"");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																_Code.Write("\" runat=\"server\" cssclass = \"FBlueTitle\" ></asp:CheckBox>\r\n");
						
																_Code.Write("</td><td style=\"width: 126px\"></td><td style=\"width: 40px\"></td>\r\n");
																_Code.Write("      ");
																h++;
																_Code.Write("\r\n      ");
																if(h==2)
																{
																	_Code.Write("\r\n         ");
																	h=0;
																	_Code.Write("\r\n         </TR>\r\n");	
																	_Code.Write("      ");
												
																}
															
																break;
															case "DateTime" :
															case "Date" :
																if(h==0)
																{	
																	_Code.Write("\r\n\t <TR>\r\n");
																	_Code.Write("\t");
																}
                                  
																_Code.Write("\r\n\t<td style=\"width: 80px\">\r\n");
																_Code.Write("<asp:Label id=");
																_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																_Code.Write("</asp:Label>\r\n");
																_Code.Write("</td><td style=\"width: 135px\">\r\n");
																_Code.Write("\t<asp:TextBox ID=");
																_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].Name+"From");
																_Code.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" CssClass=\"Form\" ></asp:TextBox>\r\n");
																_Code.Write("\t<a href=\"JavaScript:;\" onclick= \"toggleCalendar('");
																_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].Name+"From");
																_Code.Write("')\"><img\r\n");
																_Code.Write("         src=\"images/Calendar-icon.gif\" border =0 style=\"height: 12px; width: 19px;\"/></a>&nbsp;\r\n");
																
																_Code.Write("    <asp:Label ID=\"");
																_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write("To\" runat=\"server\" CssClass=\"FBlueTitle\" Width=\"26px\">");
																if(SystemDictionary.Internationalization.RightToLeft == 1)
																{
																	_Code.Write("To");
																}
																_Code.Write("</asp:Label></td>\r\n");
															
																
																_Code.Write("<td style=\"width: 126px\">\r\n");
																_Code.Write("<asp:TextBox ID=");
																_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].Name+"To");
																_Code.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" CssClass=\"Form\"></asp:TextBox>\r\n");
																_Code.Write("\t<a href=\"JavaScript:;\" onclick= \"toggleCalendar('");
																_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write("To')\"><img\r\n");
																_Code.Write("                                                                src=\"images/Calendar-icon.gif\" border =0 style=\"height: 12px; width: 19px;\"/></a>\r\n");
																
																_Code.Write("</TD>\r\n");
																_Code.Write("      ");
																h++;
																_Code.Write("\r\n      ");
																if(h==2)
																{
																	_Code.Write("\r\n         ");
																	h=0;
																	_Code.Write("\r\n         </TR>\r\n");	
																	_Code.Write("      ");
																}
															
																break;
															case "Time" :
																_Code.Write("\r\n\t");
																if(h==0)
																{	
																	_Code.Write("\r\n\t <TR>\r\n");
																	_Code.Write("\t");
																}
                                  
																_Code.Write("\r\n\t<td style=\"width:80px\">\r\n");
																_Code.Write("<asp:Label id=");
																_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																_Code.Write("</asp:Label>\r\n");
																_Code.Write("</td><td style=\"width: 135px\">\r\n");
																_Code.Write("\t<asp:TextBox ID=");
																_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].Name+"From");
																_Code.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" CssClass=\"Form\" ></asp:TextBox>\r\n");
																_Code.Write("\t<a href=\"JavaScript:;\" onclick= \"toggleTimer('");
																_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].Name+"From");
																_Code.Write("')\"><img\r\n");
																_Code.Write("         src=\"images/timer-icons.gif\" border =0 style=\"height: 11px; width: 19px;\"/></a>&nbsp;\r\n");
																
																_Code.Write("    <asp:Label ID=\"");
																_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write("To\" runat=\"server\" CssClass=\"FBlueTitle\" Width=\"26px\">");
																if(SystemDictionary.Internationalization.RightToLeft == 1)
																{
																	_Code.Write("To");
																}
																
																_Code.Write("</asp:Label></td>\r\n");
																
																_Code.Write("<td style=\"width: 126px\">\r\n");
																_Code.Write("<asp:TextBox ID=");
																_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].Name+"To");
																_Code.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" CssClass=\"Form\"></asp:TextBox>\r\n");
																_Code.Write("\t<a href=\"JavaScript:;\" onclick= \"toggleTimer('");
																_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write("To')\"><img\r\n");
																_Code.Write("                                                                src=\"images/timer-icons.gif\" border =0 style=\"height: 11px; width: 19px;\"/></a>\r\n");
																
																_Code.Write("</TD>\r\n");
																_Code.Write("      ");
																h++;
																_Code.Write("\r\n      ");
																if(h==2)
																{
																	_Code.Write("\r\n         ");
																	h=0;
																	_Code.Write("\r\n         </TR>\r\n");	
																	_Code.Write("      ");
																}
															
																break;
															case "Image" :
																_Code.Write("\r\n\t");
																if(h==0)
																{	
																	_Code.Write("\r\n\t <TR>\r\n");
																	_Code.Write("\t");
																}
                                  
																_Code.Write("\r\n\t<td style=\"width: 80px\">\r\n");
																_Code.Write("<asp:Label id=");
																_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
																_Code.Write("</asp:Label>\r\n");
																_Code.Write("</td><td style=\"width: 126px\">\r\n");
																_Code.Write("<input id=");
																_Code.EvaluateWrite("imgCmd"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write(" type=\"file\" runat=\"server\" NAME=");
																_Code.EvaluateWrite("imgCmd"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write(" size=\"6\" onClick = \"");
																_Code.EvaluateWrite("imgCmd"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write("_Click\">\r\n");
																_Code.Write("</td><td style=\"width: 126px\">\r\n");
																_Code.Write("<asp:Image id=");
																_Code.EvaluateWrite("img"+SysDic.Forms[i].Views[j].Fields[k].Name);
																_Code.Write("  runat=\"server\" Width=\"126px\"></asp:Image>\r\n");
																
																_Code.Write("</td>\r\n");
																_Code.Write("      ");
																h++;
																_Code.Write("\r\n      ");
																if(h==2)
																{
																	_Code.Write("\r\n         ");
																	h=0;
																	_Code.Write("\r\n         </TR>\r\n");	
																	_Code.Write("      ");
																}
																
																break;
														}
											}
											
											if(SysDic.Forms[i].Views[j].Fields[k].RelatedView != null)
											{
												for(int i2 = 0; i2 < SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields.Count;i2++)
												{
													if(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].IsRelational)
													{
														if(h==0)
														{	
															_Code.Write("\r\n\t <TR>\r\n");
															_Code.Write("\t");
														}
                                  
														_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
														_Code.Write("<asp:Label id=");
														_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
														_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
														_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
														_Code.Write("</asp:Label>\r\n");
														_Code.Write("</td><td style=\"width: 126px\">\r\n");
														_Code.Write("\t<asp:DropDownList id=");
														_Code.EvaluateWrite("cmb"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
														_Code.Write(" runat=\"server\" Width=\"126px\" ");
														if(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].FieldState == "Active")
														{
															_Code.Write(" AutoPostBack = \"True\" OnSelectedIndexChanged = \"");
															_Code.EvaluateWrite("cmb"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
															_Code.Write("_SelectedIndexChanged\"");
														}
														else
														{
															_Code.Write(" Enabled = false ");
														}  
												
														_Code.Write(" CssClass=\"Form\"></asp:DropDownList>\r\n");
														_Code.Write("\t</td><td style=\"width: 40px\">\r\n");
														_Code.Write("</td>\r\n");
														_Code.Write("      ");
														h++;
														_Code.Write("\r\n      ");
														if(h==2)
														{
															_Code.Write("\r\n         ");
															h=0;
															_Code.Write("\r\n         </TR>\r\n");	
															_Code.Write("      ");
														}
													
													}
													else
													{
														switch (SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DataType)
														{
															case "String" :
																if(h==0)
																{	
																	_Code.Write("\r\n\t <TR>\r\n");
																	_Code.Write("\t");
																}
                                  
																_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																_Code.Write("<asp:Label id=");
																_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write("  runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																_Code.Write("</asp:Label>\r\n");
																_Code.Write("</td><td style=\"width: 126px\">\r\n");
																_Code.Write("\t<asp:TextBox id=");
																_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" runat=\"server\" Width=\"126px\" MaxLength=");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Size);
																_Code.Write(" CssClass=\"Form\"\r\n");
																_Code.Write("\t");
																if(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].FieldState == "Active")
																{
																	_Code.Write("\r\nAutoPostBack = \"true\" OnTextChanged = \"");
																	_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																	_Code.Write("_TextChanged\"\r\n");
																	_Code.Write("\t\t");
																}
																else
																{
																	_Code.Write("\r\n\tReadOnly = \"True\"\r\n");	
																} 
																
																_Code.Write("\r\n></asp:TextBox></td>\r\n");
																_Code.Write("<td style=\"width: 40px\"></td>\r\n");

																

																
																_Code.Write("      ");
																h++;
																_Code.Write("\r\n      ");
																if(h==2)
																{
																	_Code.Write("\r\n         ");
																	h=0;
																	_Code.Write("\r\n         </TR>\r\n");	
																	_Code.Write("      ");
																}
															
																break;
															case "Integer" :
															case "SmallInteger" :
															case "BigInteger" :
																if(h==0)
																{	
																	_Code.Write("\r\n\t <TR>\r\n");
																	_Code.Write("\t");
																}
                                  
																_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																_Code.Write("<asp:Label id=");
																_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																_Code.Write("</asp:Label>\r\n");
																_Code.Write("</td><td style=\"width: 126px\">\r\n");
																_Code.Write("<asp:TextBox id=");
																_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write("  runat=\"server\" Width=\"126px\"\r\n");
																if(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].FieldState == "Active")
																{
																	_Code.Write("\r\nAutoPostBack = \"true\" OnTextChanged = \"");
																	_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																	_Code.Write("_TextChanged\"\r\n");
																	_Code.Write("\t\t");
																}
																else
																{
																	_Code.Write("\r\n\tReadOnly = \"True\"\r\n");	
																} 
																
																_Code.Write("\r\n CssClass=\"Form\"></asp:TextBox></td>\r\n");
																_Code.Write("<td style=\"width: 40px\">\r\n");
																_Code.Write("\t\t\t<asp:RangeValidator id=");
																_Code.EvaluateWrite("Rgerr"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" runat=\"server\" ControlToValidate=");
																_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" ErrorMessage=\"");
																if(SystemDictionary.Internationalization.RightToLeft != 1)
																{
																	_Code.EvaluateWrite(" Wrong Type For "+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																	_Code.Write("\"");
																}
																else
																{
																	_Code.EvaluateWrite("  قيمة غير صحيحة  "+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																	_Code.Write("\"");
																}
																_Code.Write(" Type=\"Integer\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
																_Code.Write("</td>\r\n");
																_Code.Write("      ");
																h++;
																_Code.Write("\r\n      ");
																if(h==2)
																{
																	_Code.Write("\r\n         ");
																	h=0;
																	_Code.Write("\r\n         </TR>\r\n");	
																	_Code.Write("      ");
																}
															
																break;
															case "Float" :
																if(h==0)
																{	
																	_Code.Write("\r\n\t <TR>\r\n");
																	_Code.Write("\t");
																}
                                  
																_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																_Code.Write("<asp:Label id=");
																_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																_Code.Write("</asp:Label>\r\n");
																_Code.Write("</td><td style=\"width: 126px\">\r\n");
																_Code.Write("<asp:TextBox id=");
																_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write("  runat=\"server\" Width=\"126px\"\r\n");
																if(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].FieldState == "Active")
																{
																	_Code.Write("\r\nAutoPostBack = \"true\" OnTextChanged = \"");
																	_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																	_Code.Write("_TextChanged\"\r\n");
																	_Code.Write("\t\t");
																}
																else
																{
																	_Code.Write("\r\n\tReadOnly = \"True\"\r\n");	
																} 
																_Code.Write("\r\n CssClass=\"Form\"></asp:TextBox></td>\r\n");
																_Code.Write("<td style=\"width: 40px\">\r\n");
																_Code.Write("\t\t\t<asp:RangeValidator id=");
																_Code.EvaluateWrite("Rgerr"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" runat=\"server\" ControlToValidate=");
																_Code.EvaluateWrite("txt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" ErrorMessage=\"");
																if(SystemDictionary.Internationalization.RightToLeft != 1)
																{
																	_Code.EvaluateWrite(" Wrong Type For "+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																	_Code.Write("\"");
																}
																else
																{
																	_Code.EvaluateWrite("   قيمة غير صحيحة  "+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																	_Code.Write("\"");
																}
																_Code.Write(" Type=\"Double\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
																_Code.Write("</td>\r\n");
																_Code.Write("      ");
																h++;
																_Code.Write("\r\n      ");
																if(h==2)
																{
																	_Code.Write("\r\n         ");
																	h=0;
																	_Code.Write("\r\n         </TR>\r\n");	
																	_Code.Write("      ");
																}
																
																break;
															case "bit" :
																if(h==0)
																{	
																	_Code.Write("\r\n\t <TR>\r\n");
																	_Code.Write("\t");
																}
                                  
																_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																_Code.Write("<asp:CheckBox id=");
																_Code.EvaluateWrite("chk"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" Text=\"");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																_Code.Write("\" runat=\"server\" cssclass = \"FBlueTitle\"\r\n");
																_Code.Write("Enabled = false ></asp:CheckBox></td>\r\n");
																_Code.Write("\t\t<td style=\"width: 126px\"></td><td style=\"width: 40px\"></td>\r\n");
																_Code.Write("      ");
																h++;
																_Code.Write("\r\n      ");
																if(h==2)
																{
																	_Code.Write("\r\n         ");
																	h=0;
																	_Code.Write("\r\n         </TR>\r\n");	
																	_Code.Write("      ");
																}

																break;
															case "DateTime" :
															case "Date" :
																if(h==0)
																{	
																	_Code.Write("\r\n\t <TR>\r\n");
																	_Code.Write("\t");
																}
                                  
																_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																_Code.Write("<asp:Label id=");
																_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																_Code.Write("</asp:Label>\r\n");
																_Code.Write("</td><td style=\"width: 126px\">\r\n");
																_Code.Write("\t<asp:TextBox ID=");
																_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\"\r\n");
																_Code.Write("CssClass=\"Form\"></asp:TextBox><a href=\"JavaScript:;\" onclick=\"toggleCalendar('");
																_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write("')\"><img\r\n");
																_Code.Write("                                                                src=\"images/Calendar-icon.gif\" border =0 style=\"height: 12px; width: 19px;\"/></a></td>\r\n");
																_Code.Write("\t\t<td style=\"width: 40px\"></td>\r\n");
																h++;
																_Code.Write("\r\n      ");
																if(h==2)
																{
																	_Code.Write("\r\n         ");
																	h=0;
																	_Code.Write("\r\n         </TR>\r\n");	
																	_Code.Write("      ");
																}
																	
																break;
															case "Time" :
																if(h==0)
																{	
																	_Code.Write("\r\n\t <TR>\r\n");
																	_Code.Write("\t");
																}
                                  
																_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																_Code.Write("<asp:Label id=");
																_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																_Code.Write("</asp:Label>\r\n");
																_Code.Write("</td><td style=\"width: 126px\">\r\n");
																_Code.Write("\t<asp:TextBox ID=");
																_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\"\r\n");
																_Code.Write(" CssClass=\"Form\"></asp:TextBox><a href=\"JavaScript:;\" onclick=\"toggleTimer('");
																_Code.EvaluateWrite("dt"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write("')\"><img\r\n");
																_Code.Write("                                                                src=\"images/timer-icons.gif\" border =0 style=\"height: 11px; width: 19px;\"/></a></td>\r\n");
																_Code.Write("\t\t<td style=\"width: 40px\"></td>\r\n");
																h++;
																_Code.Write("\r\n      ");
																if(h==2)
																{
																	_Code.Write("\r\n         ");
																	h=0;
																	_Code.Write("\r\n         </TR>\r\n");	
																	_Code.Write("      ");
																}
																	
																break;
															case "Image" :
																if(h==0)
																{	
																	_Code.Write("\r\n\t <TR>\r\n");
																	_Code.Write("\t");
																}
                                  
																_Code.Write("\r\n<td style=\"width: 80px\">\r\n");
																_Code.Write("<asp:Label id=");
																_Code.EvaluateWrite("lbl"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" runat=\"server\" Width=\"81px\" cssclass = \"FBlueTitle\">");
																_Code.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].DisplayName);
																_Code.Write("</asp:Label>\r\n");
																_Code.Write("</td><td style=\"width: 126px\">\r\n");
																_Code.Write("<input id=");
																_Code.EvaluateWrite("imgCmd"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" type=\"file\" runat=\"server\" NAME=");
																_Code.EvaluateWrite("imgCmd"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write(" size=\"6\">\r\n");
																_Code.Write("</td><td style=\"width: 126px\">\r\n");
																_Code.Write("<asp:Image id=");
																_Code.EvaluateWrite("img"+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Name+SysDic.Forms[i].Views[j].Fields[k].RelatedView.Fields[i2].Name);
																_Code.Write("  runat=\"server\" Width=\"126px\" ></asp:Image>\r\n");
																
																_Code.Write("</td>\r\n");
																_Code.Write("      ");
																h++;
																_Code.Write("\r\n      ");
																if(h==2)
																{
																	_Code.Write("\r\n         ");
																	h=0;
																	_Code.Write("\r\n         </TR>\r\n");	
																	_Code.Write("      ");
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
							if(h==1)
							{
								_Code.Write("\r\n   <td style=\"width: 80px\"></td>\r\n");
								_Code.Write("   <td style=\"width: 126px\"></td>\r\n");
								_Code.Write("   <td style=\"width: 40px\"></td>\r\n");
								_Code.Write("    </tr>\r\n");
							}
						
							_Code.Write("\r\n   ");
							
							
							_Code.Write("         <tr>\r\n");
							_Code.Write("                <td colspan=\"6\">\r\n");
							_Code.Write("\t\t\t\t<asp:ValidationSummary id=\"FormsValidationSummary\" runat=\"server\" Width=\"500px\" DisplayMode=\"List\"></asp:ValidationSummary>\r\n");
							_Code.Write("                </td>\r\n");
							_Code.Write("            </tr>\r\n");
							_Code.Write("            <tr>\r\n");
							_Code.Write("                <td align=\"center\" colspan=\"6\">\r\n");
							_Code.Write("                  <table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"width: 335px\">\r\n");
							_Code.Write("                        <tr>\r\n");
							_Code.Write("                            <td align=\"left\" class=\"style3\" style=\"height: 6px\" valign=\"top\">\r\n");
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("\r\n                                <img height=\"6\" src=\"images/tab-1.gif\" width=\"9\" /></td>\r\n");	
							}
							else
							{
								_Code.Write("\r\n                                <img height=\"6\" src=\"images/tab-3.gif\" width=\"9\" /></td>\r\n");	
							}
							
							_Code.Write("\r\n                            <td align=\"left\" background=\"images/tab-2.gif\" class=\"style3\" style=\"width: 530px;\r\n");
							_Code.Write("                                height: 6px\" valign=\"top\">\r\n");
							_Code.Write("                                <img height=\"6\" src=\"images/tab-2.gif\" width=\"9\" /></td>\r\n");
							_Code.Write("                            <td align=\"left\" class=\"style3\" style=\"height: 6px\" valign=\"top\" width=\"4\">\r\n");
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("\r\n                                <img height=\"6\" src=\"images/tab-3.gif\" width=\"9\" /></td>\r\n");	
							}
							else
							{
								_Code.Write("\r\n                                <img height=\"6\" src=\"images/tab-1.gif\" width=\"9\" /></td>\r\n");	
							}
						
							_Code.Write("\r\n                        </tr>\r\n");
							_Code.Write("                        <tr>\r\n");
							_Code.Write("                            <td align=\"left\" background=\"images/tab-4.gif\" class=\"style3\" style=\"height: 27px\"\r\n");
							_Code.Write("                                valign=\"top\" width=\"9\">\r\n");
							_Code.Write("                                <img height=\"6\" src=\"images/tab-4.gif\" width=\"9\" /></td>\r\n");
							_Code.Write("                            <td align=\"center\" bgcolor=\"#e8e8e8\" class=\"style3\" style=\"width: 530px; height: 27px\"\r\n");
							_Code.Write("                                valign=\"middle\">\r\n");
							_Code.Write("                                &nbsp; &nbsp;<asp:Button ID=\"cmdSearch\" runat=\"server\" OnClick=\"cmdSearch_Click\" Text=");
							if(SystemDictionary.Internationalization.RightToLeft != 1)
							{
								_Code.Write("\"Search\" ");	
							}
							else
							{
								_Code.Write("\"بـحـث\"");	
							}
							_Code.Write(" Width=\"58px\" CssClass=\"btn\" />\r\n");
							_Code.Write("                                &nbsp;&nbsp;| &nbsp;&nbsp;<asp:Button ID=\"cmdSelect\" runat=\"server\" OnClick=\"cmdSelect_Click\" Text=");
							if(SystemDictionary.Internationalization.RightToLeft != 1)
							{
								_Code.Write("\"Select\" ");	
							}
							else
							{
								_Code.Write("\"اختيار \"");	
							}
							_Code.Write(" Width=\"58px\" CssClass=\"btn\"  />\r\n");
							_Code.Write("                                &nbsp; | &nbsp;&nbsp;<asp:Button ID=\"cmdAdd\" runat=\"server\" OnClick=\"cmdAdd_Click\" Text=");
							if(SystemDictionary.Internationalization.RightToLeft != 1)
							{
								_Code.Write("\"Add\" ");	
							}
							else
							{
								_Code.Write("\"إضافـة \"");	
							}
							_Code.Write(" Width=\"58px\" CssClass=\"btn\"  />\r\n");
							
							_Code.Write("                                &nbsp;&nbsp;\r\n");
							for(int j1 = 0;j1<SysDic.Forms[i].Views.Count;j1++)
							{
								if(SysDic.Forms[i].Views[j1].Type == "Search") 
									for (int j2 = 0; j2 < SysDic.Forms[i].Views[j1].Commands.Count; j2++)
									{
										_Code.Write("\r\n                                | &nbsp;&nbsp;<asp:Button ID=\"cmd");
										_Code.EvaluateWrite(SysDic.Forms[i].Views[j1].Commands[j2].Name);
										_Code.Write("\" runat=\"server\" OnClick=\"cmd");
										_Code.EvaluateWrite(SysDic.Forms[i].Views[j1].Commands[j2].Name);
										_Code.Write("_Click\" Text=\"");
										_Code.EvaluateWrite(SysDic.Forms[i].Views[j1].Commands[j2].DisplayName);
										_Code.Write("\" Width=\"58px\" CssClass=\"btn\" />\r\n");		
										_Code.Write("                                &nbsp;&nbsp;\r\n");
									}
							}

							_Code.Write("\r\n                            </td>\r\n");
							_Code.Write("                            <td align=\"left\" background=\"images/tab-8.gif\" class=\"style3\" style=\"height: 27px\"\r\n");
							_Code.Write("                                valign=\"top\" width=\"9\">\r\n");
							_Code.Write("                                <img height=\"7\" src=\"images/tab-8.gif\" width=\"9\" /></td>\r\n");
							_Code.Write("                        </tr>\r\n");
							_Code.Write("                        <tr>\r\n");
							_Code.Write("                            <td align=\"left\" class=\"style3\" style=\"height: 7px\" valign=\"top\">\r\n");
							_Code.Write(" ");
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("\r\n                                <img height=\"7\" src=\"images/tab-7.gif\" width=\"9\" /></td>\r\n");	
							}
							else
							{
								_Code.Write("\r\n                                <img height=\"7\" src=\"images/tab-5.gif\" width=\"9\" /></td>\r\n");	
							}
							
							_Code.Write("\r\n                            <td align=\"left\" background=\"images/tab-6.gif\" class=\"style3\" style=\"width: 530px;\r\n");
							_Code.Write("                                height: 7px\" valign=\"top\">\r\n");
							_Code.Write("                                <img height=\"7\" src=\"images/tab-6.gif\" width=\"9\" /></td>\r\n");
							_Code.Write("                            <td align=\"left\" class=\"style3\" style=\"height: 7px\" valign=\"top\" width=\"4\">\r\n");
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("\r\n                                <img height=\"7\" src=\"images/tab-5.gif\" width=\"9\" /></td>\r\n");	
							}
							else
							{
								_Code.Write("\r\n                               <img height=\"7\" src=\"images/tab-7.gif\" width=\"9\" /></td>\r\n");	
							}
							
							_Code.Write("\r\n                        </tr>\r\n");
							_Code.Write("                    </table>\r\n");
							_Code.Write("                </td>\r\n");
							_Code.Write("            </tr>\r\n");
							_Code.Write("      </table>\r\n");
							if(SystemDictionary.Internationalization.RightToLeft == 1)
							{
								_Code.Write("\r\n                       </p></td>\r\n");
								_Code.Write("                    <td background=\"images/index_28.gif\"><img src=\"images/index_28.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
								_Code.Write("                  </tr>\r\n");
								_Code.Write("                  <tr>\r\n");
								_Code.Write("                    <td><img src=\"images/index_37.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
								_Code.Write("                    <td background=\"images/index_36.gif\"><img src=\"images/index_36.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
								_Code.Write("                    <td><img src=\"images/index_34.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
								_Code.Write("                  </tr>\r\n");
								_Code.Write("                </table></td>\r\n");
								_Code.Write("              </tr>\r\n");
								_Code.Write("              <tr>\r\n");
								_Code.Write("                <td><table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
								_Code.Write("                    <tr>\r\n");
								_Code.Write("                      <td width=\"9\"><img src=\"images/index_40.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n");
								_Code.Write("                      <td background=\"images/index_39.gif\"><b>النتائج</b></td>\r\n");
								_Code.Write("                      <td width=\"9\"><img src=\"images/index_38.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n");
								_Code.Write("                    </tr>\r\n");
								_Code.Write("                    <tr>\r\n");
								_Code.Write("                      <td background=\"images/index_33.gif\"><img src=\"images/index_33.gif\" width=\"9\" height=\"6\" alt=\"\"></td>\r\n");
								_Code.Write("                      <td>\r\n");
								_Code.Write("                         <asp:Panel ID=\"Panel1\" runat=\"server\" Height=\"50px\" ScrollBars=\"Horizontal\" Width=\"850\">\r\n");
								_Code.Write("                                                                    <asp:GridView ID=\"grdResults\" runat=\"server\" Height=\"12px\" Width=\"850\"  AutoGenerateColumns=\"False\" PageSize=\"5\" OnDataBound=\"grdResults_DataBound\" AllowPaging=\"True\" >\r\n");
								_Code.Write("                                                                        <Columns>\r\n");
								_Code.Write("                                                                            <asp:TemplateField HeaderText=\"اختيار\">\r\n");
								_Code.Write("                                                                                <ItemTemplate>\r\n");
								_Code.Write("                                                                                    <asp:CheckBox ID=\"ChkSelect\" runat=\"server\"  />\r\n");
								_Code.Write("                                                                                </ItemTemplate>\r\n");
								_Code.Write("                                                                                 <ItemStyle Width=\"2%\" />\r\n");
								_Code.Write("                                                                                ");
								_Code.Write("                                                                            </asp:TemplateField>\r\n");
								_Code.Write("                                                                            <asp:BoundField DataField=\"ID\" HeaderText=\"ID\" ReadOnly=\"True\" Visible=\"False\" />\r\n");
								_Code.Write("\t\t\t\t\t\t\t\t\t    <asp:BoundField ReadOnly=\"True\" >\r\n");
								_Code.Write("                                                                            <ItemStyle HorizontalAlign=\"Center\" Width=\"1%\" />\r\n");
								_Code.Write("                                                                             </asp:BoundField>");
								_Code.Write("\t\t\t\t\t\t\t\t\t");
								for(int j3 = 0;j3<SysDic.Forms[i].Views.Count;j3++)
								{
									_Code.Write("\r\n                                                                            ");
									if(SysDic.Forms[i].Views[j3].Type == "Search") 
									{
										_Code.Write("\r\n                                                                            ");
										for (int j4 = 0; j4 < SysDic.Forms[i].Views[j3].Fields.Count ; j4++)
										{
											
											_Code.Write("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
											if(j4 != (SysDic.Forms[i].Views[j3].Fields.Count - 1))
											{
												_Code.Write("\r\n\t                                                                        <asp:BoundField DataField=\"");
												_Code.EvaluateWrite(SysDic.Forms[i].Views[j3].Fields[j4].Name);
												_Code.Write("\" HeaderText=\"");
												_Code.EvaluateWrite(SysDic.Forms[i].Views[j3].Fields[j4].DisplayName);
												_Code.Write("\" ReadOnly=\"True\" ><ItemStyle HorizontalAlign=\"Center\" /></asp:BoundField>\r\n");
												_Code.Write("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
												
											}
											else
											{
												_Code.Write("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t<asp:BoundField DataField=\"");
												_Code.EvaluateWrite(SysDic.Forms[i].Views[j3].Fields[j4].Name);
												_Code.Write("\" HeaderText=\"");
												_Code.EvaluateWrite(SysDic.Forms[i].Views[j3].Fields[j4].DisplayName);
												_Code.Write("\" ReadOnly=\"True\" ><ItemStyle HorizontalAlign=\"Center\" />\r\n");
												_Code.Write("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");

											}
											_Code.Write("\r\n                                                                            ");
										}
										_Code.Write("\r\n                                                                            ");
									}
									_Code.Write("\r\n                                                                            ");
								}
								_Code.Write("\r\n                                                                               ");
								
								_Code.Write("                                                                            </asp:BoundField>\r\n");
								
								_Code.Write("                                                                            <asp:TemplateField HeaderText=\"\" >\r\n");
								_Code.Write("                                                                                <ItemTemplate>\r\n");
								_Code.Write("                                                                                    <A onclick=\"toggleManualMenu('row<%#DataBinder.Eval(Container.DataItem,\"ID\") %>')\" href=\"JavaScript:;\"><IMG border=\"0\" loop=\"0\" src=\"images\\btn-control.jpg\"></A><input id=\"row<%#DataBinder.Eval(Container.DataItem,\"ID\") %>\" type=\"hidden\" style=\"width: 1px\"  />\r\n");
								_Code.Write("                                                                                </ItemTemplate>\r\n");
								_Code.Write("                                                                                <ItemStyle Height=\"16px\" HorizontalAlign=\"Justify\" VerticalAlign=\"Middle\" Width=\"1%\" />\r\n");
								_Code.Write("                                                                            </asp:TemplateField>\r\n");
								_Code.Write("                                                                        </Columns>\r\n");
								_Code.Write("                                                                        <PagerSettings FirstPageText=\"First\" LastPageText=\"Last\"\r\n");
								_Code.Write("                                                                            NextPageText=\"Next\" PreviousPageText=\"Previous\" />\r\n");
								_Code.Write("                                                                        ");
								_Code.Write("                                                                        <PagerStyle  ForeColor=\"Black\" HorizontalAlign=\"Center\" />\r\n");
								_Code.Write("                                                                        <HeaderStyle CssClass = \"record-TD\" HorizontalAlign=\"Center\" />\r\n");
								_Code.Write("                                                                        <PagerTemplate>\r\n");
								_Code.Write("                                            ");
								_Code.Write("                                                                             <asp:LinkButton ID=\"lnkPrev\" runat=\"server\" CommandArgument=\"Prev\" CommandName=\"Page\"\r\n");
								_Code.Write("                                                                          Font-Underline=\"False\"  ForeColor = \"#0655A3\" OnCommand=\"Links_Command\" ><< رجـوع</asp:LinkButton>\r\n");
								_Code.Write("                                                                         <asp:Label ID=\"lblcount\" runat=\"server\" Text=\"Label\" Width=\"73px\" ForeColor = \"#0655A3\"></asp:Label>\r\n");
								_Code.Write("                                                                         <asp:LinkButton ID=\"lnkNext\" runat=\"server\" CommandArgument=\"Next\"  CommandName=\"Page\"\r\n");
								_Code.Write("                                                                         Font-Underline=\"False\"  ForeColor = \"#0655A3\" OnCommand=\"Links_Command\" > التـالي>></asp:LinkButton><br />\r\n");
								_Code.Write("                                                                        <br />\r\n");
								_Code.Write("                                                                        <asp:Label ID=\"Label4\" runat=\"server\" Text=\" الانتقال إلى الصفحة\" Width=\"94px\" ForeColor = \"#0655A3\"></asp:Label>\r\n");
								_Code.Write("                                                                       <asp:DropDownList ID=\"ddlPages\" runat=\"server\" AutoPostBack=\"True\"\r\n");
								_Code.Write("                                                                        Width=\"33px\" OnSelectedIndexChanged=\"ddlPages_SelectedIndexChanged\">\r\n");
								_Code.Write("                                                                       </asp:DropDownList>\r\n");
								_Code.Write("                                                                       </PagerTemplate>\r\n");
								_Code.Write("                                                                      ");
								_Code.Write("                                                                    </asp:GridView></asp:Panel></td>\r\n");
								_Code.Write("                      <td background=\"images/index_28.gif\"><img src=\"images/index_28.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
								_Code.Write("                    </tr>\r\n");
								_Code.Write("                    <tr>\r\n");
								_Code.Write("                      <td><img src=\"images/index_37.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
								_Code.Write("                      <td background=\"images/index_36.gif\"><img src=\"images/index_36.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
								_Code.Write("                      <td><img src=\"images/index_34.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
								_Code.Write("                    </tr>\r\n");

							}
							else
							{
								
								_Code.Write("\r\n                    </p> <p>&nbsp;</p></td>\r\n");
								_Code.Write("                    <td background=\"images/index_33.gif\"><img src=\"images/index_33.gif\" width=\"9\" height=\"6\" alt=\"\"></td>\r\n");
								_Code.Write("                    </tr>\r\n");
								_Code.Write("                    <tr>\r\n");
								_Code.Write("                      <td><img src=\"images/index_34.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
								_Code.Write("                      <td background=\"images/index_36.gif\"><img src=\"images/index_36.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
								_Code.Write("                      <td><img src=\"images/index_37.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
								_Code.Write("                    </tr>\r\n");
								_Code.Write("                  </table></td>\r\n");
								_Code.Write("                </tr>\r\n");
								_Code.Write("                <tr>\r\n");
								_Code.Write("                  <td><table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
								_Code.Write("                      <tr>\r\n");
								_Code.Write("                        <td width=\"9\"><img src=\"images/index_38.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n");
								_Code.Write("                        <td background=\"images/index_39.gif\"><b>Results</b></td>\r\n");
								_Code.Write("                        <td width=\"9\"><img src=\"images/index_40.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n");
								_Code.Write("                      </tr>\r\n");
								_Code.Write("                      <tr>\r\n");
								_Code.Write("                        <td background=\"images/index_28.gif\"><img src=\"images/index_28.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
								_Code.Write("                        ");
								_Code.Write("                                                                        <td><asp:Panel ID=\"Panel1\" runat=\"server\" Height=\"50px\" ScrollBars=\"Horizontal\" Width=\"850\">\r\n");
								_Code.Write("                                                                    <asp:GridView ID=\"grdResults\" runat=\"server\" Height=\"12px\" Width=\"850px\" AutoGenerateColumns=\"False\" PageSize=\"5\" OnDataBound=\"grdResults_DataBound\" AllowPaging=\"True\" >\r\n");
								_Code.Write("                                                                        <Columns>\r\n");
								_Code.Write("                                                                            <asp:TemplateField HeaderText= \"Select\">\r\n");
								_Code.Write("                                                                                <ItemTemplate>\r\n");
								_Code.Write("                                                                                    <asp:CheckBox ID=\"ChkSelect\" runat=\"server\"  />\r\n");
								_Code.Write("                                                                                </ItemTemplate>\r\n");
								_Code.Write("                                                                                 <ItemStyle Width=\"2%\" />\r\n");
								_Code.Write("                                                                                <HeaderStyle Width=\"10px\" />\r\n");
								_Code.Write("                                                                            </asp:TemplateField>\r\n");
								_Code.Write("                                                                            <asp:BoundField DataField=\"ID\" HeaderText=\"ID\" ReadOnly=\"True\" Visible=\"False\" />\r\n");
								_Code.Write("                                                                             <asp:BoundField ReadOnly=\"true\" />\r\n");
								_Code.Write("\t\t\t\t\t\t\t\t\t\t<asp:BoundField ReadOnly=\"True\" >\r\n");
								_Code.Write("                                                                               <ItemStyle HorizontalAlign=\"Center\" Width=\"1%\" />\r\n");								
								_Code.Write("                                                                                 </asp:BoundField>");
								_Code.Write("\t\t\t\t\t\t\t\t\t");
								for(int j3 = 0;j3<SysDic.Forms[i].Views.Count;j3++)
								{
									_Code.Write("\r\n                                                                            ");
									if(SysDic.Forms[i].Views[j3].Type == "Search") 
									{
										_Code.Write("\r\n                                                                            ");
										for (int j4 = 0; j4 < SysDic.Forms[i].Views[j3].Fields.Count ; j4++)
										{
										
											_Code.Write("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
											if(j4 != (SysDic.Forms[i].Views[j3].Fields.Count - 1))
											{
												_Code.Write("\r\n\t                                                                        <asp:BoundField DataField=\"");
												_Code.EvaluateWrite(SysDic.Forms[i].Views[j3].Fields[j4].Name);
												_Code.Write("\" HeaderText=\"");
												_Code.EvaluateWrite(SysDic.Forms[i].Views[j3].Fields[j4].DisplayName);
												_Code.Write("\" ReadOnly=\"True\" />\r\n");
												_Code.Write("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");

											}
											else
											{
												_Code.Write("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t<asp:BoundField DataField=\"");
												_Code.EvaluateWrite(SysDic.Forms[i].Views[j3].Fields[j4].Name);
												_Code.Write("\" HeaderText=\"");
												_Code.EvaluateWrite(SysDic.Forms[i].Views[j3].Fields[j4].DisplayName);
												_Code.Write("\" ReadOnly=\"True\" >\r\n");
												_Code.Write("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t");

											}
											_Code.Write("\r\n                                                                            ");
										}
										_Code.Write("\r\n                                                                            ");

									}
									_Code.Write("\r\n                                                                            ");
								}
								_Code.Write("\r\n                                                                                                                    ");
								_Code.Write("                                                                                <ItemStyle Width=\"8px\" />\r\n");
								_Code.Write("                                                                            </asp:BoundField>\r\n");
								
								_Code.Write("                                                                            <asp:TemplateField HeaderText=\"\" >\r\n");
								_Code.Write("                                                                                <ItemTemplate>\r\n");
								_Code.Write("                                                                                    <A onclick=\"toggleManualMenu('row<%#DataBinder.Eval(Container.DataItem,\"ID\") %>')\" href=\"JavaScript:;\"><IMG border=\"0\" loop=\"0\" src=\"images\\btn-control.jpg\"></A><input id=\"row<%#DataBinder.Eval(Container.DataItem,\"ID\") %>\" type=\"hidden\" style=\"width: 1px\"  />\r\n");
								_Code.Write("                                                                                </ItemTemplate>\r\n");
								_Code.Write("                                                                                <ItemStyle Height=\"16px\" HorizontalAlign=\"Justify\" VerticalAlign=\"Middle\" Width=\"1%\" />\r\n");
								_Code.Write("                                                                            </asp:TemplateField>\r\n");
								_Code.Write("                                                                        </Columns>\r\n");
								_Code.Write("                                                                        <PagerSettings FirstPageText=\"First\" LastPageText=\"Last\"\r\n");
								_Code.Write("                                                                            NextPageText=\"Next\" PreviousPageText=\"Previous\" />\r\n");
								_Code.Write("                                                                        ");
								_Code.Write("                                                                        <PagerStyle  ForeColor=\"Black\" HorizontalAlign=\"Center\" />\r\n");
								_Code.Write("                                                                        <HeaderStyle CssClass = \"record-TD\" HorizontalAlign=\"Center\" />\r\n");
								_Code.Write("                                                                        <PagerTemplate>\r\n");
								_Code.Write("                                                                       ");
								_Code.Write("                                                                            <asp:LinkButton ID=\"lnkPrev\" runat=\"server\"  ForeColor = \"#0655A3\" Font-Underline=\"False\" CommandArgument=\"Prev\" CommandName=\"Page\" OnCommand =\"Links_Command\"><< Prev</asp:LinkButton>\r\n");
								_Code.Write("                                                                            <asp:Label ID=\"lblcount\" runat=\"server\" Text=\"\" Width=\"73px\"></asp:Label>\r\n");
								_Code.Write("                                                                            <asp:LinkButton ID=\"lnkNext\" runat=\"server\"  ForeColor = \"#0655A3\" Font-Underline=\"False\" CommandArgument=\"Next\" CommandName=\"Page\" OnCommand =\"Links_Command\">Next >></asp:LinkButton><br />\r\n");
								_Code.Write("                                                                            <asp:Label ID=\"Label4\" runat=\"server\" Text=\"Go to Page\" Width=\"73px\"></asp:Label>\r\n");
								_Code.Write("                                                                            <asp:DropDownList ID=\"ddlPages\" runat=\"server\" AutoPostBack=\"True\" OnSelectedIndexChanged=\"ddlPages_SelectedIndexChanged\"\r\n");
								_Code.Write("                                                                                Width=\"48px\">\r\n");
								_Code.Write("                                                                            </asp:DropDownList>\r\n");
								_Code.Write("                                                                        </PagerTemplate>\r\n");
								_Code.Write("                                                                      ");
								_Code.Write("                                                                    </asp:GridView></asp:Panel>\r\n");
								_Code.Write("                                                                            ");
								_Code.Write("                                                                    </td>\r\n");
								_Code.Write("                        <td background=\"images/index_33.gif\"><img src=\"images/index_33.gif\" width=\"9\" height=\"6\" alt=\"\"></td>\r\n");
								_Code.Write("                      </tr>\r\n");
								_Code.Write("                      <tr>\r\n");
								_Code.Write("                        <td><img src=\"images/index_34.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
								_Code.Write("                        <td background=\"images/index_36.gif\"><img src=\"images/index_36.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
								_Code.Write("                        <td><img src=\"images/index_37.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n");
								_Code.Write("                         </tr>\r\n");

							}
							_Code.Write("\r\n                </table></td>\r\n");
							_Code.Write("              </tr>\r\n");
							_Code.Write("            </table></td>\r\n");
							_Code.Write("          </tr>\r\n");
							_Code.Write("        </table></td>\r\n");
							_Code.Write("      </tr>\r\n");
							_Code.Write("    </table>      </td>\r\n");
							_Code.Write("  </tr>\r\n");
							_Code.Write("</table>\r\n");
							
							
							
							
							_Code.Write("<table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
							_Code.Write("  <tr align=\"left\" valign=\"top\">\r\n");
							_Code.Write("    <td width=\"113\" background=\"images/index_05.gif\"><img src=\"images/index_53.gif\" width=\"113\" height=\"41\" alt=\"\"></td>\r\n");
							_Code.Write("    <td background=\"images/index_52.gif\">&nbsp;</td>\r\n");
							_Code.Write("  </tr>\r\n");
							_Code.Write("</table>\r\n");
							
							_Code.Write("  </form>\r\n");
							
							
							
							
							

							_Code.Write(" <table id=\"Timer\" bgcolor=\"#f3f3f3\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"border-right: #000099 thin solid;\r\n");
							_Code.Write("        border-top: #000099 thin solid; display: none; z-index: 4; border-left: #000099 thin solid;\r\n");
							_Code.Write("        width: 130px; border-bottom: #000099 thin solid; position: absolute; background-color: #f3f3f3\">\r\n");
							_Code.Write("        <tbody>\r\n");
							_Code.Write("            <tr>\r\n");
							_Code.Write("                <td colspan=\"7\" valign=\"center\">\r\n");
							_Code.Write("          ");
							_Code.Write("                                    <!-- minute combo box -->\r\n");
							_Code.Write("                    <select id=\"minute\" class = \"Form\">\r\n");
							_Code.Write("                        <script  type =\"text/javascript\" language=\"JavaScript\">\r\n");
							_Code.Write("\t\t// Select current minute.\r\n");
							_Code.Write("\t\tfor (var intLoop = 0; intLoop < 60; intLoop++){\r\n");
							_Code.Write("\t\tif (intLoop < 10)\r\n");
							_Code.Write("\t\tdocument.write(\"<OPTION \" +\t(minute == intLoop ? \"Selected\" : \"\") + \"> 0\" + intLoop);\r\n");
							_Code.Write("\t\telse\r\n");
							_Code.Write("\t\t\tdocument.write(\"<OPTION \" + (minute == intLoop ? \"Selected\" : \"\") + \">\" + intLoop);\r\n");
							_Code.Write("\t\t");
							_Code.Write("\t\t\t}\r\n");
							_Code.Write("                        </script>\r\n");
							_Code.Write("                    </select>\r\n");
							_Code.Write("                                              <!-- hour combo box -->\r\n");
							_Code.Write("                    <select id=\"hour\" class = \"Form\">\r\n");
							_Code.Write("                        <script type =\"text/javascript\" language=\"JavaScript\">\r\n");
							_Code.Write("\t\t// Select current hour.\r\n");
							_Code.Write("\t\tfor (var intLoop = 1; intLoop < 13; intLoop++)\r\n");
							_Code.Write("\t\tif (intLoop < 10)\r\n");
							_Code.Write("\t\tdocument.write(\"<OPTION \" +\t(hour == intLoop ? \"Selected\" : \"\") + \"> 0\" + intLoop);\r\n");
							_Code.Write("\t\telse\r\n");
							_Code.Write("\t\t\tdocument.write(\"<OPTION \" +\t(hour == intLoop ? \"Selected\" : \"\") + \">\" + intLoop);\r\n");
							_Code.Write("                        </script>\r\n");
							_Code.Write("                    </select>\r\n");
							_Code.Write("                                    <!-- part combo box -->\r\n");
							_Code.Write("                    <select id=\"part\" class = \"Form\">\r\n");
							_Code.Write("                        <script type =\"text/javascript\" language=\"JavaScript\">\r\n");
							_Code.Write("         document.write(\"<OPTION \" +\t(part == 0 ? \"Selected\" : \"\") + \">AM\" );\r\n");
							_Code.Write("         document.write(\"<OPTION \" +\t(part == 1 ? \"Selected\" : \"\") + \">PM\" );\r\n");
							_Code.Write("                        </script>\r\n");
							_Code.Write("                    </select>\r\n");
							_Code.Write("                </td>\r\n");
							_Code.Write("            </tr>\r\n");
							_Code.Write("            <tr>\r\n");
							_Code.Write("                <td align=\"center\" colspan=\"4\"  class = \"record\">\r\n");
							_Code.Write("                    <a href=\"javascript:getNow();\">\r\n");
							_Code.Write("                                    Now </a>\r\n");
							_Code.Write("                </td>\r\n");
							_Code.Write("                <td align=\"center\" colspan=\"2\" class = \"record\">\r\n");
							_Code.Write("                    <a href=\"javascript:HideTimer();\">Apply</a></td><td align=\"right\" colspan=\"1\" class =\"record\">\r\n");
							_Code.Write("                    <a href=\"javascript:ClearTimer();\">\r\n");
							_Code.Write("                        Clear</a></td>\r\n");
							_Code.Write("            </tr>\r\n");
							_Code.Write("        </tbody>\r\n");
							_Code.Write("    </table>\r\n");
							_Code.Write("    <table id=\"calendar\" bgcolor=\"#f3f3f3\" border=\"1\" cellpadding=\"0\" cellspacing=\"0\"\r\n");
							_Code.Write("        style=\"border-right: #000099 thin solid; border-top: #000099 thin solid; display: none;\r\n");
							_Code.Write("        z-index: 4; border-left: #000099 thin solid; border-bottom: #000099 thin solid;\r\n");
							_Code.Write("        position: absolute; background-color: #f3f3f3\">\r\n");
							_Code.Write("        <tbody>\r\n");
							_Code.Write("            <tr>\r\n");
							_Code.Write("                <td colspan=\"7\" valign=\"center\">\r\n");
							_Code.Write("                                    <!-- Month combo box -->\r\n");
							_Code.Write("                    <select id=\"month\" class = \"Form\" onchange=\"newCalendar()\">\r\n");
							_Code.Write("                        <script type =\"text/javascript\" language=\"JavaScript\">\r\n");
							_Code.Write("\t\t// Output months into the document.\r\n");
							_Code.Write("\t\t// Select current month.\r\n");
							_Code.Write("\t\tfor (var intLoop = 0; intLoop < months.length; intLoop++)\r\n");
							_Code.Write("\t\t\tdocument.write(\"<OPTION \" +\t(today.month == intLoop ? \"Selected\" : \"\") + \">\" + months[intLoop]);\r\n");
							_Code.Write("                        </script>\r\n");
							_Code.Write("                    </select>\r\n");
							_Code.Write("                                    <!-- Year combo box -->\r\n");
							_Code.Write("                    <select id=\"year\" class = \"Form\" onchange=\"newCalendar()\">\r\n");
							_Code.Write("                        <script  type =\"text/javascript\" language=\"JavaScript\">\r\n");
							_Code.Write("\t\t// Output years into the document.\r\n");
							_Code.Write("\t\t// Select current year.\r\n");
							_Code.Write("\t\tfor (var intLoop = 1900; intLoop < 2028; intLoop++)\r\n");
							_Code.Write("\t\t\tdocument.write(\"<OPTION \" + (today.year == intLoop ? \"Selected\" : \"\") + \">\" + intLoop);\r\n");
							_Code.Write("                        </script>\r\n");
							_Code.Write("                    </select>\r\n");
							_Code.Write("                </td>\r\n");
							_Code.Write("            </tr>\r\n");
							_Code.Write("            <tr class=\"days\">\r\n");
							_Code.Write("                                <!-- Generate column for each day. -->\r\n");
							_Code.Write("                <script type =\"text/javascript\" language=\"JavaScript\">\r\n");
							_Code.Write("\t// Output days.\r\n");
							_Code.Write("\tfor (var intLoop = 0; intLoop < days.length; intLoop++)\r\n");
							_Code.Write("\t\tdocument.write(\"<TD class =record-TD >\" + days[intLoop] + \"</TD>\");\r\n");
							_Code.Write("                </script>\r\n");
							_Code.Write("            </tr>\r\n");
							_Code.Write("        </tbody>\r\n");
							_Code.Write("        <tbody id=\"dayList\" class=\"dates\" onclick=\"getDate('')\" valign=\"center\">\r\n");
							_Code.Write("                            <!-- Generate grid for individual days. -->\r\n");
							_Code.Write("            <script type =\"text/javascript\" language=\"JavaScript\">\r\n");
							_Code.Write("\tfor (var intWeeks = 0; intWeeks < 6; intWeeks++)\r\n");
							_Code.Write("\t{\r\n");
							_Code.Write("\t\tdocument.write(\"<TR>\");\r\n");
							_Code.Write("\t\tfor (var intDays = 0; intDays < days.length; intDays++)\r\n");
							_Code.Write("\t\t\tdocument.write(\"<TD class = record></TD>\");\r\n");
							_Code.Write("\t\tdocument.write(\"</TR>\");\r\n");
							_Code.Write("\t}\r\n");
							_Code.Write("            </script>\r\n");
							_Code.Write("                            <!-- Generate today day. -->\r\n");
							_Code.Write("        </tbody>\r\n");
							_Code.Write("        <tbody>\r\n");
							_Code.Write("            <tr>\r\n");
							_Code.Write("                <td id=\"todayday\" class=\"today\"  colspan=\"4\" onclick=\"getTodayDay()\">\r\n");
							_Code.Write("                </td>\r\n");
							_Code.Write("                <td align=\"right\" colspan=\"2\" class =\"record\">\r\n");
							_Code.Write("                    <a href=\"javascript:HideCalendar();\">\r\n");
							_Code.Write("                        Hide</a></td><td align=\"right\" colspan=\"1\" class =\"record\">\r\n");
							_Code.Write("                    <a href=\"javascript:ClearCalendar();\">\r\n");
							_Code.Write("                        Clear</a></td>\r\n");
							_Code.Write("            </tr>\r\n");
							_Code.Write("        </tbody>\r\n");
							_Code.Write("    </table>\r\n");
							
							_Code.Write("     <TABLE id=\"ManualMenu0\"     style =\"DISPLAY: none; POSITION: absolute; height: 31px; width: 56px;  \" >\r\n");
							_Code.Write("                                                                                                ");
							_Code.Write("                                                                <TBODY>\r\n");
							_Code.Write("  <TR>\r\n");
							_Code.Write("    <TD  class = \"record\" align =\"center\" style=\"width: 52px\" >\r\n");
							_Code.Write("    <A href=\"javascript:Do('Edit');\"  class = \"FBlue\">Edit</A></td>\r\n");
							_Code.Write("    </tr>\r\n");
							_Code.Write("    <tr><TD class = \"record\" align =\"center\" style=\"width: 52px\" ><A href=\"javascript:Do('Delete');\"  class = \"FBlue\">Delete</A></td></tr>\r\n");
							_Code.Write("    <tr><TD  class = \"record\" align =\"center\" style=\"width: 52px\" ><A href=\"javascript:Do('View');\" class = \"FBlue\">View</A></TD></TR>\r\n");
							_Code.Write("    ");
							for(int j = 0;j<SysDic.Forms[i].Views.Count;j++)
								if(SysDic.Forms[i].Views[j].Type=="SearchCriteria")
									for(int k = 0;k<SysDic.Forms.Count;k++)
										if(SysDic.Forms[k].ID != SysDic.Forms[i].ID)
											if(SysDic.Forms[k].Views.Count > 0)
												if(SysDic.Forms[k].Views[0].Type=="Data")
													for(int l = 0;l<SysDic.Forms[k].Views.Count;l++)
														for(int m = 0 ;m<SysDic.Forms[k].Views[l].Fields.Count ; m++)
															if(SysDic.Forms[k].Views[l].Fields[m].FieldClass == "Ordinary" && SysDic.Forms[k].Views[l].Fields[m].IsRelational)
															{
																string RelationType = SysDic.Forms[k].Views[l].Fields[m].RelationType; 
																switch (RelationType)
																{
																	case "LookUp" : 
																		if(SysDic.Forms[k].Views[l].Fields[m].RelatedBizEntity.ID == SysDic.Forms[i].Views[j].ViewBizEntity.ID)
																		{
																			_Code.Write("\r\n<tr><TD  class = \"record\" align =\"center\" style=\"width: 52px\" ><A href=\"javascript:Do('");
																			_Code.EvaluateWrite(SysDic.Forms[k].Views[l].Fields[m].FieldBizEntity.Name);
																			_Code.Write("');\" class = \"FBlue\">");
																			_Code.EvaluateWrite(SysDic.Forms[k].Views[l].Fields[m].FieldBizEntity.Name);
																			_Code.Write("</A></TD></TR>\r\n");
																		}
																		break;
																}
															}
							_Code.Write("\r\n                                             ");
							_Code.Write("\t\t\t\t\t\t\t\t\t\t                          ");
							_Code.Write("                                                            </TBODY>\r\n");
							_Code.Write("                                                                                                          ");
							_Code.Write("\t\t\t\t\t\t\t\t\t\t\t\t</TABLE>\r\n");

							_Code.Write("</body>\r\n");
							_Code.Write("</html>\r\n");

							_Code.Write("           ");
							_Code.Close();
						}
					}
				}
			}
			catch(System.Exception ex)
			{
				ArrayList _NormalExit = new ArrayList();
				_NormalExit.Add("#$* Exception Occured *$#");
				_NormalExit.Add(ex.Message);
				_NormalExit.Add(ex.StackTrace);
				return  _NormalExit;
			}

			return _Code.OutputCode;
		}

	}
}
