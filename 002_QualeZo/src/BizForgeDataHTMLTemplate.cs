using System;
using System.Collections;
using SystemDictionary;

namespace QualeZo
{ 
	
public partial class ZalroRixDataHTMLTemplate
   {
      private const string CalendarIcon = "                                                                src=\"images/Calendar-icon.gif\" border =0 style=\"height: 12px; width: 19px;\"/></a></td>\r\n";
      private const string TimerIcon = "                                                                src=\"images/timer-icons.gif\" border =0 style=\"height: 11px; width: 19px;\"/></a></td>\r\n";

      private static readonly string[] HeadLines = {
         "<style type=\"text/css\">\r\n",
         "<!--\r\n",
         ".DarkBlue-Small {\r\n",
         "\tfont-family: Tahoma;\r\n",
         "\tfont-size: 11px;\r\n",
         "\tcolor: #0655A3;\r\n",
         "}\r\n",
         "body {\r\n",
         "\tbackground-color: #F4F5F5;\r\n",
         "\tmargin-left: 0px;\r\n",
         "\tmargin-top: 0px;\r\n",
         "\tmargin-right: 0px;\r\n",
         "\tmargin-bottom: 0px;\r\n",
         "}\r\n",
         "-->\r\n",
         "</style>\r\n",
         "<link href=\"css.css\" rel=\"stylesheet\" type=\"text/css\"/>\r\n",
         "<meta http-equiv=\"Content-Language\" content=\"ar-jo\"/>\r\n",
         "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=windows-1256\"/>\r\n",
         "</head>\r\n",
         "<body  dir="
      };

      private static readonly string[] ScriptOpenLines = {
         ">\r\n",
         "<script type= \"text/javascript\" >\r\n",
         "<!--\r\n",
         "function Go(){return}\r\n",
         "/***********************************************************************\r\n",
         "    YOU CAN MANUALLY CHANGE THE MENU HERE, BUT BE VERY CAREFUL !\r\n",
         "***********************************************************************/\r\n"
      };

      private static readonly string[] MenuColorLines = {
         "var LowBgColor='284E99';\t\t// Background color when mouse is not over\r\n",
         "var LowSubBgColor='284E99';\t// Background color when mouse is not over on subs\r\n",
         "var HighBgColor='284E99';\t// Background color when mouse is over\r\n",
         "var HighSubBgColor='b7defb';\t// Background color when mouse is over on subs\r\n",
         "var FontLowColor='ffffff';\t// Font color when mouse is not over\r\n",
         "var FontSubLowColor='ffffff';\t// Font color subs when mouse is not over\r\n",
         "var FontHighColor='b7defb';\t// Font color when mouse is over\r\n",
         "var FontSubHighColor='284E99';\t// Font color subs when mouse is over\r\n",
         "var BorderColor='FFFFFF';\t// Border color\r\n",
         "var BorderSubColor='FFFFFF';\t// Border color for subs\r\n",
         "var BorderWidth=1;\t\t// Border width\r\n",
         "var BorderBtwnElmnts=1;\t\t// Border between elements 1 or 0\r\n",
         "var FontFamily=\"Arial\"\t        // Font family menu items\r\n",
         "var FontSize=10;\t\t\t// Font size menu items\r\n",
         "var FontBold=1;\t\t\t// Bold menu items 1 or 0\r\n",
         "var FontItalic=0;\t\t// Italic menu items 1 or 0\r\n",
         "var MenuTextCentered='center';\t// Item text position 'left', 'center' or 'right'\r\n"
      };

      private static readonly string[] MenuOverlapLines = {
         "\r\nMenuVerticalCentered='top';\t// Menu vertical position 'top', 'middle','bottom' or static\r\n",
         "var ChildOverlap=.1;\t\t// horizontal overlap child/ parent\r\n",
         "var ChildVerticalOverlap=.1;\t// vertical overlap child/ parent\r\n"
      };

      private static readonly string[] MenuFrameLines = {
         "\r\nvar VerCorrect=0;\t\t// Multiple frames y correction\r\n",
         "var HorCorrect=0;\t\t// Multiple frames x correction\r\n",
         "var LeftPaddng=3;\t\t// Left padding\r\n",
         "var TopPaddng=3;\t\t// Top padding\r\n",
         "var FirstLineHorizontal=1;\t// SET TO 1 FOR HORIZONTAL MENU, 0 FOR VERTICAL\r\n",
         "var MenuFramesVertical=1;\t// Frames in cols or rows 1 or 0\r\n",
         "var DissapearDelay=1000;\t// delay before menu folds in\r\n",
         "var TakeOverBgColor=1;\t\t// Menu frame takes over background color subitem frame\r\n",
         "var FirstLineFrame='navig';\t// Frame where first level appears\r\n",
         "var SecLineFrame='space';\t// Frame where sub levels appear\r\n",
         "var DocTargetFrame='space';\t// Frame where target documents appear\r\n",
         "var TargetLoc='';\t\t// span id for relative positioning\r\n",
         "var HideTop=0;\t\t\t// Hide first level when loading new document 1 or 0\r\n",
         "var MenuWrap=1;\t\t\t// enables/ disables menu wrap 1 or 0\r\n"
      };

      private static readonly string[] MenuEngineLines = {
         "\r\nvar UnfoldsOnClick=0;\t\t// Level 1 unfolds onclick/ onmouseover\r\n",
         "var WebMasterCheck=0;\t\t// menu tree checking on or off 1 or 0\r\n",
         "var ShowArrow=1;\t\t// Uses arrow gifs when 1\r\n",
         "var KeepHilite=0;\t\t// Keep selected path highligthed\r\n",
         "var Arrws=['tri.gif',5,10,'tridown.gif',10,5,'trileft.gif',5,10];\t// Arrow source, width and height\r\n",
         "/***********************************************************************\r\n",
         "   DO NOT EDIT ANYTHING BELOW THIS LINE - IT WILL BREAK THE SCRIPT !\r\n",
         "***********************************************************************/\r\n",
         "var AgntUsr=navigator.userAgent.toLowerCase();\r\n",
         "var DomYes=document.getElementById?1:0;\r\n",
         "var NavYes=AgntUsr.indexOf('mozilla')!=-1&&AgntUsr.indexOf('compatible')==-1?1:0;\r\n",
         "var ExpYes=AgntUsr.indexOf('msie')!=-1?1:0;\r\n",
         "var Opr=AgntUsr.indexOf('opera')!=-1?1:0;\r\n",
         "var Opr6orless=window.opera && navigator.userAgent.search(/opera.[1-6]/i)!=-1 //DynamicDrive.com added code\r\n",
         "var DomNav=DomYes&&NavYes?1:0;\r\n",
         "var DomExp=DomYes&&ExpYes?1:0;\r\n",
         "var Nav4=NavYes&&!DomYes&&document.layers?1:0;\r\n",
         "var Exp4=ExpYes&&!DomYes&&document.all?1:0;\r\n",
         "var PosStrt=(NavYes||ExpYes)&&!Opr6orless?1:0;\r\n",
         "var FrstLoc,ScLoc,DcLoc;\r\n",
         "var ScWinWdth,ScWinHght,FrstWinWdth,FrstWinHght;\r\n",
         "var ScLdAgainWin;\r\n",
         "var FirstColPos,SecColPos,DocColPos;\r\n",
         "var RcrsLvl=0;\r\n",
         "var FrstCreat=1,Loadd=0,Creatd=0,IniFlg,AcrssFrms=1;\r\n",
         "var FrstCntnr=null,CurrntOvr=null,CloseTmr=null;\r\n",
         "var CntrTxt,TxtClose,ImgStr;\r\n",
         "var Ztop=100;\r\n",
         "var ShwFlg=0;\r\n",
         "var M_StrtTp=StartTop,M_StrtLft=StartLeft;\r\n",
         "var StaticPos=0;\r\n",
         "var LftXtra=DomNav&&!Opr?LeftPaddng:0; //Changed for Opera\r\n",
         "var TpXtra=DomNav?TopPaddng:0;\r\n",
         "var M_Hide=Nav4?'hide':'hidden';\r\n",
         "var M_Show=Nav4?'show':'visible';\r\n",
         "var Par=parent.frames[0]&&FirstLineFrame!=SecLineFrame?parent:window;\r\n",
         "var Doc=Par.document;\r\n",
         "var Bod=Doc.body;\r\n",
         "var Trigger=NavYes&&!Opr?Par:Bod; //Changed for Opera\r\n",
         "MenuTextCentered=MenuTextCentered==1||MenuTextCentered=='center'?'center':MenuTextCentered==0||MenuTextCentered!='right'?'left':'right';\r\n",
         "WbMstrAlrts=[\"Item not defined: \",\"Item needs height: \",\"Item needs width: \"];\r\n",
         "if(Trigger.onload)Dummy=Trigger.onload;\r\n",
         "if(DomNav||Opr)Trigger.addEventListener('load',Go,false); //Changed for Opera\r\n",
         "else Trigger.onload=Go;\r\n",
         "function Dummy(){return}\r\n",
         "function CnclSlct(){return false}\r\n",
         "function RePos(){\r\n",
         "\tFrstWinWdth=ExpYes?FrstLoc.document.body.clientWidth:FrstLoc.innerWidth;\r\n",
         "\tFrstWinHght=ExpYes?FrstLoc.document.body.clientHeight:FrstLoc.innerHeight;\r\n",
         "\tScWinWdth=ExpYes?ScLoc.document.body.clientWidth:ScLoc.innerWidth;\r\n",
         "\tScWinHght=ExpYes?ScLoc.document.body.clientHeight:ScLoc.innerHeight;\r\n",
         "\tif(MenuCentered=='justify'&&FirstLineHorizontal){\r\n",
         "\t\tFrstCntnr.style.width=FrstWinWdth;\r\n",
         "\t\tClcJus();\r\n",
         "\t\tvar P=FrstCntnr.FrstMbr,W=Menu1[5],i;\r\n",
         "\t\tfor(i=0;i<NoOffFirstLineMenus;i++){P.style.width=W;P=P.PrvMbr}}\r\n",
         "\tStaticPos=-1;\r\n",
         "\tif(TargetLoc)ClcTrgt();\r\n",
         "\tif(MenuCentered)ClcLft();\r\n",
         "\tif(MenuVerticalCentered)ClcTp();\r\n",
         "\tPosMenu(FrstCntnr,StartTop,StartLeft)}\r\n",
         "function UnLoaded(){\r\n",
         "\tif(CloseTmr)clearTimeout(CloseTmr);\r\n",
         "\tLoadd=0; Creatd=0;\r\n",
         "\tif(HideTop){\r\n",
         "\t\tvar FCStyle=Nav4?FrstCntnr:FrstCntnr.style;\r\n",
         "\t\tFCStyle.visibility=M_Hide}}\r\n",
         "function ReDoWhole(){\r\n",
         "\tif(ScWinWdth!=ScLoc.innerWidth||ScWinHght!=ScLoc.innerHeight||FrstWinWdth!=FrstLoc.innerWidth||FrstWinHght!=FrstLoc.innerHeight)Doc.location.reload()}\r\n",
         "function Check(WMnu,NoOf){\r\n",
         "\tvar i,array,ArrayLoc;\r\n",
         "\tArrayLoc=parent.frames[0]?parent.frames[FirstLineFrame]:self;\r\n",
         "\tfor(i=0;i<NoOf;i++){\r\n",
         "\t\tarray=WMnu+eval(i+1);\r\n",
         "\t\tif(!ArrayLoc[array]){WbMstrAlrt(0,array); return false}\r\n",
         "\t\tif(i==0){\tif(!ArrayLoc[array][4]){WbMstrAlrt(1,array); return false}\r\n",
         "\t\t\tif(!ArrayLoc[array][5]){WbMstrAlrt(2,array); return false}}\r\n",
         "\t\tif(ArrayLoc[array][3])if(!Check(array+'_',ArrayLoc[array][3])) return false}\r\n",
         "\treturn true}\r\n",
         "function WbMstrAlrt(No,Xtra){\r\n",
         "\treturn confirm(WbMstrAlrts[No]+Xtra+'   ')}\r\n",
         "function Go(){\r\n",
         "\tDummy();\r\n",
         "\tif(Loadd||!PosStrt)return;\r\n",
         "\tBeforeStart();\r\n",
         "\tCreatd=0; Loadd=1;\r\n",
         "\tstatus='Building menu';\r\n",
         "\tif(FrstCreat){\r\n",
         "\t\tif(FirstLineFrame ==\"\" || !parent.frames[FirstLineFrame]){\r\n",
         "\t\t\tFirstLineFrame=SecLineFrame;\r\n",
         "\t\t\tif(FirstLineFrame ==\"\" || !parent.frames[FirstLineFrame]){\r\n",
         "\t\t\t\tFirstLineFrame=SecLineFrame=DocTargetFrame;\r\n",
         "\t\t\t\tif(FirstLineFrame ==\"\" || !parent.frames[FirstLineFrame])FirstLineFrame=SecLineFrame=DocTargetFrame=''}}\r\n",
         "\t\tif(SecLineFrame ==\"\" || !parent.frames[SecLineFrame]){\r\n",
         "\t\t\tSecLineFrame=DocTargetFrame;\r\n",
         "\t\t\tif(SecLineFrame ==\"\" || !parent.frames[SecLineFrame])SecLineFrame=DocTargetFrame=FirstLineFrame}\r\n",
         "\t\tif(DocTargetFrame ==\"\" || !parent.frames[DocTargetFrame])DocTargetFrame=SecLineFrame;\r\n",
         "\t\tif(WebMasterCheck){\tif(!Check('Menu',NoOffFirstLineMenus)){status='build aborted';return}}\r\n",
         "\t\tFrstLoc=FirstLineFrame!=\"\"?parent.frames[FirstLineFrame]:window;\r\n",
         "\t\tScLoc=SecLineFrame!=\"\"?parent.frames[SecLineFrame]:window;\r\n",
         "\t\tDcLoc=DocTargetFrame!=\"\"?parent.frames[DocTargetFrame]:window;\r\n",
         "\t\tif (FrstLoc==ScLoc) AcrssFrms=0;\r\n",
         "\t\tif (AcrssFrms)FirstLineHorizontal=MenuFramesVertical?0:1;\r\n",
         "\t\tFrstWinWdth=ExpYes?FrstLoc.document.body.clientWidth:FrstLoc.innerWidth;\r\n",
         "\t\tFrstWinHght=ExpYes?FrstLoc.document.body.clientHeight:FrstLoc.innerHeight;\r\n",
         "\t\tScWinWdth=ExpYes?ScLoc.document.body.clientWidth:ScLoc.innerWidth;\r\n",
         "\t\tScWinHght=ExpYes?ScLoc.document.body.clientHeight:ScLoc.innerHeight;\r\n",
         "\t\tif(Nav4){\tCntrTxt=MenuTextCentered!='left'?\"<div align='\"+MenuTextCentered+\"'>\":\"\";\r\n",
         "\t\t\tTxtClose=\"</font>\"+MenuTextCentered!='left'?\"</div>\":\"\"}}\r\n",
         "\tFirstColPos=Nav4?FrstLoc.document:FrstLoc.document.body;\r\n",
         "\tSecColPos=Nav4?ScLoc.document:ScLoc.document.body;\r\n",
         "\tDocColPos=Nav4?DcLoc.document:ScLoc.document.body;\r\n",
         "\tif (TakeOverBgColor)FirstColPos.bgColor=AcrssFrms?SecColPos.bgColor:DocColPos.bgColor;\r\n",
         "\tif(MenuCentered=='justify'&&FirstLineHorizontal)ClcJus();\r\n",
         "\tif(FrstCreat){\r\n",
         "\t\tFrstCntnr=CreateMenuStructure('Menu',NoOffFirstLineMenus);\r\n",
         "\t\tFrstCreat=AcrssFrms?0:1}\r\n",
         "\telse CreateMenuStructureAgain('Menu',NoOffFirstLineMenus);\r\n",
         "\tif(TargetLoc)ClcTrgt();\r\n",
         "\tif(MenuCentered)ClcLft();\r\n",
         "\tif(MenuVerticalCentered)ClcTp();\r\n",
         "\tPosMenu(FrstCntnr,StartTop,StartLeft);\r\n",
         "\tIniFlg=1;\r\n",
         "\tInitiate();\r\n",
         "\tCreatd=1;\r\n",
         "\tif (AcrssFrms) \t//Added for Opera\r\n",
         "\t\t{\t //Added for Opera\r\n",
         "\t\tScLdAgainWin=ExpYes?ScLoc.document.body:ScLoc;\r\n",
         "\t\tScLdAgainWin.onunload=UnLoaded;\r\n",
         "\t\t}\t //Added for Opera\r\n",
         "\tTrigger.onresize=Nav4?ReDoWhole:RePos;\r\n",
         "\tAfterBuild();\r\n",
         "\tif(MenuVerticalCentered=='static'&&!AcrssFrms)setInterval('KeepPos()',250);\r\n",
         "\tstatus='Menu ready for use'}\r\n",
         "function KeepPos(){\r\n",
         "\tvar TS=ExpYes?FrstLoc.document.body.scrollTop:FrstLoc.pageYOffset;\r\n",
         "\tif(TS!=StaticPos){\r\n",
         "\t\tvar FCStyle=Nav4?FrstCntnr:FrstCntnr.style;\r\n",
         "\t\tFCStyle.top=FrstCntnr.OrgTop=StartTop+TS;StaticPos=TS}}\r\n",
         "function ClcJus(){\r\n",
         "\tvar a=BorderBtwnElmnts?1:2,b=BorderBtwnElmnts?BorderWidth:0;\r\n",
         "\tvar Size=Math.round(((FrstWinWdth-a*BorderWidth)/NoOffFirstLineMenus)-b),i,j;\r\n",
         "\tfor(i=1;i<NoOffFirstLineMenus+1;i++){j=eval('Menu'+i);j[5]=Size}\r\n",
         "\tStartLeft=0}\r\n",
         "function ClcTrgt(){\r\n",
         "\tvar TLoc=Nav4?FrstLoc.document.layers[TargetLoc]:DomYes?FrstLoc.document.getElementById(TargetLoc):FrstLoc.document.all[TargetLoc];\r\n",
         "\tStartTop=M_StrtTp;\r\n",
         "\tStartLeft=M_StrtLft;\r\n",
         "\tif(DomYes){\r\n",
         "\t\twhile(TLoc){StartTop+=TLoc.offsetTop;StartLeft+=TLoc.offsetLeft;TLoc=TLoc.offsetParent}}\r\n",
         "\telse{\tStartTop+=Nav4?TLoc.pageY:TLoc.offsetTop;StartLeft+=Nav4?TLoc.pageX:TLoc.offsetLeft}}\r\n",
         "function ClcLft(){\r\n",
         "\tif(MenuCentered!='left'&&MenuCentered!='justify'){\r\n",
         "\t\tvar Size=FrstWinWdth-(!Nav4?parseInt(FrstCntnr.style.width):FrstCntnr.clip.width);\r\n",
         "\t\tStartLeft=M_StrtLft;\r\n",
         "\t\tStartLeft+=MenuCentered=='right'?Size:Size/2}}\r\n",
         "function ClcTp(){\r\n",
         "\tif(MenuVerticalCentered!='top'&&MenuVerticalCentered!='static'){\r\n",
         "\t\tvar Size=FrstWinHght-(!Nav4?parseInt(FrstCntnr.style.height):FrstCntnr.clip.height);\r\n",
         "\t\tStartTop=M_StrtTp;\r\n",
         "\t\tStartTop+=MenuVerticalCentered=='bottom'?Size:Size/2}}\r\n",
         "function PosMenu(CntnrPntr,Tp,Lt){\r\n",
         "\tvar Topi,Lefti,Hori;\r\n",
         "\tvar Cntnr=CntnrPntr;\r\n",
         "\tvar Mmbr=Cntnr.FrstMbr;\r\n",
         "\tvar CntnrStyle=!Nav4?Cntnr.style:Cntnr;\r\n",
         "\tvar MmbrStyle=!Nav4?Mmbr.style:Mmbr;\r\n",
         "\tvar PadL=Mmbr.value.indexOf('<')==-1?LftXtra:0;\r\n",
         "\tvar PadT=Mmbr.value.indexOf('<')==-1?TpXtra:0;\r\n",
         "\tvar MmbrWt=!Nav4?parseInt(MmbrStyle.width)+PadL:MmbrStyle.clip.width;\r\n",
         "\tvar MmbrHt=!Nav4?parseInt(MmbrStyle.height)+PadT:MmbrStyle.clip.height;\r\n",
         "\tvar CntnrWt=!Nav4?parseInt(CntnrStyle.width):CntnrStyle.clip.width;\r\n",
         "\tvar CntnrHt=!Nav4?parseInt(CntnrStyle.height):CntnrStyle.clip.height;\r\n",
         "\tvar SubTp,SubLt;\r\n",
         "\tRcrsLvl++;\r\n",
         "\tif (RcrsLvl==1 && AcrssFrms)!MenuFramesVertical?Tp=FrstWinHght-CntnrHt+(Nav4?4:0):Lt=RightToLeft?0:FrstWinWdth-CntnrWt+(Nav4?4:0);\r\n",
         "\tif (RcrsLvl==2 && AcrssFrms)!MenuFramesVertical?Tp=0:Lt=RightToLeft?ScWinWdth-CntnrWt:0;\r\n",
         "\tif (RcrsLvl==2 && AcrssFrms){Tp+=VerCorrect;Lt+=HorCorrect}\r\n",
         "\tCntnrStyle.top=RcrsLvl==1?Tp:0;\r\n",
         "\tCntnr.OrgTop=Tp;\r\n",
         "\tCntnrStyle.left=RcrsLvl==1?Lt:0;\r\n",
         "\tCntnr.OrgLeft=Lt;\r\n",
         "\tif (RcrsLvl==1 && FirstLineHorizontal){\r\n",
         "\t\tHori=1;Lefti=CntnrWt-MmbrWt-2*BorderWidth;Topi=0}\r\n",
         "\telse{\tHori=Lefti=0;Topi=CntnrHt-MmbrHt-2*BorderWidth}\r\n",
         "\twhile(Mmbr!=null){\r\n",
         "\t\tMmbrStyle.left=Lefti+BorderWidth;\r\n",
         "\t\tMmbrStyle.top=Topi+BorderWidth;\r\n",
         "\t\tif(Nav4)Mmbr.CmdLyr.moveTo(Lefti+BorderWidth,Topi+BorderWidth);\r\n",
         "\t\tif(Mmbr.ChildCntnr){\r\n",
         "\t\t\tif(RightToLeft)ChldCntnrWdth=Nav4?Mmbr.ChildCntnr.clip.width:parseInt(Mmbr.ChildCntnr.style.width);\r\n",
         "\t\t\tif(Hori){\tSubTp=Topi+MmbrHt+2*BorderWidth;\r\n",
         "\t\t\t\tSubLt=RightToLeft?Lefti+MmbrWt-ChldCntnrWdth:Lefti}\r\n",
         "\t\t\telse{\tSubLt=RightToLeft?Lefti-ChldCntnrWdth+ChildOverlap*MmbrWt+BorderWidth:Lefti+(1-ChildOverlap)*MmbrWt+BorderWidth;\r\n",
         "\t\t\t\tSubTp=RcrsLvl==1&&AcrssFrms?Topi:Topi+ChildVerticalOverlap*MmbrHt}\r\n",
         "\t\t\tPosMenu(Mmbr.ChildCntnr,SubTp,SubLt)}\r\n",
         "\t\tMmbr=Mmbr.PrvMbr;\r\n",
         "\t\tif(Mmbr){\tMmbrStyle=!Nav4?Mmbr.style:Mmbr;\r\n",
         "\t\t\tPadL=Mmbr.value.indexOf('<')==-1?LftXtra:0;\r\n",
         "\t\t\tPadT=Mmbr.value.indexOf('<')==-1?TpXtra:0;\r\n",
         "\t\t\tMmbrWt=!Nav4?parseInt(MmbrStyle.width)+PadL:MmbrStyle.clip.width;\r\n",
         "\t\t\tMmbrHt=!Nav4?parseInt(MmbrStyle.height)+PadT:MmbrStyle.clip.height;\r\n",
         "\t\t\tHori?Lefti-=BorderBtwnElmnts?(MmbrWt+BorderWidth):(MmbrWt):Topi-=BorderBtwnElmnts?(MmbrHt+BorderWidth):(MmbrHt)}}\r\n",
         "\tRcrsLvl--}\r\n",
         "function Initiate(){\r\n",
         "\tif(IniFlg){\tInit(FrstCntnr);IniFlg=0;\r\n",
         "\t\tif(ShwFlg)AfterCloseAll();ShwFlg=0}}\r\n",
         "function Init(CntnrPntr){\r\n",
         "\tvar Mmbr=CntnrPntr.FrstMbr;\r\n",
         "\tvar MCStyle=Nav4?CntnrPntr:CntnrPntr.style;\r\n",
         "\tRcrsLvl++;\r\n",
         "\tMCStyle.visibility=RcrsLvl==1?M_Show:M_Hide;\r\n",
         "\twhile(Mmbr!=null){\r\n",
         "\t\tif(Mmbr.Hilite){Mmbr.Hilite=0;if(KeepHilite)LowItem(Mmbr)}\r\n",
         "\t\tif(Mmbr.ChildCntnr) Init(Mmbr.ChildCntnr);\r\n",
         "\t\tMmbr=Mmbr.PrvMbr}\r\n",
         "\tRcrsLvl--}\r\n",
         "function ClearAllChilds(Pntr){\r\n",
         "\tvar CPCCStyle;\r\n",
         "\twhile (Pntr){\r\n",
         "\t\tif(Pntr.Hilite){\r\n",
         "\t\t\tPntr.Hilite=0;\r\n",
         "\t\t\tif(KeepHilite)LowItem(Pntr);\r\n",
         "\t\t\tif(Pntr.ChildCntnr){\r\n",
         "\t\t\t\tCPCCStyle=Nav4?Pntr.ChildCntnr:Pntr.ChildCntnr.style;\r\n",
         "\t\t\t\tCPCCStyle.visibility=M_Hide;\r\n",
         "\t\t\t\tClearAllChilds(Pntr.ChildCntnr.FrstMbr)}\r\n",
         "\t\t\tbreak}\r\n",
         "\t\tPntr=Pntr.PrvMbr}}\r\n",
         "function GoTo(){\r\n",
         "\tif(this.LinkTxt){\r\n",
         "\t\tstatus='';\r\n",
         "\t\tvar HP=Nav4?this.LowLyr:this;\r\n",
         "\t\tLowItem(HP);\r\n",
         "\t\tthis.LinkTxt.indexOf('javascript:')!=-1?eval(this.LinkTxt):DcLoc.location.href=this.LinkTxt}}\r\n",
         "function HiliteItem(P){\r\n",
         "\tif(Nav4){\r\n",
         "\t\tif(P.ro)P.document.images[P.rid].src=P.ri2;\r\n",
         "\t\telse{\tif(P.HiBck)P.bgColor=P.HiBck;\r\n",
         "\t\t\tif(P.value.indexOf('<img')==-1){\r\n",
         "\t\t\t\tP.document.write(P.Ovalue);\r\n",
         "\t\t\t\tP.document.close()}}}\r\n",
         "\telse{\tif(P.ro){\tvar Lc=P.Level==1?FrstLoc:ScLoc;\r\n",
         "\t\t\tLc.document.images[P.rid].src=P.ri2}\r\n",
         "\t\telse{\tif(P.HiBck)P.style.backgroundColor=P.HiBck;\r\n",
         "\t\t\tif(P.HiFntClr)P.style.color=P.HiFntClr}}\r\n",
         "\tP.Hilite=1}\r\n",
         "function LowItem(P){\r\n",
         "\tif(P.ro){\tif(Nav4)P.document.images[P.rid].src=P.ri1;\r\n",
         "\t\telse{\tvar Lc=P.Level==1?FrstLoc:ScLoc;\r\n",
         "\t\t\tLc.document.images[P.rid].src=P.ri1}}\r\n",
         "\telse{\tif(Nav4){\tif(P.LoBck)P.bgColor=P.LoBck;\r\n",
         "\t\t\tif(P.value.indexOf('<img')==-1){\r\n",
         "\t\t\t\tP.document.write(P.value);\r\n",
         "\t\t\t\tP.document.close()}}\r\n",
         "\t\telse{\tif(P.LoBck)P.style.backgroundColor=P.LoBck;\r\n",
         "\t\t\tif(P.LwFntClr)P.style.color=P.LwFntClr}}}\r\n",
         "function OpenMenu(){\r\n",
         "\tif(!Loadd||!Creatd) return;\r\n",
         "\tvar TpScrlld=ExpYes?ScLoc.document.body.scrollTop:ScLoc.pageYOffset;\r\n",
         "\tvar LScrlld=ExpYes?ScLoc.document.body.scrollLeft:ScLoc.pageXOffset;\r\n",
         "\tvar CCnt=Nav4?this.LowLyr.ChildCntnr:this.ChildCntnr;\r\n",
         "\tvar ThisHt=Nav4?this.clip.height:parseInt(this.style.height);\r\n",
         "\tvar ThisWt=Nav4?this.clip.width:parseInt(this.style.width);\r\n",
         "\tvar ThisLft=AcrssFrms&&this.Level==1&&!FirstLineHorizontal?0:Nav4?this.Container.left:parseInt(this.Container.style.left);\r\n",
         "\tvar ThisTp=AcrssFrms&&this.Level==1&&FirstLineHorizontal?0:Nav4?this.Container.top:parseInt(this.Container.style.top);\r\n",
         "\tvar HP=Nav4?this.LowLyr:this;\r\n",
         "\tCurrntOvr=this;\r\n",
         "\tIniFlg=0;\r\n",
         "\tClearAllChilds(this.Container.FrstMbr);\r\n",
         "\tHiliteItem(HP);\r\n",
         "\tif(CCnt!=null){\r\n",
         "\t\tif(!ShwFlg){ShwFlg=1;\tBeforeFirstOpen()}\r\n",
         "\t\tvar CCW=Nav4?this.LowLyr.ChildCntnr.clip.width:parseInt(this.ChildCntnr.style.width);\r\n",
         "\t\tvar CCH=Nav4?this.LowLyr.ChildCntnr.clip.height:parseInt(this.ChildCntnr.style.height);\r\n",
         "\t\tvar ChCntTL=Nav4?this.LowLyr.ChildCntnr:this.ChildCntnr.style;\r\n",
         "\t\tvar SubLt=AcrssFrms&&this.Level==1?CCnt.OrgLeft+ThisLft+LScrlld:CCnt.OrgLeft+ThisLft;\r\n",
         "\t\tvar SubTp=AcrssFrms&&this.Level==1?CCnt.OrgTop+ThisTp+TpScrlld:CCnt.OrgTop+ThisTp;\r\n",
         "\t\tif(MenuWrap){\r\n",
         "\t\t\tif(RightToLeft){\r\n",
         "\t\t\t\tif(SubLt<LScrlld)SubLt=this.Level==1?LScrlld:SubLt+(CCW+(1-2*ChildOverlap)*ThisWt);\r\n",
         "\t\t\t\tif(SubLt+CCW>ScWinWdth+LScrlld)SubLt=ScWinWdth+LScrlld-CCW}\r\n",
         "\t\t\telse{\tif(SubLt+CCW>ScWinWdth+LScrlld)SubLt=this.Level==1?ScWinWdth+LScrlld-CCW:SubLt-(CCW+(1-2*ChildOverlap)*ThisWt);\r\n",
         "\t\t\t\tif(SubLt<LScrlld)SubLt=LScrlld}\r\n",
         "\t\t\tif(SubTp+CCH>TpScrlld+ScWinHght)SubTp=this.Level==1?SubTp=TpScrlld+ScWinHght-CCH:SubTp-CCH+(1-2*ChildVerticalOverlap)*ThisHt;\r\n",
         "\t\t\tif(SubTp<TpScrlld)SubTp=TpScrlld}\r\n",
         "\t\tChCntTL.top=SubTp;ChCntTL.left=SubLt;ChCntTL.visibility=M_Show}\r\n",
         "\tstatus=this.LinkTxt}\r\n",
         "function OpenMenuClick(){\r\n",
         "\tif(!Loadd||!Creatd) return;\r\n",
         "\tvar HP=Nav4?this.LowLyr:this;\r\n",
         "\tCurrntOvr=this;\r\n",
         "\tIniFlg=0;\r\n",
         "\tClearAllChilds(this.Container.FrstMbr);\r\n",
         "\tHiliteItem(HP);\r\n",
         "\tstatus=this.LinkTxt}\r\n",
         "function CloseMenu(){\r\n",
         "\tif(!Loadd||!Creatd) return;\r\n",
         "\tif(!KeepHilite){\r\n",
         "\t\tvar HP=Nav4?this.LowLyr:this;\r\n",
         "\t\tLowItem(HP)}\r\n",
         "\tstatus='';\r\n",
         "\tif(this==CurrntOvr){\r\n",
         "\t\tIniFlg=1;\r\n",
         "\t\tif(CloseTmr)clearTimeout(CloseTmr);\r\n",
         "\t\tCloseTmr=setTimeout('Initiate(CurrntOvr)',DissapearDelay)}}\r\n",
         "function CntnrSetUp(Wdth,Hght,NoOff){\r\n",
         "\tvar x=RcrsLvl==1?BorderColor:BorderSubColor;\r\n",
         "\tthis.FrstMbr=null;\r\n",
         "\tthis.OrgLeft=this.OrgTop=0;\r\n",
         "\tif(x)this.bgColor=x;\r\n",
         "\tif(Nav4){\tthis.visibility='hide';\r\n",
         "\t\tthis.resizeTo(Wdth,Hght)}\r\n",
         "\telse{\tif(x)this.style.backgroundColor=x;\r\n",
         "\t\tthis.style.width=Wdth;\r\n",
         "\t\tthis.style.height=Hght;\r\n",
         "\t\tthis.style.fontFamily=FontFamily;\r\n",
         "\t\tthis.style.fontWeight=FontBold?'bold':'normal';\r\n",
         "\t\tthis.style.fontStyle=FontItalic?'italic':'normal';\r\n",
         "\t\tthis.style.fontSize=FontSize+'pt';\r\n",
         "\t\tthis.style.zIndex=RcrsLvl+Ztop}}\r\n",
         "function MbrSetUp(MmbrCntnr,PrMmbr,WhatMenu,Wdth,Hght){\r\n",
         "\tvar Location=RcrsLvl==1?FrstLoc:ScLoc;\r\n",
         "\tvar MemVal=eval(WhatMenu+'[0]');\r\n",
         "\tvar t,T,L,W,H,S;\r\n",
         "\tvar a,b,c,d;\r\n",
         "\tthis.PrvMbr=PrMmbr;\r\n",
         "\tthis.Level=RcrsLvl;\r\n",
         "\tthis.LinkTxt=eval(WhatMenu+'[1]');\r\n",
         "\tthis.Container=MmbrCntnr;\r\n",
         "\tthis.ChildCntnr=null;\r\n",
         "\tthis.Hilite=0;\r\n",
         "\tthis.style.overflow='hidden';\r\n",
         "\tthis.style.cursor=ExpYes&&(this.LinkTxt||(RcrsLvl==1&&UnfoldsOnClick))?'hand':'default';\r\n",
         "\tthis.ro=0;\r\n",
         "\tif(MemVal.indexOf('rollover')!=-1){\r\n",
         "\t\tthis.ro=1;\r\n",
         "\t\tthis.ri1=MemVal.substring(MemVal.indexOf(':')+1,MemVal.lastIndexOf(':'));\r\n",
         "\t\tthis.ri2=MemVal.substring(MemVal.lastIndexOf(':')+1,MemVal.length);\r\n",
         "\t\tthis.rid=WhatMenu+'i';MemVal=\"<img src='\"+this.ri1+\"' name='\"+this.rid+\"'>\"}\r\n",
         "\tthis.value=MemVal;\r\n",
         "\tif(RcrsLvl==1){\r\n",
         "\t\ta=LowBgColor;\r\n",
         "\t\tb=HighBgColor;\r\n",
         "\t\tc=FontLowColor;\r\n",
         "\t\td=FontHighColor}\r\n",
         "\telse{\ta=LowSubBgColor;\r\n",
         "\t\tb=HighSubBgColor;\r\n",
         "\t\tc=FontSubLowColor;\r\n",
         "\t\td=FontSubHighColor}\r\n",
         "\tthis.LoBck=a;\r\n",
         "\tthis.LwFntClr=c;\r\n",
         "\tthis.HiBck=b;\r\n",
         "\tthis.HiFntClr=d;\r\n",
         "\tthis.style.color=this.LwFntClr;\r\n",
         "\tif(this.LoBck)this.style.backgroundColor=this.LoBck;\r\n",
         "\tthis.style.textAlign=MenuTextCentered;\r\n",
         "\tif(eval(WhatMenu+'[2]'))this.style.backgroundImage=\"url(\\'\"+eval(WhatMenu+'[2]')+\"\\')\";\r\n",
         "\tif(MemVal.indexOf('<')==-1){\r\n",
         "\t\tthis.style.width=Wdth-LftXtra;\r\n",
         "\t\tthis.style.height=Hght-TpXtra;\r\n",
         "\t\tthis.style.paddingLeft=LeftPaddng;\r\n",
         "\t\tthis.style.paddingTop=TopPaddng}\r\n",
         "\telse{\tthis.style.width=Wdth;\r\n",
         "\t\tthis.style.height=Hght}\r\n",
         "\tif(MemVal.indexOf('<')==-1&&DomYes){\r\n",
         "\t\tt=Location.document.createTextNode(MemVal);\r\n",
         "\t\tthis.appendChild(t)}\r\n",
         "\telse this.innerHTML=MemVal;\r\n",
         "\tif(eval(WhatMenu+'[3]')&&ShowArrow){\r\n",
         "\t\ta=RcrsLvl==1&&FirstLineHorizontal?3:RightToLeft?6:0;\r\n",
         "\t\tS=Arrws[a];\r\n",
         "\t\tW=Arrws[a+1];\r\n",
         "\t\tH=Arrws[a+2];\r\n",
         "\t\tT=RcrsLvl==1&&FirstLineHorizontal?Hght-H-2:(Hght-H)/2;\r\n",
         "\t\tL=RightToLeft?2:Wdth-W-2;\r\n",
         "\t\tif(DomYes){\r\n",
         "\t\t\tt=Location.document.createElement('img');\r\n",
         "\t\t\tthis.appendChild(t);\r\n",
         "\t\t\tt.style.position='absolute';\r\n",
         "\t\t\tt.src=S;\r\n",
         "\t\t\tt.style.width=W;\r\n",
         "\t\t\tt.style.height=H;\r\n",
         "\t\t\tt.style.top=T;\r\n",
         "\t\t\tt.style.left=L}\r\n",
         "\t\telse{\tMemVal+=\"<div style='position:absolute; top:\"+T+\"; left:\"+L+\"; width:\"+W+\"; height:\"+H+\";visibility:inherit'><img src='\"+S+\"'></div>\";\r\n",
         "\t\t\tthis.innerHTML=MemVal}}\r\n",
         "\tif(ExpYes){this.onselectstart=CnclSlct;\r\n",
         "\t\tthis.onmouseover=RcrsLvl==1&&UnfoldsOnClick?OpenMenuClick:OpenMenu;\r\n",
         "\t\tthis.onmouseout=CloseMenu;\r\n",
         "\t\tthis.onclick=RcrsLvl==1&&UnfoldsOnClick&&eval(WhatMenu+'[3]')?OpenMenu:GoTo\t}\r\n",
         "\telse{\tRcrsLvl==1&&UnfoldsOnClick?this.addEventListener('mouseover',OpenMenuClick,false):this.addEventListener('mouseover',OpenMenu,false);\r\n",
         "\t\tthis.addEventListener('mouseout',CloseMenu,false);\r\n",
         "\t\tRcrsLvl==1&&UnfoldsOnClick&&eval(WhatMenu+'[3]')?this.addEventListener('click',OpenMenu,false):this.addEventListener('click',GoTo,false)}}\r\n",
         "function NavMbrSetUp(MmbrCntnr,PrMmbr,WhatMenu,Wdth,Hght){\r\n",
         "\tvar a,b,c,d;\r\n",
         "\tif(RcrsLvl==1){\r\n",
         "\t\ta=LowBgColor;\r\n",
         "\t\tb=HighBgColor;\r\n",
         "\t\tc=FontLowColor;\r\n",
         "\t\td=FontHighColor}\r\n",
         "\telse {\ta=LowSubBgColor;\r\n",
         "\t\tb=HighSubBgColor;\r\n",
         "\t\tc=FontSubLowColor;\r\n",
         "\t\td=FontSubHighColor\t}\r\n",
         "\tthis.value=eval(WhatMenu+'[0]');\r\n",
         "\tthis.ro=0;\r\n",
         "\tif(this.value.indexOf('rollover')!=-1){\r\n",
         "\t\tthis.ro=1;\r\n",
         "\t\tthis.ri1=this.value.substring(this.value.indexOf(':')+1,this.value.lastIndexOf(':'));\r\n",
         "\t\tthis.ri2=this.value.substring(this.value.lastIndexOf(':')+1,this.value.length);\r\n",
         "\t\tthis.rid=WhatMenu+'i';this.value=\"<img src='\"+this.ri1+\"' name='\"+this.rid+\"'>\"}\r\n",
         "\tif(LeftPaddng&&this.value.indexOf('<')==-1&&MenuTextCentered=='left')this.value='&nbsp\\;'+this.value;\r\n",
         "\tif(FontBold)this.value=this.value.bold();\r\n",
         "\tif(FontItalic)this.value=this.value.italics();\r\n",
         "\tthis.Ovalue=this.value;\r\n",
         "\tthis.value=this.value.fontcolor(c);\r\n",
         "\tthis.Ovalue=this.Ovalue.fontcolor(d);\r\n",
         "\tthis.value=CntrTxt+\"<font face='\"+FontFamily+\"' point-size='\"+FontSize+\"'>\"+this.value+TxtClose;\r\n",
         "\tthis.Ovalue=CntrTxt+\"<font face='\"+FontFamily+\"' point-size='\"+FontSize+\"'>\"+this.Ovalue+TxtClose;\r\n",
         "\tthis.LoBck=a;\r\n",
         "\tthis.HiBck=b;\r\n",
         "\tthis.ChildCntnr=null;\r\n",
         "\tthis.PrvMbr=PrMmbr;\r\n",
         "\tthis.Hilite=0;\r\n",
         "\tthis.visibility='inherit';\r\n",
         "\tif(this.LoBck)this.bgColor=this.LoBck;\r\n",
         "\tthis.resizeTo(Wdth,Hght);\r\n",
         "\tif(!AcrssFrms&&eval(WhatMenu+'[2]'))this.background.src=eval(WhatMenu+'[2]');\r\n",
         "\tthis.document.write(this.value);\r\n",
         "\tthis.document.close();\r\n",
         "\tthis.CmdLyr=new Layer(Wdth,MmbrCntnr);\r\n",
         "\tthis.CmdLyr.Level=RcrsLvl;\r\n",
         "\tthis.CmdLyr.LinkTxt=eval(WhatMenu+'[1]');\r\n",
         "\tthis.CmdLyr.visibility='inherit';\r\n",
         "\tthis.CmdLyr.onmouseover=RcrsLvl==1&&UnfoldsOnClick?OpenMenuClick:OpenMenu;\r\n",
         "\tthis.CmdLyr.onmouseout=CloseMenu;\r\n",
         "\tthis.CmdLyr.captureEvents(Event.MOUSEUP);\r\n",
         "\tthis.CmdLyr.onmouseup=RcrsLvl==1&&UnfoldsOnClick&&eval(WhatMenu+'[3]')?OpenMenu:GoTo;\r\n",
         "\tthis.CmdLyr.LowLyr=this;\r\n",
         "\tthis.CmdLyr.resizeTo(Wdth,Hght);\r\n",
         "\tthis.CmdLyr.Container=MmbrCntnr;\r\n",
         "\tif(eval(WhatMenu+'[3]')&&ShowArrow){\r\n",
         "\t\ta=RcrsLvl==1&&FirstLineHorizontal?3:RightToLeft?6:0;\r\n",
         "\t\tthis.CmdLyr.ImgLyr=new Layer(Arrws[a+1],this.CmdLyr);\r\n",
         "\t\tthis.CmdLyr.ImgLyr.visibility='inherit';\r\n",
         "\t\tthis.CmdLyr.ImgLyr.top=RcrsLvl==1&&FirstLineHorizontal?Hght-Arrws[a+2]-2:(Hght-Arrws[a+2])/2;\r\n",
         "\t\tthis.CmdLyr.ImgLyr.left=RightToLeft?2:Wdth-Arrws[a+1]-2;\r\n",
         "\t\tthis.CmdLyr.ImgLyr.width=Arrws[a+1];\r\n",
         "\t\tthis.CmdLyr.ImgLyr.height=Arrws[a+2];\r\n",
         "\t\tImgStr=\"<img src='\"+Arrws[a]+\"' width='\"+Arrws[a+1]+\"' height='\"+Arrws[a+2]+\"'>\";\r\n",
         "\t\tthis.CmdLyr.ImgLyr.document.write(ImgStr);\r\n",
         "\t\tthis.CmdLyr.ImgLyr.document.close()}}\r\n",
         "function CreateMenuStructure(MName,NumberOf){\r\n",
         "\tRcrsLvl++;\r\n",
         "\tvar i,NoOffSubs,Mbr,Wdth=0,Hght=0;\r\n",
         "\tvar PrvMmbr=null;\r\n",
         "\tvar WMnu=MName+'1';\r\n",
         "\tvar MenuWidth=eval(WMnu+'[5]');\r\n",
         "\tvar MenuHeight=eval(WMnu+'[4]');\r\n",
         "\tvar Location=RcrsLvl==1?FrstLoc:ScLoc;\r\n",
         "\tif (RcrsLvl==1&&FirstLineHorizontal){\r\n",
         "\t\tfor(i=1;i<NumberOf+1;i++){\r\n",
         "\t\t\tWMnu=MName+eval(i);\r\n",
         "\t\t\tWdth=eval(WMnu+'[5]')?Wdth+eval(WMnu+'[5]'):Wdth+MenuWidth}\r\n",
         "\t\tWdth=BorderBtwnElmnts?Wdth+(NumberOf+1)*BorderWidth:Wdth+2*BorderWidth;Hght=MenuHeight+2*BorderWidth}\r\n",
         "\telse{\tfor(i=1;i<NumberOf+1;i++){\r\n",
         "\t\t\tWMnu=MName+eval(i);\r\n",
         "\t\t\tHght=eval(WMnu+'[4]')?Hght+eval(WMnu+'[4]'):Hght+MenuHeight}\r\n",
         "\t\tHght=BorderBtwnElmnts?Hght+(NumberOf+1)*BorderWidth:Hght+2*BorderWidth;Wdth=MenuWidth+2*BorderWidth}\r\n",
         "\tif(DomYes){\r\n",
         "\t\tvar MmbrCntnr=Location.document.createElement(\"div\");\r\n",
         "\t\tMmbrCntnr.style.position='absolute';\r\n",
         "\t\tMmbrCntnr.style.visibility='hidden';\r\n",
         "\t\tLocation.document.body.appendChild(MmbrCntnr)}\r\n",
         "\telse{\tif(Nav4) var MmbrCntnr=new Layer(Wdth,Location)\r\n",
         "\t\telse{\tWMnu+='c';\r\n",
         "\t\t\tLocation.document.body.insertAdjacentHTML(\"AfterBegin\",\"<div id='\"+WMnu+\"' style='visibility:hidden; position:absolute;'><\\/div>\");\r\n",
         "\t\t\tvar MmbrCntnr=Location.document.all[WMnu]}}\r\n",
         "\tMmbrCntnr.SetUp=CntnrSetUp;\r\n",
         "\tMmbrCntnr.SetUp(Wdth,Hght,NumberOf);\r\n",
         "\tif(Exp4){\tMmbrCntnr.InnerString='';\r\n",
         "\t\tfor(i=1;i<NumberOf+1;i++){\r\n",
         "\t\t\tWMnu=MName+eval(i);\r\n",
         "\t\t\tMmbrCntnr.InnerString+=\"<div id='\"+WMnu+\"' style='position:absolute;'><\\/div>\"}\r\n",
         "\t\tMmbrCntnr.innerHTML=MmbrCntnr.InnerString}\r\n",
         "\tfor(i=1;i<NumberOf+1;i++){\r\n",
         "\t\tWMnu=MName+eval(i);\r\n",
         "\t\tNoOffSubs=eval(WMnu+'[3]');\r\n",
         "\t\tWdth=RcrsLvl==1&&FirstLineHorizontal?eval(WMnu+'[5]')?eval(WMnu+'[5]'):MenuWidth:MenuWidth;\r\n",
         "\t\tHght=RcrsLvl==1&&FirstLineHorizontal?MenuHeight:eval(WMnu+'[4]')?eval(WMnu+'[4]'):MenuHeight;\r\n",
         "\t\tif(DomYes){\r\n",
         "\t\t\tMbr=Location.document.createElement(\"div\");\r\n",
         "\t\t\tMbr.style.position='absolute';\r\n",
         "\t\t\tMbr.style.visibility='inherit';\r\n",
         "\t\t\tMmbrCntnr.appendChild(Mbr)}\r\n",
         "\t\telse Mbr=Nav4?new Layer(Wdth,MmbrCntnr):Location.document.all[WMnu];\r\n",
         "\t\tMbr.SetUp=Nav4?NavMbrSetUp:MbrSetUp;\r\n",
         "\t\tMbr.SetUp(MmbrCntnr,PrvMmbr,WMnu,Wdth,Hght);\r\n",
         "\t\tif(NoOffSubs) Mbr.ChildCntnr=CreateMenuStructure(WMnu+'_',NoOffSubs);\r\n",
         "\t\tPrvMmbr=Mbr}\r\n",
         "\tMmbrCntnr.FrstMbr=Mbr;\r\n",
         "\tRcrsLvl--;\r\n",
         "\treturn(MmbrCntnr)}\r\n",
         "function CreateMenuStructureAgain(MName,NumberOf){\r\n",
         "\tvar i,WMnu,NoOffSubs,PrvMmbr,Mbr=FrstCntnr.FrstMbr;\r\n",
         "\tRcrsLvl++;\r\n",
         "\tfor(i=NumberOf;i>0;i--){\r\n",
         "\t\tWMnu=MName+eval(i);\r\n",
         "\t\tNoOffSubs=eval(WMnu+'[3]');\r\n",
         "\t\tPrvMmbr=Mbr;\r\n",
         "\t\tif(NoOffSubs)Mbr.ChildCntnr=CreateMenuStructure(WMnu+'_',NoOffSubs);\r\n",
         "\t\tMbr=Mbr.PrvMbr}\r\n",
         "\tRcrsLvl--}\r\n",
         "function BeforeStart(){return}\r\n",
         "function AfterBuild(){return}\r\n",
         "function BeforeFirstOpen(){return}\r\n",
         "function AfterCloseAll(){return}\r\n",
         "var newwindow;\r\n",
         "function PopSelectWindow(WinName)\r\n",
         "{\r\n",
         "\tnewwindow=window.open(WinName,'','fullscreen =yes');\r\n",
         "\tnewwindow.opener = self;\r\n",
         "\tif (window.focus){newwindow.focus()}\r\n",
         "\t",
         "}\r\n",
         "function SetSelectValue(cmb,value)\r\n",
         "{\r\n",
         "   document.all[cmb].value = value;\r\n",
         "}\r\n",
         "function SetStatus(input)\r\n",
         "{\r\n",
         "    status = input;\r\n",
         "    return true;\r\n",
         "}\r\n",
         "function VariatForm(flag)\r\n",
         "{\r\n",
         "\tif (flag == \"Add\")\r\n",
         "\t{\r\n",
         "\t"
      };

      private static readonly string[] TimerLines = {
         "var months = new Array(\"January\", \"February\", \"March\", \"April\", \"May\", \"June\", \"July\", \"August\", \"September\", \"October\", \"November\", \"December\");\r\n",
         "var daysInMonth = new Array(31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31);\r\n",
         "var days = new Array(\"S\", \"M\", \"T\", \"W\", \"T\", \"F\", \"S\");\r\n",
         "today = new getToday();\r\n",
         "var now = new Date();\r\n",
         "var minute = now.getMinutes();\r\n",
         "\tif (now.getHours()>12)\r\n",
         "\t{\r\n",
         "    var hour = now.getHours()-12;\r\n",
         "    var  part= 1;\r\n",
         "    }\r\n",
         "    else if (now.getHours()<12)\r\n",
         "    {\r\n",
         "    var hour =now.getHours();\r\n",
         "    var part= 0;\r\n",
         "    }\r\n",
         "    else\r\n",
         "    {\r\n",
         "     var hour =now.getHours();\r\n",
         "    var part= 1;\r\n",
         "    }\r\n",
         "var element_id;\r\n",
         "var Row_id = new String();\r\n",
         "/*-----------------Timer Functions------------------------------*/\r\n",
         "function SetTimerOnElement(el_name)\r\n",
         "{\r\n",
         "\tif (el_name==\"\")\r\n",
         "\tel_name = element_id;\r\n",
         "\tvar shift = new Array(2);\r\n",
         "\tGetBodyOffsetX(el_name, shift);\r\n",
         "\tdocument.all.Timer.style.pixelLeft  = "
      };

      private static readonly string[] CalendarLines = {
         " // - document.all.calendar.offsetLeft;\r\n",
         "\tdocument.all.Timer.style.pixelTop = shift[1] + 15 ;\r\n",
         "}\r\n",
         "function ShowTimer(elem_name)\r\n",
         "{\r\n",
         "\t\tif (elem_name==\"\")\r\n",
         "\t\telem_name = element_id;\r\n",
         "\t\telement_id\t= elem_name; // element_id is global variable\r\n",
         "\t\tSetTimerOnElement(element_id);\r\n",
         "\t\tdocument.all.Timer.style.display=\"inline\";\r\n",
         "\t\t//var a = setTimeout('HideTimer()',5000);\r\n",
         "\t\t",
         "}\r\n",
         "function HideTimer()\r\n",
         "{\r\n",
         "\tdocument.all.Timer.style.display=\"none\";\r\n",
         "\tdocument.all[element_id].value = document.all.hour[document.all.hour.selectedIndex].text +\":\"+document.all.minute[document.all.minute.selectedIndex].text+\" \"+document.all.part[document.all.part.selectedIndex].text;\r\n",
         "}\r\n",
         "function toggleTimer(elem_name)\r\n",
         "{\r\n",
         "\tif(document.all.Timer.style.display==\"none\")\r\n",
         "\t\tShowTimer(elem_name);\r\n",
         "\telse\r\n",
         "\t\tHideTimer();\r\n",
         "}\r\n",
         "function ClearTimer()\r\n",
         "\t {\r\n",
         "\t document.all[element_id].value = \"\";\r\n",
         "\t\t   ",
         "\tdocument.all.Timer.style.display=\"none\";\r\n",
         "\t\t\t\t",
         "\t }\r\n",
         "function getNow()\r\n",
         "\t {\r\n",
         "\t var now = new Date();\r\n",
         "               \tdocument.all.Timer.style.display=\"none\";\r\n",
         "               if(now.getHours() > 12)\r\n",
         "\t\t\t\t{\r\n",
         "\t\t\t\tdocument.all.hour.selectedIndex =now.getHours()-13;\r\n",
         "\t\t\t\tdocument.all.part.selectedIndex = 1;\r\n",
         "\t\t\t\tdocument.all[element_id].value= now.toLocaleTimeString().substring(0,5)+ \" PM\";\r\n",
         "\t\t\t\t}\r\n",
         "\t\t\t\telse if(now.getHours() < 12)\r\n",
         "\t\t\t\t{\r\n",
         "\t\t\t\tdocument.all.hour.selectedIndex =(now.getHours()+11)%12;\r\n",
         "\t\t\t\tdocument.all.part.selectedIndex = 0;\r\n",
         "\t\t\t\tdocument.all[element_id].value= now.toLocaleTimeString().substring(0,5)+ \" AM\";\r\n",
         "\t\t\t\t}\r\n",
         "\t\t\t\telse\r\n",
         "\t\t\t\t{\r\n",
         "\t\t\t\tdocument.all.hour.selectedIndex =now.getHours()-1;\r\n",
         "\t\t\t\tdocument.all.part.selectedIndex = 1;\r\n",
         "\t\t\t\tdocument.all[element_id].value= now.toLocaleTimeString().substring(0,5)+ \" PM\";\r\n",
         "\t\t\t\t}\r\n",
         "\t            document.all.minute.selectedIndex = now.getMinutes();\r\n",
         "\t }\r\n",
         "/*---------------------------------------Calender Functions-----------------------------------------------*/\r\n",
         "function getDays(month, year)\r\n",
         "{\r\n",
         "\t// Test for leap year when February is selected.\r\n",
         "\tif (1 == month)\r\n",
         "\t\treturn ((0 == year % 4) && (0 != (year % 100))) ||\r\n",
         "\t\t\t(0 == year % 400) ? 29 : 28;\r\n",
         "\telse\r\n",
         "\t\treturn daysInMonth[month];\r\n",
         "}\r\n",
         "function getToday()\r\n",
         "{\r\n",
         "\t// Generate today's date.\r\n",
         "\tthis.now = new Date();\r\n",
         "\tthis.year = this.now.getFullYear() ; // Returned year XXXX\r\n",
         "\tthis.month = this.now.getMonth();\r\n",
         "\tthis.day = this.now.getDate();\r\n",
         "}\r\n",
         "function newCalendar()\r\n",
         "{\r\n",
         "\tvar parseYear = parseInt(document.all.year  [document.all.year.selectedIndex].text);\r\n",
         " ",
         "\tvar newCal = new Date(parseYear , document.all.month.selectedIndex, 1);\r\n",
         "\tvar day = -1;\r\n",
         "\tvar startDay = newCal.getDay();\r\n",
         "\tvar daily = 0;\r\n",
         "\ttoday = new getToday(); // 1st call\r\n",
         "\tif ((today.year == newCal.getFullYear() ) &&   (today.month == newCal.getMonth()))\r\n",
         "\t   day = today.day;\r\n",
         "\t// Cache the calendar table's tBody section, dayList.\r\n",
         "\tvar tableCal = document.all.calendar.tBodies.dayList;\r\n",
         "\tvar intDaysInMonth =\r\n",
         "\t   getDays(newCal.getMonth(), newCal.getFullYear() );\r\n",
         "\tfor (var intWeek = 0; intWeek < tableCal.rows.length;  intWeek++)\r\n",
         "\t\t   for (var intDay = 0;\r\n",
         "\t\t\t intDay < tableCal.rows[intWeek].cells.length;\r\n",
         "\t\t\t intDay++)\r\n",
         "\t {\r\n",
         "\t\t  var cell = tableCal.rows[intWeek].cells[intDay];\r\n",
         "\t\t  // Start counting days.\r\n",
         "\t\t  if ((intDay == startDay) && (0 == daily))\r\n",
         "\t\t\t daily = 1;\r\n",
         "\t\t  // Highlight the current day.\r\n",
         "\t\t  cell.style.color = (day == daily) ? \"red\" : \"\";\r\n",
         "\t\t  if(day == daily)\r\n",
         "\t\t  {\r\n",
         "\t\t\t\tdocument.all.todayday.innerText= \"Today: \" +  day + \"/\" +\r\n",
         "\t\t\t\t\t(newCal.getMonth()+1) + \"/\" + newCal.getFullYear() ;\r\n",
         "\t\t  }\r\n",
         "\t\t  // Output the day number into the cell.\r\n",
         "\t\t  if ((daily > 0) && (daily <= intDaysInMonth))\r\n",
         "\t\t\t cell.innerText = daily++;\r\n",
         "\t\t  else\r\n",
         "\t\t\t cell.innerText = \"\";\r\n",
         "\t   }\r\n",
         "}\r\n",
         "function getTodayDay()\r\n",
         "\t {\r\n",
         "\t\t\t    document.all[element_id].value = today.day + \"/\" + (today.month+1) +\r\n",
         "\t\t\t\t\t\"/\" + today.year;\r\n",
         "\t\t        //document.all.calendar.style.visibility=\"hidden\";\r\n",
         "\t\t\t\tdocument.all.calendar.style.display=\"none\";\r\n",
         "\t\t\t\tdocument.all.year.selectedIndex =today.year - 1900;\r\n",
         "\t            document.all.month.selectedIndex = today.month;\r\n",
         "\t }\r\n",
         " ",
         "        function getDate()\r\n",
         "\t\t {\r\n",
         "            // This code executes when the user clicks on a day\r\n",
         "            // in the calendar.\r\n",
         "            if (\"TD\" == event.srcElement.tagName)\r\n",
         "               // Test whether day is valid.\r\n",
         "               if (\"\" != event.srcElement.innerText)\r\n",
         "\t\t\t   {\r\n",
         "\t\t\t\t var mn = document.all.month.selectedIndex+1;\r\n",
         "    \t\t\t var Year = document.all.year [document.all.year.selectedIndex].text;\r\n",
         "\t\t\t\t document.all[element_id].value=event.srcElement.innerText+\"/\"+mn +\"/\"  +Year;\r\n",
         "\t\t\t\t document.all.calendar.style.display=\"none\";\r\n",
         "\t\t\t\t ",
         "\t\t\t }\r\n",
         "\t\t }\r\n",
         "\t\t",
         "function GetBodyOffsetX(el_name, shift)\r\n",
         "{\r\n",
         "\tvar x;\r\n",
         "\tvar y;\r\n",
         "\tx = 0;\r\n",
         "\ty = 0;\r\n",
         "\tRow_id= el_name;\r\n",
         "\tRow_id = Row_id.substring(3,Row_id.length);\r\n",
         "\tvar elem = document.all[el_name];\r\n",
         "\tdo\r\n",
         "\t{\r\n",
         "\t\tx += elem.offsetLeft;\r\n",
         "\t\ty += elem.offsetTop;\r\n",
         "\t\tif (elem.tagName == \"BODY\")\r\n",
         "\t\t\tbreak;\r\n",
         "\t\telem = elem.offsetParent;\r\n",
         "\t} while  (1 > 0);\r\n",
         "\tshift[0] = x;\r\n",
         "\tshift[1] = y;\r\n",
         "\treturn  x;\r\n",
         "}\r\n",
         "function SetCalendarOnElement(el_name)\r\n",
         "{\r\n",
         "\tif (el_name==\"\")\r\n",
         "\tel_name = element_id;\r\n",
         "\tvar shift = new Array(2);\r\n",
         "\tGetBodyOffsetX(el_name, shift);\r\n",
         "\tdocument.all.calendar.style.pixelLeft  = "
      };

      private static readonly string[] PageOpenLines = {
         " // - document.all.calendar.offsetLeft;\r\n",
         "\tdocument.all.calendar.style.pixelTop = shift[1] + 20 ;\r\n",
         "}\r\n",
         "function ShowCalendar(elem_name)\r\n",
         "{\r\n",
         "\t\tif (elem_name==\"\")\r\n",
         "\t\telem_name = element_id;\r\n",
         "\t\telement_id\t= elem_name; // element_id is global variable\r\n",
         "\t\tnewCalendar();\r\n",
         "\t\tSetCalendarOnElement(element_id);\r\n",
         "\t\tdocument.all.calendar.style.display=\"inline\";\r\n",
         "\t   // var a = setTimeout('HideCalendar()',5000);\r\n",
         "\t\t",
         "}\r\n",
         "function HideCalendar()\r\n",
         "{\r\n",
         "\tdocument.all.calendar.style.display=\"none\";\r\n",
         "}\r\n",
         "function toggleCalendar(elem_name)\r\n",
         "{\r\n",
         "\tif(document.all.calendar.style.display==\"none\")\r\n",
         "\t\tShowCalendar(elem_name);\r\n",
         "\telse\r\n",
         "\t\tHideCalendar();\r\n",
         "}\r\n",
         "function ClearCalendar()\r\n",
         "\t {\r\n",
         "\t document.all[element_id].value = \"\";\r\n",
         "\t\t   ",
         "\tdocument.all.calendar.style.display=\"none\";\r\n",
         "\t\t\t\t",
         "\t }\r\n",
         "-->\r\n",
         "\t",
         "</script>\r\n",
         "<form id=\"form1\" runat=\"server\">\r\n",
         "<table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n",
         "  <tr align=\"left\" valign=\"top\">\r\n",
         "    <td width=\"113\" background=\"images/index_05.gif\"><table width=\"113\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n",
         "      <tr>\r\n",
         "        <td height=\"51\" align=\"left\" valign=\"top\">&nbsp;</td>\r\n",
         "      </tr>\r\n",
         "      <tr>\r\n",
         "        <td align=\"left\" valign=\"top\"><img src=\"images/index_06.gif\" width=\"113\" height=\"107\" alt=\"\"></td>\r\n",
         "      </tr>\r\n",
         "      <tr>\r\n",
         "        <td align=\"left\" valign=\"top\"><table width=\"110\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n"
      };

      private static readonly string[] SideMenuCloseLines = {
         "\r\n        </table></td>\r\n",
         "      </tr>\r\n",
         "    </table></td>\r\n",
         "    <td><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n",
         "      <tr>\r\n",
         "        <td align=\"left\" valign=\"top\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n",
         "            <tr>\r\n"
      };

      private static readonly string[] UpBarRightToLeftLines = {
         "\r\n              <td background=\"images/index_09.gif\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n",
         "                <tr align=\"left\" valign=\"top\">\r\n",
         "                  <td width=\"13\" align=\"left\"><img src=\"images/index_13.gif\" width=\"13\" height=\"21\" alt=\"\"></td>\r\n",
         "                  <td width=\"207\" align=\"right\" valign=\"middle\" class=\"upBar\"></td>\r\n",
         "                  <td width=\"19\" align=\"left\"><img src=\"images/index_10.gif\" width=\"19\" height=\"21\" alt=\"\"></td>\r\n",
         "                  <td align=\"left\">&nbsp;</td>\r\n",
         "                  <td width=\"11\" align=\"left\"><img src=\"images/index_07.gif\" width=\"11\" height=\"21\" alt=\"\"></td>\r\n",
         "                </tr>\r\n",
         "              </table></td>\r\n"
      };

      private static readonly string[] UpBarLeftToRightLines = {
         "\r\n             <td background=\"images/index_09.gif\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n",
         "                <tr align=\"left\" valign=\"top\">\r\n",
         "                  <td width=\"13\" align=\"left\"><img src=\"images/index_13-en.gif\" width=\"13\" height=\"21\" alt=\"\"></td>\r\n",
         "                  <td width=\"207\" align=\"left\" valign=\"middle\" class=\"upBar\"></td>\r\n",
         "                  <td width=\"19\" align=\"left\"><img src=\"images/index_10-en.gif\" width=\"19\" height=\"21\" alt=\"\"></td>\r\n",
         "                  <td align=\"left\">&nbsp;</td>\r\n",
         "                  <td width=\"11\" align=\"left\"><img src=\"images/index_07-en.gif\" width=\"11\" height=\"21\" alt=\"\"></td>\r\n",
         "                </tr>\r\n",
         "              </table></td>\r\n"
      };

      private static readonly string[] ContentRightToLeftLines = {
         "\r\n            <td width=\"9\" rowspan=\"2\" background=\"images/index_20.gif\"><img src=\"images/index_20.gif\" width=\"8\" height=\"3\" alt=\"\"></td>\r\n",
         "            <td><p><img src=\"images/spacer.gif\" width=\"25\" height=\"3\"></p></td>\r\n",
         "            <td width=\"8\" rowspan=\"2\" background=\"images/index_17.gif\"><img src=\"images/index_17.gif\" width=\"9\" height=\"3\" alt=\"\"></td>\r\n",
         "   </tr>\r\n",
         "          <tr>\r\n",
         "            <td valign = \"top\"><table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n",
         "              <tr>\r\n",
         "                <td height=\"20\" class=\"record-TD\" align=\"center\">"
      };

      private static readonly string[] ContentRightToLeftTailLines = {
         "</td>\r\n",
         "              </tr>\r\n",
         "              <tr>\r\n",
         "                <td>&nbsp;</td>\r\n",
         "              </tr>\r\n",
         "              <tr>\r\n",
         "                <td valign = \"top\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n",
         "                  <tr>\r\n",
         "                    <td width=\"9\"><img src=\"images/index_26.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n",
         "                    <td background=\"images/index_25.gif\"></td>\r\n",
         "                    <td width=\"9\"><img src=\"images/index_22.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n",
         "                  </tr>\r\n",
         "                  <tr>\r\n",
         "                    <td background=\"images/index_33.gif\"><img src=\"images/index_33.gif\" width=\"9\" height=\"6\" alt=\"\"></td>\r\n",
         "                    <td><p>\r\n"
      };

      private static readonly string[] ContentLeftToRightLines = {
         "\r\n                       <td width=\"9\" rowspan=\"2\" background=\"images/index_17.gif\"><img src=\"images/index_17.gif\" width=\"9\" height=\"3\" alt=\"\"></td>\r\n",
         "            <td><p><img src=\"images/spacer.gif\" width=\"25\" height=\"3\"></p></td>\r\n",
         "            <td width=\"8\" rowspan=\"2\" background=\"images/index_20.gif\"><img src=\"images/index_20.gif\" width=\"8\" height=\"3\" alt=\"\"></td>\r\n",
         "          </tr>\r\n",
         "          <tr>\r\n",
         "            <td valign = \"top\"><table width=\"850\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n",
         "                <tr>\r\n",
         "                  <td height=\"20\" class=\"record-TD\">"
      };

      private static readonly string[] ContentLeftToRightTailLines = {
         "</td>\r\n",
         "                </tr>\r\n",
         "                <tr>\r\n",
         "                  <td>&nbsp;</td>\r\n",
         "                </tr>\r\n",
         "                <tr>\r\n",
         "                  <td valign = \"top\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n",
         "                    <tr>\r\n",
         "                      <td width=\"9\"><img src=\"images/index_22.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n",
         "                      <td background=\"images/index_25.gif\"></td>\r\n",
         "                      <td width=\"9\"><img src=\"images/index_26.gif\" width=\"9\" height=\"24\" alt=\"\"></td>\r\n",
         "                    </tr>\r\n",
         "                    <tr>\r\n",
         "                      <td background=\"images/index_28.gif\"><img src=\"images/index_28.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n",
         "                      <td><p>\r\n"
      };

      private static readonly string[] ButtonBarLines = {
         "            <tr>\r\n",
         "                <td colspan=\"6\">\r\n",
         "\t\t\t\t<asp:ValidationSummary id=\"FormsValidationSummary\" runat=\"server\" Width=\"500px\" DisplayMode=\"List\"></asp:ValidationSummary>\r\n",
         "                </td>\r\n",
         "            </tr>\r\n",
         "            <tr>\r\n",
         "                <td align=\"center\" colspan=\"6\">\r\n",
         "                    <table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"width: 500px\">\r\n",
         "                        <tr>\r\n",
         "                            <td align=\"left\"  style=\"height: 6px\" valign=\"top\">\r\n"
      };

      private static readonly string[] ButtonBarTopLines = {
         "\r\n                            <td align=\"left\" background=\"images/tab-2.gif\" class=\"style3\" style=\"width: 530px;\r\n",
         "                                height: 6px\" valign=\"top\">\r\n",
         "                                <img height=\"6\" src=\"images/tab-2.gif\" width=\"9\" /></td>\r\n",
         "                            <td align=\"left\"  style=\"height: 6px\" valign=\"top\" width=\"4\">\r\n"
      };

      private static readonly string[] ButtonBarMiddleLines = {
         "\r\n                        </tr>\r\n",
         "                        <tr>\r\n",
         "                            <td align=\"left\" background=\"images/tab-4.gif\"  style=\"height: 27px\"\r\n",
         "                                valign=\"top\" width=\"9\">\r\n",
         "                                <img height=\"6\" src=\"images/tab-4.gif\" width=\"9\" /></td>\r\n",
         "                            <td align=\"center\" bgcolor=\"#e8e8e8\"  style=\"width: 530px; height: 27px\"\r\n",
         "                                valign=\"middle\">\r\n"
      };

      private static readonly string[] ButtonBarBottomLines = {
         "                            </td>\r\n",
         "                            <td align=\"left\" background=\"images/tab-8.gif\"  style=\"height: 27px\"\r\n",
         "                                valign=\"top\" width=\"9\">\r\n",
         "                                <img height=\"7\" src=\"images/tab-8.gif\" width=\"9\" /></td>\r\n",
         "                        </tr>\r\n",
         "                        <tr>\r\n",
         "                            <td align=\"left\"  style=\"height: 7px\" valign=\"top\">\r\n"
      };

      private static readonly string[] ButtonBarEndLines = {
         "\r\n                            <td align=\"left\" background=\"images/tab-6.gif\"  style=\"width: 530px;\r\n",
         "                                height: 7px\" valign=\"top\">\r\n",
         "                                <img height=\"7\" src=\"images/tab-6.gif\" width=\"9\" /></td>\r\n",
         "                            <td align=\"left\"  style=\"height: 7px\" valign=\"top\" width=\"4\">\r\n"
      };

      private static readonly string[] ButtonBarCloseLines = {
         "\r\n                        </tr>\r\n",
         "                    </table>\r\n",
         "                </td>\r\n",
         "            </tr>\r\n",
         "      </table>\r\n"
      };

      private static readonly string[] FrameCloseRightToLeftLines = {
         "\r\n                       </p></td>\r\n",
         "                    <td background=\"images/index_28.gif\"><img src=\"images/index_28.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n",
         "                  </tr>\r\n",
         "                  <tr>\r\n",
         "                    <td><img src=\"images/index_37.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n",
         "                    <td background=\"images/index_36.gif\"><img src=\"images/index_36.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n",
         "                    <td><img src=\"images/index_34.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n",
         "                  </tr>\r\n",
         "                </table></td>\r\n",
         "              </tr>\r\n",
         "             "
      };

      private static readonly string[] FrameCloseLeftToRightLines = {
         "\r\n                    </p> </td>\r\n",
         "                    <td background=\"images/index_33.gif\"><img src=\"images/index_33.gif\" width=\"9\" height=\"6\" alt=\"\"></td>\r\n",
         "                    </tr>\r\n",
         "                    <tr>\r\n",
         "                      <td><img src=\"images/index_34.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n",
         "                      <td background=\"images/index_36.gif\"><img src=\"images/index_36.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n",
         "                      <td><img src=\"images/index_37.gif\" width=\"9\" height=\"13\" alt=\"\"></td>\r\n",
         "                    </tr>\r\n",
         "                  </table></td>\r\n",
         "                </tr>\r\n",
         "               "
      };

      private static readonly string[] PageCloseLines = {
         "\r\n                </table></td>\r\n",
         "              </tr>\r\n",
         "            </table></td>\r\n",
         "          </tr>\r\n",
         "        </table></td>\r\n",
         "      </tr>\r\n",
         "    </table>\r\n",
         "<table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n",
         "  <tr align=\"left\" valign=\"top\">\r\n",
         "    <td width=\"113\" background=\"images/index_05.gif\"><img src=\"images/index_53.gif\" width=\"113\" height=\"41\" alt=\"\"></td>\r\n",
         "    <td background=\"images/index_52.gif\">&nbsp;</td>\r\n",
         "  </tr>\r\n",
         "</table>\r\n",
         "  </form>\r\n",
         "<table id=\"Timer\" bgcolor=\"#f3f3f3\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"border-right: #000099 thin solid;\r\n",
         "        border-top: #000099 thin solid; display: none; z-index: 4; border-left: #000099 thin solid;\r\n",
         "        width: 130px; border-bottom: #000099 thin solid; position: absolute; background-color: #f3f3f3\">\r\n",
         "        <tbody>\r\n",
         "            <tr>\r\n",
         "                <td colspan=\"7\" valign=\"center\">\r\n",
         "          ",
         "                                    <!-- minute combo box -->\r\n",
         "                    <select id=\"minute\" class = \"Form\">\r\n",
         "                        <script  type =\"text/javascript\" language=\"JavaScript\">\r\n",
         "\t\t// Select current minute.\r\n",
         "\t\tfor (var intLoop = 0; intLoop < 60; intLoop++){\r\n",
         "\t\tif (intLoop < 10)\r\n",
         "\t\tdocument.write(\"<OPTION \" +\t(minute == intLoop ? \"Selected\" : \"\") + \"> 0\" + intLoop);\r\n",
         "\t\telse\r\n",
         "\t\t\tdocument.write(\"<OPTION \" + (minute == intLoop ? \"Selected\" : \"\") + \">\" + intLoop);\r\n",
         "\t\t",
         "\t\t\t}\r\n",
         "                        </script>\r\n",
         "                    </select>\r\n",
         "                                              <!-- hour combo box -->\r\n",
         "                    <select id=\"hour\" class = \"Form\">\r\n",
         "                        <script type =\"text/javascript\" language=\"JavaScript\">\r\n",
         "\t\t// Select current hour.\r\n",
         "\t\tfor (var intLoop = 1; intLoop < 13; intLoop++)\r\n",
         "\t\tif (intLoop < 10)\r\n",
         "\t\tdocument.write(\"<OPTION \" +\t(hour == intLoop ? \"Selected\" : \"\") + \"> 0\" + intLoop);\r\n",
         "\t\telse\r\n",
         "\t\t\tdocument.write(\"<OPTION \" +\t(hour == intLoop ? \"Selected\" : \"\") + \">\" + intLoop);\r\n",
         "                        </script>\r\n",
         "                    </select>\r\n",
         "                                    <!-- part combo box -->\r\n",
         "                    <select id=\"part\" class = \"Form\">\r\n",
         "                        <script type =\"text/javascript\" language=\"JavaScript\">\r\n",
         "         document.write(\"<OPTION \" +\t(part == 0 ? \"Selected\" : \"\") + \">AM\" );\r\n",
         "         document.write(\"<OPTION \" +\t(part == 1 ? \"Selected\" : \"\") + \">PM\" );\r\n",
         "                        </script>\r\n",
         "                    </select>\r\n",
         "                </td>\r\n",
         "            </tr>\r\n",
         "            <tr>\r\n",
         "                <td align=\"center\" colspan=\"4\"  class = \"record\">\r\n",
         "                    <a href=\"javascript:getNow();\">\r\n",
         "                                    Now </a>\r\n",
         "                </td>\r\n",
         "                <td align=\"center\" colspan=\"3\" class = \"record\">\r\n",
         "                    <a href=\"javascript:HideTimer();\">Apply</a></td>\r\n",
         "                       ",
         "            </tr>\r\n",
         "        </tbody>\r\n",
         "    </table>\r\n",
         "    <table id=\"calendar\" bgcolor=\"#f3f3f3\" border=\"1\" cellpadding=\"0\" cellspacing=\"0\"\r\n",
         "        style=\"border-right: #000099 thin solid; border-top: #000099 thin solid; display: none;\r\n",
         "        z-index: 4; border-left: #000099 thin solid; border-bottom: #000099 thin solid;\r\n",
         "        position: absolute; background-color: #f3f3f3\">\r\n",
         "        <tbody>\r\n",
         "            <tr>\r\n",
         "                <td colspan=\"7\" valign=\"center\">\r\n",
         "                                    <!-- Month combo box -->\r\n",
         "                    <select id=\"month\" class = \"Form\" onchange=\"newCalendar()\">\r\n",
         "                        <script type =\"text/javascript\" language=\"JavaScript\">\r\n",
         "\t\t// Output months into the document.\r\n",
         "\t\t// Select current month.\r\n",
         "\t\tfor (var intLoop = 0; intLoop < months.length; intLoop++)\r\n",
         "\t\t\tdocument.write(\"<OPTION \" +\t(today.month == intLoop ? \"Selected\" : \"\") + \">\" + months[intLoop]);\r\n",
         "                        </script>\r\n",
         "                    </select>\r\n",
         "                                    <!-- Year combo box -->\r\n",
         "                    <select id=\"year\" class = \"Form\" onchange=\"newCalendar()\">\r\n",
         "                        <script  type =\"text/javascript\" language=\"JavaScript\">\r\n",
         "\t\t// Output years into the document.\r\n",
         "\t\t// Select current year.\r\n",
         "\t\tfor (var intLoop = 1900; intLoop < 2028; intLoop++)\r\n",
         "\t\t\tdocument.write(\"<OPTION \" + (today.year == intLoop ? \"Selected\" : \"\") + \">\" + intLoop);\r\n",
         "                        </script>\r\n",
         "                    </select>\r\n",
         "                </td>\r\n",
         "            </tr>\r\n",
         "            <tr class=\"days\">\r\n",
         "                                <!-- Generate column for each day. -->\r\n",
         "                <script type =\"text/javascript\" language=\"JavaScript\">\r\n",
         "\t// Output days.\r\n",
         "\tfor (var intLoop = 0; intLoop < days.length; intLoop++)\r\n",
         "\t\tdocument.write(\"<TD class =record-TD >\" + days[intLoop] + \"</TD>\");\r\n",
         "                </script>\r\n",
         "            </tr>\r\n",
         "        </tbody>\r\n",
         "        <tbody id=\"dayList\" class=\"dates\" onclick=\"getDate('')\" valign=\"center\">\r\n",
         "                            <!-- Generate grid for individual days. -->\r\n",
         "            <script type =\"text/javascript\" language=\"JavaScript\">\r\n",
         "\tfor (var intWeeks = 0; intWeeks < 6; intWeeks++)\r\n",
         "\t{\r\n",
         "\t\tdocument.write(\"<TR>\");\r\n",
         "\t\tfor (var intDays = 0; intDays < days.length; intDays++)\r\n",
         "\t\t\tdocument.write(\"<TD class = record></TD>\");\r\n",
         "\t\tdocument.write(\"</TR>\");\r\n",
         "\t}\r\n",
         "            </script>\r\n",
         "                            <!-- Generate today day. -->\r\n",
         "        </tbody>\r\n",
         "        <tbody>\r\n",
         "            <tr>\r\n",
         "                <td id=\"todayday\" class=\"today\"  colspan=\"5\" onclick=\"getTodayDay()\">\r\n",
         "                </td>\r\n",
         "                <td align=\"right\" colspan=\"2\" class =\"record\">\r\n",
         "                    <a href=\"javascript:HideCalendar();\">\r\n",
         "                        Hide</a></td>\r\n",
         "            </tr>\r\n",
         "        </tbody>\r\n",
         "    </table>\r\n",
         "</body>\r\n",
         "</html>\r\n"
      };

      public ArrayList RunExe()
      {
	  		
         //Create a new CodeModifier
         CodeModifierLib.EXEWorkSpace HTML_File = new CodeModifierLib.EXEWorkSpace();
      try
      {

      for (int j = 0; j < systemDictionary.Forms.Count; j++) 
         {
			  			 
			 if (systemDictionary.Forms[j].Name != "ATTACHED_VIEWS_FORM")
			  if (systemDictionary.Forms[j].Views.Count > 0)
 			  if (systemDictionary.Forms[j].Views[0].Type == "Data")
              {

         //Create a new WorkSpace Object
         HTML_File.StartNewWorkSpace(systemDictionary.Forms[j].Name+".aspx");

         //declare an empty ArrayList for the fields that cause variations
          ArrayList Related_Entities_Array = new ArrayList();

		 //declare an empty ArrayList for Groups Description
		  ArrayList GroupingName = new ArrayList();

          int Col = 0;        // cells written in the current table row
          int CellCount = 0;  // cells written in the current group panel
          int ShortcutIndex = 0;
		  
		  //Loop around Views Collection 
		  foreach (SystemDictionary.View v in systemDictionary.Forms[j].Views)
		  {
          //Loop around Variants Collection 
          foreach (SystemDictionary.Variant va in  v.ViewBizEntity.Variants)
          {               
                       FindFieldsCauseVariations(v, va, ref Related_Entities_Array);
          }
		  FindFieldsGrouping(v,ref GroupingName);
		  }

           HTML_File.Write("<%@ Page language=\"C#\" CodeFile=\"");
           HTML_File.EvaluateWrite(systemDictionary.Forms[j].Name + ".aspx.cs");
           HTML_File.Write("\" Inherits=\"");
           HTML_File.EvaluateWrite("WinForm." + systemDictionary.Forms[j].Name);
           HTML_File.Write("\" %>\r\n");
           HTML_File.Write("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n");
           HTML_File.Write("<html xmlns=\"http://www.w3.org/1999/xhtml\"  >\r\n");
           HTML_File.Write("<head runat = \"server\" >\r\n");
           HTML_File.Write("    <title>");
           HTML_File.EvaluateWrite(systemDictionary.Forms[j].DisplayName.ToString().Replace("#",""));
           HTML_File.Write("</title>\r\n");
           WriteLines(HTML_File, HeadLines);
           HTML_File.Write(Internationalization.RightToLeft == 1 ? "\"rtl\"" : "\"ltr\"");
           WriteLines(HTML_File, ScriptOpenLines);

           //menu items of the drop down menu
           ArrayList Menu_Array = new ArrayList();
           ArrayList Menu_Index_Array = new ArrayList();
           for (int m = 0; m < systemDictionary.Menus.Count; m++)
               PrepareMenuArray(ref Menu_Array, ref Menu_Index_Array, systemDictionary.Menus[m], m);

           string MenuConcate = "";
           int PreviousLevel = 1;
           for (int m = 0; m < Menu_Array.Count; m++)
           {
               SystemDictionary.Menu menu = (SystemDictionary.Menu)Menu_Array[m];
               HTML_File.Write("\r\n\tMenu");
               HTML_File.EvaluateWrite(GetMenuConcate(ref MenuConcate, menu.Level, PreviousLevel, Convert.ToInt32(Menu_Index_Array[m]) + 1));
               HTML_File.Write(" = new Array(\" ");
               HTML_File.EvaluateWrite(menu.DisplayName.ToString().Replace("*", ""));
               HTML_File.Write(" \",\"");
               if (menu.FormName != null)
               {
                   HTML_File.EvaluateWrite(menu.FormName);
                   HTML_File.Write(".aspx");
               }
               HTML_File.Write("\",\"\",");
               HTML_File.EvaluateWrite(menu.Menus.Count);
               HTML_File.Write(",20,125);\r\n");
               PreviousLevel = menu.Level;
           }

           HTML_File.Write("\r\nMenu");
           HTML_File.EvaluateWrite(systemDictionary.Menus.Count + 1);
           if (Internationalization.RightToLeft == 1)
               HTML_File.Write(" = new Array(\"الرئيسية\",\"StartPage.aspx\",\"\",0,20,90);\r\n");
           else
               HTML_File.Write(" = new Array(\"Home\",\"StartPage.aspx\",\"\",0,20,90);\r\n");

           HTML_File.Write("\r\nvar NoOffFirstLineMenus=");
           HTML_File.EvaluateWrite(systemDictionary.Menus.Count + 1);
           HTML_File.Write(" ;\t// Number of first level items\r\n");
           WriteLines(HTML_File, MenuColorLines);
           if (Internationalization.RightToLeft == 1)
               HTML_File.Write("\r\nvar MenuCentered='right';\t// Menu horizontal position 'left', 'center' or 'right'\r\n");
           else
               HTML_File.Write("\r\nvar MenuCentered='left';\t// Menu horizontal position 'left', 'center' or 'right'\r\n");
           WriteLines(HTML_File, MenuOverlapLines);
           HTML_File.Write("\r\nvar StartTop=80;\t\t// Menu offset x coordinate\r\n");
           if (Internationalization.RightToLeft == 1)
               HTML_File.Write("var StartLeft=-160;\t\t// Menu offset y coordinate\r\n");
           else
               HTML_File.Write("var StartLeft=120;\t\t// Menu offset y coordinate\r\n");
           WriteLines(HTML_File, MenuFrameLines);
           if (Internationalization.RightToLeft == 1)
               HTML_File.Write("\r\nvar RightToLeft=1;\t\t// enables/ disables right to left unfold 1 or 0\r\n");
           else
               HTML_File.Write("\r\nvar RightToLeft=0;\t\t// enables/ disables right to left unfold 1 or 0\r\n");
           WriteLines(HTML_File, MenuEngineLines);

           //hide the controls of the fields marked #NV when adding
           for (int vc = 0; vc < systemDictionary.Forms[j].Views.Count; vc++)
           {
               SystemDictionary.View view = systemDictionary.Forms[j].Views[vc];
               for (int k = 0; k < view.Fields.Count; k++)
               {
                   var field = view.Fields[k];
                   if (view.ViewBizEntity.Fields[field.Name].Description.ToString().IndexOf("#NV") == -1)
                       continue;

                   if (field.IsRelational)
                   {
                       if (field.RelationType == "LookUp")
                       {
                           WriteHide(HTML_File, "\r\n   document.all.", "cmb" + field.Name);
                           WriteHide(HTML_File, "   document.all.", "lbl" + field.Name);
                       }
                       continue;
                   }

                   switch (field.DataType)
                   {
                       case "String":
                       case "Integer":
                       case "Float":
                       case "SmallInteger":
                       case "BigInteger":
                           WriteHide(HTML_File, "\r\n   document.all.", "txt" + field.Name);
                           WriteHide(HTML_File, "   document.all.", "lbl" + field.Name);
                           break;
                       case "bit":
                           WriteHide(HTML_File, "\r\n   document.all.", "chk" + field.Name);
                           break;
                       case "DateTime":
                       case "Date":
                       case "Time":
                           WriteHide(HTML_File, "\r\n   document.all.", "dt" + field.Name);
                           WriteHide(HTML_File, "   document.all.", "lbl" + field.Name);
                           WriteHide(HTML_File, "   document.all.", "imgdt" + field.Name);
                           break;
                   }
               }
           }
           HTML_File.Write("\r\n}\r\n");
           HTML_File.Write("}\r\n");

           WriteLines(HTML_File, TimerLines);
           HTML_File.Write(Internationalization.RightToLeft == 1 ? "window.event.x-60;" : "shift[0]+80;");
           WriteLines(HTML_File, CalendarLines);
           HTML_File.Write(Internationalization.RightToLeft == 1 ? "window.event.x-78;" : "shift[0]+80;");
           WriteLines(HTML_File, PageOpenLines);

           //side menu of the form
           for (int m = 0; m < systemDictionary.Menus.Count; m++)
           {
               for (int s = 0; s < systemDictionary.Menus[m].Menus.Count; s++)
               {
                   if (systemDictionary.Forms[j].Name == systemDictionary.Menus[m].Menus[s].FormName && systemDictionary.Menus[m].Menus[s].Menus.Count == 0)
                   {
                       SubMenu(systemDictionary.Menus[m], HTML_File, s);
                   }
                   else
                   {
                       for (int t = 0; t < systemDictionary.Menus[m].Menus[s].Menus.Count; t++)
                       {
                           if (systemDictionary.Forms[j].Name == systemDictionary.Menus[m].Menus[s].Menus[t].FormName && systemDictionary.Menus[m].Menus[s].Menus[t].Menus.Count == 0)
                               SubMenu(systemDictionary.Menus[m].Menus[s], HTML_File, t);
                       }
                   }
               }
           }
           WriteLines(HTML_File, SideMenuCloseLines);

           //shortcuts bar
           int ShortcutCount = 0;
           foreach (SystemDictionary.Menu menu in systemDictionary.Menus)
           {
               for (int s = 0; s < menu.Menus.Count; s++)
               {
                   if (menu.Menus[s].DisplayName.IndexOf("*") != -1)
                       ShortcutCount++;
               }
           }
           if (ShortcutCount != 0)
           {
               HTML_File.Write("\r\n              <td align=\"left\" background=\"images/index_02.gif\"><table width=\"500\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
               HTML_File.Write("               <tr><td align=\"left\">\r\n");
               HTML_File.Write("                ");
               foreach (SystemDictionary.Menu menu in systemDictionary.Menus)
               {
                   HTML_File.Write("\r\n                ");
                   ShortcutMenu(menu, HTML_File, ref ShortcutIndex);
                   HTML_File.Write("\r\n                ");
               }
               HTML_File.Write("\r\n                </td></tr>\r\n");
           }
           else
           {
               HTML_File.Write("\r\n             <td align=\"left\" background=\"images/index_02.gif\"><table width=\"500\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
               HTML_File.Write("              <tr>\r\n");
               HTML_File.Write("             <td width=46 height=52></td>\r\n");
               HTML_File.Write("             </tr>\r\n");
           }
           HTML_File.Write("\r\n              </table></td>\r\n");
           HTML_File.Write("            </tr>\r\n");
           HTML_File.Write("            <tr>\r\n");
           WriteLines(HTML_File, Internationalization.RightToLeft == 1 ? UpBarRightToLeftLines : UpBarLeftToRightLines);
           HTML_File.Write("\r\n            </tr>\r\n");
           HTML_File.Write("        </table></td>\r\n");
           HTML_File.Write("      </tr>\r\n");
           HTML_File.Write("      <tr>\r\n");
           HTML_File.Write("        <td align=");
           HTML_File.Write(Internationalization.RightToLeft == 1 ? "\"left\"" : "\"Right\"");
           HTML_File.Write(" valign=\"top\" class=\"ActionBar\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
           HTML_File.Write("            <tr>\r\n");
           HTML_File.Write("              <td class=\"white-Bold\">&nbsp;</td>\r\n");
           HTML_File.Write("              <td width=\"11\"><img src=");
           HTML_File.Write(Internationalization.RightToLeft == 1 ? "\"images/index_14.gif\"" : "\"images/index_14-en.gif\"");
           HTML_File.Write(" width=\"11\" height=\"33\" alt=\"\"></td>\r\n");
           HTML_File.Write("            </tr>\r\n");
           HTML_File.Write("        </table></td>\r\n");
           HTML_File.Write("      </tr>\r\n");
           HTML_File.Write("      <tr>\r\n");
           HTML_File.Write("        <td align=\"left\" valign=\"top\" bgcolor=\"#FFFFFF\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" style=\"HEIGHT: 700px\">\r\n");
           HTML_File.Write("          <tr>\r\n");
           if (Internationalization.RightToLeft == 1)
           {
               WriteLines(HTML_File, ContentRightToLeftLines);
               HTML_File.EvaluateWrite(systemDictionary.Forms[j].DisplayName.ToString().Replace("#", ""));
               WriteLines(HTML_File, ContentRightToLeftTailLines);
           }
           else
           {
               WriteLines(HTML_File, ContentLeftToRightLines);
               HTML_File.EvaluateWrite(systemDictionary.Forms[j].DisplayName.ToString().Replace("#", ""));
               WriteLines(HTML_File, ContentLeftToRightTailLines);
           }

          //Loop around Views Collection 
          for (int vc = 0; vc < systemDictionary.Forms[j].Views.Count; vc++)
          { 
               SystemDictionary.View view = systemDictionary.Forms[j].Views[vc];

               HTML_File.Write("\r\n        <table width =\"850\">\r\n");
               HTML_File.Write("           ");
               HTML_File.Write("            <tr>\r\n");
               HTML_File.Write("                <td style=\"width: 80px\">\r\n");
               HTML_File.Write("                    <asp:Label ID=\"lblID");
               HTML_File.EvaluateWrite(vc);
               HTML_File.Write("\" runat=\"server\" cssclass = \"FBlueTitle\" Width=\"47px\">");
               HTML_File.Write(Internationalization.RightToLeft == 1 ? "الرقم" : "ID");
               HTML_File.Write("</asp:Label></td>\r\n");
               HTML_File.Write("                   <td style=\"width: 126px\">\r\n");
               HTML_File.Write("                    <asp:TextBox ID=\"txtID");
               HTML_File.EvaluateWrite(vc);
               HTML_File.Write("\" runat=\"server\" Enabled=\"False\" Width=\"80px\" cssClass = \"Form\"></asp:TextBox></td>\r\n");
               HTML_File.Write("                     <td style=\"width: 40px\"></td>\r\n");
               HTML_File.Write("                      <td  style=\"width: 80px\"></td>\r\n");
               HTML_File.Write("                       <td  style=\"width: 126px\"></td>\r\n");
               HTML_File.Write("                        <td  style=\"width: 40px\"></td>\r\n");
               HTML_File.Write("\t\t\t</tr>\r\n");

               //fields grouped in panels (#tab:)
               if (GroupingName.Count > 0)
               {
                   HTML_File.Write("\r\n<tr><td colspan=\"6\">\r\n");
                   for (int g = 0; g < GroupingName.Count; g++)
                   {
                       HTML_File.Write("\r\n   <asp:Panel ID=\"Pnl");
                       HTML_File.EvaluateWrite(g);
                       HTML_File.Write("\" runat=\"server\" GroupingText=\"");
                       HTML_File.EvaluateWrite(GroupingName[g]);
                       HTML_File.Write("\" Height=\"50px\" CssClass =\"FBlue-bold\">\r\n");
                       HTML_File.Write("        <table style=\"width: 675px\">\r\n");
                       CellCount = 0;
                       Col = 0;
                       for (int k = 0; k < view.Fields.Count; k++)
                       {
                           string description = view.ViewBizEntity.Fields[view.Fields[k].Name].Description.ToString();
                           if (description.IndexOf("#tab:") != -1 && description.Substring(description.IndexOf("#tab:") + 5) == GroupingName[g].ToString())
                           {
                               WriteFieldCell(HTML_File, view, k, Related_Entities_Array, ref Col, ref CellCount, true);
                               WriteRelatedFieldCells(HTML_File, view, k, ref Col, ref CellCount, true);
                           }
                       }
                       if (CellCount % 2 != 0)
                       {
                           HTML_File.Write("\r\n<td style=\"width: 80px\"></td>\r\n");
                           HTML_File.Write("<td style=\"width: 126px\"></td>\r\n");
                           HTML_File.Write("<td style=\"width: 40px\"></td>\r\n");
                           HTML_File.Write("</TR>\r\n");
                       }
                       HTML_File.Write("\r\n</table>\r\n");
                       HTML_File.Write("</asp:Panel>\r\n");
                   }
                   HTML_File.Write("\r\n</td></tr>\r\n");
               }

               //fields outside of the panels
               Col = 0;
               for (int k = 0; k < view.Fields.Count; k++)
               {
                   if (view.ViewBizEntity.Fields[view.Fields[k].Name].Description.ToString().IndexOf("#tab:") == -1)
                   {
                       WriteFieldCell(HTML_File, view, k, Related_Entities_Array, ref Col, ref CellCount, false);
                       WriteRelatedFieldCells(HTML_File, view, k, ref Col, ref CellCount, false);
                   }
               }
          }

           if (Col == 1)
           {
               HTML_File.Write("\r\n   <td style=\"width: 80px\"></td>\r\n");
               HTML_File.Write("   <td style=\"width: 126px\"></td>\r\n");
               HTML_File.Write("   <td style=\"width: 40px\"></td>\r\n");
               HTML_File.Write("    </tr>\r\n");
           }

           WriteLines(HTML_File, ButtonBarLines);
           if (Internationalization.RightToLeft == 1)
               HTML_File.Write("\r\n                                <img height=\"6\" src=\"images/tab-1.gif\" width=\"9\" /></td>\r\n");
           else
               HTML_File.Write("\r\n                                <img height=\"6\" src=\"images/tab-3.gif\" width=\"9\" /></td>\r\n");
           WriteLines(HTML_File, ButtonBarTopLines);
           if (Internationalization.RightToLeft == 1)
               HTML_File.Write("\r\n                                <img height=\"6\" src=\"images/tab-3.gif\" width=\"9\" /></td>\r\n");
           else
               HTML_File.Write("\r\n                                <img height=\"6\" src=\"images/tab-1.gif\" width=\"9\" /></td>\r\n");
           WriteLines(HTML_File, ButtonBarMiddleLines);

           //standard commands
           if (systemDictionary.Forms[j].DisplayName.IndexOf("#") == -1)
           {
               HTML_File.Write("\r\n                                &nbsp; &nbsp;<asp:Button ID=\"cmdAdd\" runat=\"server\" OnClick=\"cmdAdd_Click\" Text=");
               HTML_File.Write(Internationalization.RightToLeft != 1 ? "\"Add\" " : "\"إضـافـة\"");
               HTML_File.Write(" Width=\"58px\" CssClass=\"btn\" />\r\n");
               HTML_File.Write("                                &nbsp;&nbsp;| &nbsp;&nbsp;<asp:Button ID=\"cmdEdit\" runat=\"server\" OnClick=\"cmdEdit_Click\" Text=");
               HTML_File.Write(Internationalization.RightToLeft != 1 ? "\"Edit\" " : "\"تـعـديـل\"");
               HTML_File.Write(" Width=\"58px\" CssClass=\"btn\" />\r\n");
               HTML_File.Write("                                &nbsp; | &nbsp;&nbsp;<asp:Button ID=\"cmdDelete\" runat=\"server\" OnClick=\"cmdDelete_Click\" Text=");
               HTML_File.Write(Internationalization.RightToLeft != 1 ? "\"Delete\" " : "\" حـذف\"");
               HTML_File.Write(" Width=\"58px\" CssClass=\"btn\"/>\r\n");
               HTML_File.Write("                                &nbsp;&nbsp;\r\n");
           }

           //other commands of the data views
           for (int vc = 0; vc < systemDictionary.Forms[j].Views.Count; vc++)
           {
               if (systemDictionary.Forms[j].Views[vc].Type != "Data")
                   continue;
               for (int n = 0; n < systemDictionary.Forms[j].Views[vc].Commands.Count; n++)
               {
                   if (systemDictionary.Forms[j].Views[vc].Commands[n].Type == "Others")
                   {
                       HTML_File.Write("\r\n                                | &nbsp;&nbsp;<asp:Button ID=\"cmd");
                       HTML_File.EvaluateWrite(systemDictionary.Forms[j].Views[vc].Commands[n].Name);
                       HTML_File.Write("\" runat=\"server\" OnClick=\"cmd");
                       HTML_File.EvaluateWrite(systemDictionary.Forms[j].Views[vc].Commands[n].Name);
                       HTML_File.Write("_Click\" Text=\"");
                       HTML_File.EvaluateWrite(systemDictionary.Forms[j].Views[vc].Commands[n].DisplayName);
                       HTML_File.Write("\" Width=\"70px\" CssClass=\"btn\" />\r\n");
                       HTML_File.Write("                                &nbsp;&nbsp;\r\n");
                   }
               }
           }

           WriteLines(HTML_File, ButtonBarBottomLines);
           if (Internationalization.RightToLeft == 1)
               HTML_File.Write("\r\n                                <img height=\"7\" src=\"images/tab-7.gif\" width=\"9\" /></td>\r\n");
           else
               HTML_File.Write("\r\n                                <img height=\"7\" src=\"images/tab-5.gif\" width=\"9\" /></td>\r\n");
           WriteLines(HTML_File, ButtonBarEndLines);
           if (Internationalization.RightToLeft == 1)
               HTML_File.Write("\r\n                                <img height=\"7\" src=\"images/tab-5.gif\" width=\"9\" /></td>\r\n");
           else
               HTML_File.Write("\r\n                               <img height=\"7\" src=\"images/tab-7.gif\" width=\"9\" /></td>\r\n");
           WriteLines(HTML_File, ButtonBarCloseLines);
           WriteLines(HTML_File, Internationalization.RightToLeft == 1 ? FrameCloseRightToLeftLines : FrameCloseLeftToRightLines);
           WriteLines(HTML_File, PageCloseLines);

           HTML_File.Close();
		}	//If ok

	 }//foreach (systemDictionary.Forms)
       }
       //Catch
       catch (System.Exception ex)
       {
          // Create output message
          ArrayList output = new ArrayList();

          //get the error messages and stack trace and add it to the output
		  output.Add("#$* Exception Occured *$#");
          output.Add(ex.Message);
          output.Add(ex.StackTrace);

          //return the output exit
          return output;
       }

       //return the HMTL code
       return HTML_File.OutputCode;
       
      }

      private static void WriteLines(CodeModifierLib.EXEWorkSpace HTML_File, string[] lines)
      {
          foreach (string line in lines)
              HTML_File.Write(line);
      }

      private static void WriteHide(CodeModifierLib.EXEWorkSpace HTML_File, string lead, string controlId)
      {
          HTML_File.Write(lead);
          HTML_File.EvaluateWrite(controlId);
          HTML_File.Write(".style.display = \"none\";\r\n");
      }

      private static void StartRow(CodeModifierLib.EXEWorkSpace HTML_File, int Col)
      {
          if (Col == 0)
          {
              HTML_File.Write("\r\n\t <TR>\r\n");
              HTML_File.Write("\t");
          }
      }

      // closes a cell and, after two cells, the table row
      private static void EndCell(CodeModifierLib.EXEWorkSpace HTML_File, ref int Col, ref int CellCount, bool grouped, string countText, bool leadingSpaces)
      {
          if (leadingSpaces)
              HTML_File.Write("      ");
          Col++;
          if (grouped)
          {
              if (countText != null)
                  HTML_File.Write(countText);
              CellCount++;
          }
          HTML_File.Write("\r\n      ");
          if (Col == 2)
          {
              HTML_File.Write("\r\n         ");
              Col = 0;
              HTML_File.Write("\r\n         </TR>\r\n");
              HTML_File.Write("      ");
          }
      }

      private static void WriteLabel(CodeModifierLib.EXEWorkSpace HTML_File, string open, string labelId, bool wideRunat, string displayName)
      {
          HTML_File.Write(open);
          HTML_File.EvaluateWrite(labelId);
          HTML_File.Write(wideRunat ? "  runat=\"server\" Width=\"81px\" cssClass = \"FBlueTitle\">" : " runat=\"server\" Width=\"81px\" cssClass = \"FBlueTitle\">");
          HTML_File.EvaluateWrite(displayName);
          HTML_File.Write("</asp:Label>\r\n");
      }

      private static void WriteRequiredValidator(CodeModifierLib.EXEWorkSpace HTML_File, bool wide, string errorId, string englishMessage, string arabicMessage, string controlId)
      {
          HTML_File.Write(wide ? "\r\n<asp:RequiredFieldValidator id=" : "\r\n\t<asp:RequiredFieldValidator id=");
          HTML_File.EvaluateWrite(errorId);
          HTML_File.Write(wide ? "  runat=\"server\" ErrorMessage=\"" : " runat=\"server\" ErrorMessage=\"");
          if (Internationalization.RightToLeft != 1)
              HTML_File.EvaluateWrite(englishMessage);
          else
              HTML_File.EvaluateWrite(arabicMessage);
          HTML_File.Write("\"");
          HTML_File.Write(wide ? "  ControlToValidate=" : " ControlToValidate=");
          HTML_File.EvaluateWrite(controlId);
          HTML_File.Write(">*</asp:RequiredFieldValidator>\r\n");
          if (wide)
              HTML_File.Write("             ");
      }

      private static void WriteRangeValidator(CodeModifierLib.EXEWorkSpace HTML_File, string open, string rangeId, string controlId, string englishMessage, string arabicMessage, string type)
      {
          HTML_File.Write(open);
          HTML_File.EvaluateWrite(rangeId);
          HTML_File.Write(" runat=\"server\" ControlToValidate=");
          HTML_File.EvaluateWrite(controlId);
          HTML_File.Write(" ErrorMessage=\"");
          if (Internationalization.RightToLeft != 1)
              HTML_File.EvaluateWrite(englishMessage);
          else
              HTML_File.EvaluateWrite(arabicMessage);
          HTML_File.Write("\"");
          HTML_File.Write(" Type=\"" + type + "\" MaximumValue=\"999999999\" MinimumValue=\"0\">*</asp:RangeValidator>\r\n");
      }

      private static void WriteTextChanged(CodeModifierLib.EXEWorkSpace HTML_File, bool active, string textBoxId)
      {
          if (active)
          {
              HTML_File.Write("\r\nAutoPostBack = \"true\" OnTextChanged = \"");
              HTML_File.EvaluateWrite(textBoxId);
              HTML_File.Write("_TextChanged\"\r\n");
              HTML_File.Write("\t\t");
          }
          else
              HTML_File.Write("\r\n\tReadOnly = \"True\"\r\n");
      }

      // writes the input cell of an ordinary field of the view
      private static void WriteFieldCell(CodeModifierLib.EXEWorkSpace HTML_File, SystemDictionary.View view, int index, ArrayList Related_Entities_Array, ref int Col, ref int CellCount, bool grouped)
      {
          var field = view.Fields[index];
          if (field.FieldClass != "Ordinary")
              return;

          string name = field.Name;
          string displayName = field.DisplayName;
          string description = view.ViewBizEntity.Fields[name].Description.ToString();
          bool notEditable = description.IndexOf("#NE") != -1;
          bool mandatory = description.IndexOf("#NM") == -1;

          if (field.IsRelational)
          {
              if (field.RelationType != "LookUp")
                  return;

              HTML_File.Write("\r\n\t");
              StartRow(HTML_File, Col);
              HTML_File.Write("\r\n\t<td style=\"width: 80px\">\r\n");
              if (field.RelatedBizEntity.Instances.Rows.Count == 0)
              {
                  for (int r = 0; r < field.RelatedBizEntity.Views.Count; r++)
                  {
                      string viewType = field.RelatedBizEntity.Views[r].Type;
                      if (viewType != "Search" && viewType != "Structure")
                          continue;

                      HTML_File.Write("\r\n<a id = \"");
                      HTML_File.EvaluateWrite("lbl" + name);
                      HTML_File.Write("\" href=\"JavaScript:;\" ");
                      if (!notEditable)
                      {
                          HTML_File.Write(" onClick=\"PopSelectWindow('");
                          HTML_File.EvaluateWrite(field.RelatedBizEntity.Views[r].Form.Name);
                          HTML_File.Write(viewType == "Search" ? "Search.aspx?Flag=SelectMode&Tag=cmb" : ".aspx?Flag=SelectMode&Tag=cmb");
                          HTML_File.EvaluateWrite(name);
                          HTML_File.Write("')\"");
                      }
                      HTML_File.Write(" cssClass = \"FBlueTitle\">");
                      HTML_File.EvaluateWrite(displayName);
                      HTML_File.Write("</a>\r\n");
                      break;
                  }
              }
              else
              {
                  WriteLabel(HTML_File, "\r\n<asp:Label id=", "lbl" + name, true, displayName);
              }
              HTML_File.Write(grouped ? "\r\n</td><td style=\"width: 126px\">\r\n" : "\r\n\t</td><td style=\"width: 126px\">\r\n");
              HTML_File.Write("<asp:DropDownList id=");
              HTML_File.EvaluateWrite("cmb" + name);
              HTML_File.Write(" runat=\"server\" Width=\"126px\" ");
              if (field.FieldState == "Active" || Related_Entities_Array.Contains(field.FieldBizEntity.Name + "." + name))
                  HTML_File.Write(" AutoPostBack = \"True\" ");
              if (field.FieldState == "Active")
              {
                  HTML_File.Write(" OnSelectedIndexChanged = \"");
                  HTML_File.EvaluateWrite("cmb" + name);
                  HTML_File.Write("_SelectedIndexChanged\"");
              }
              if (grouped)
              {
                  HTML_File.Write("\r\ncssClass = \"Form\" ");
                  if (notEditable)
                      HTML_File.Write(" Enabled = \"false\"");
                  HTML_File.Write("></asp:DropDownList></td>\r\n");
              }
              else
                  HTML_File.Write("\r\n cssClass = \"Form\"></asp:DropDownList></td>\r\n");
              HTML_File.Write("\t<td style=\"width: 40px\">\r\n");
              if (mandatory)
                  WriteRequiredValidator(HTML_File, true, "err" + name, " You Must Enter " + displayName, (grouped ? " يجب ادخال " : "  يجب ادخال ") + displayName, "cmb" + name);
              HTML_File.Write("</TD>\r\n");
              EndCell(HTML_File, ref Col, ref CellCount, grouped, "\r\n\t  ", true);
              HTML_File.Write("\r\n      ");
              return;
          }

          switch (field.DataType)
          {
              case "String":
                  StartRow(HTML_File, Col);
                  HTML_File.Write("\r\n<td style=\"width: 80px\">\r\n");
                  WriteLabel(HTML_File, "<asp:Label id=", "lbl" + name, true, displayName);
                  HTML_File.Write("</td><td style=\"width: 126px\">\r\n");
                  HTML_File.Write("\t<asp:TextBox id=");
                  HTML_File.EvaluateWrite("txt" + name);
                  HTML_File.Write(" runat=\"server\" Width=\"126px\" MaxLength=");
                  HTML_File.EvaluateWrite(field.Size);
                  if (Related_Entities_Array.Contains(field.FieldBizEntity.Name + "." + name))
                      HTML_File.Write(" AutoPostBack = \"True\" ");
                  HTML_File.Write(" cssClass = \"Form\" ");
                  if (notEditable)
                      HTML_File.Write(" Enabled = \"false\"");
                  HTML_File.Write("></asp:TextBox>\r\n");
                  HTML_File.Write("\t</td><td style=\"width: 40px\">\r\n");
                  if (mandatory)
                      WriteRequiredValidator(HTML_File, true, "err" + name, " You Must Enter " + displayName, (grouped ? " يجب ادخال " : "  يجب ادخال ") + displayName, "txt" + name);
                  HTML_File.Write("</TD>\r\n");
                  EndCell(HTML_File, ref Col, ref CellCount, grouped, "\r\n\t  ", true);
                  break;

              case "Float":
                  StartRow(HTML_File, Col);
                  HTML_File.Write("\r\n<td style=\"width: 80px\">\r\n");
                  WriteLabel(HTML_File, "      <asp:Label id=", "lbl" + name, false, displayName);
                  HTML_File.Write("\t</td><td style=\"width: 126px\">\r\n");
                  HTML_File.Write("<asp:TextBox id=");
                  HTML_File.EvaluateWrite("txt" + name);
                  HTML_File.Write(" runat=\"server\" Width=\"126px\" ");
                  if (Related_Entities_Array.Contains(field.FieldBizEntity.Name + "." + name))
                      HTML_File.Write(" AutoPostBack = \"True\" ");
                  HTML_File.Write(" cssClass = \"Form\" ");
                  if (notEditable)
                      HTML_File.Write(" Enabled = \"false\"");
                  HTML_File.Write("></asp:TextBox>\r\n");
                  HTML_File.Write("</td><td style=\"width: 40px\">\r\n");
                  if (mandatory)
                      WriteRequiredValidator(HTML_File, false, "err" + name, " You Must Enter " + displayName, (grouped ? " يجب ادخال " : "  يجب ادخال ") + displayName, "txt" + name);
                  WriteRangeValidator(HTML_File, "\r\n\t\t<asp:RangeValidator id=", "Rgerr" + name, "txt" + name,
                      (grouped ? " Wrong Type For " : " Incorrect input value in ") + displayName,
                      (grouped ? "  قيمة غير صحيحة  " : "  قيمة غير صحيحة   ") + displayName, "Double");
                  HTML_File.Write("</td>\r\n");
                  EndCell(HTML_File, ref Col, ref CellCount, grouped, "\r\n\t  ", true);
                  break;

              case "Integer":
              case "SmallInteger":
              case "BigInteger":
                  HTML_File.Write("\r\n\t");
                  StartRow(HTML_File, Col);
                  HTML_File.Write("\r\n\t<td style=\"width: 80px\">\r\n");
                  WriteLabel(HTML_File, "<asp:Label id=", "lbl" + name, false, displayName);
                  HTML_File.Write("</td><td style=\"width: 126px\">\r\n");
                  HTML_File.Write("<asp:TextBox id=");
                  HTML_File.EvaluateWrite("txt" + name);
                  HTML_File.Write(" runat=\"server\" Width=\"126px\" ");
                  if (Related_Entities_Array.Contains(field.FieldBizEntity.Name + "." + name))
                      HTML_File.Write(grouped ? " AutoPostBack = \"True\"" : " AutoPostBack = \"True\" ");
                  HTML_File.Write(" cssClass = \"Form\" ");
                  if (notEditable)
                      HTML_File.Write(" Enabled = \"false\"");
                  HTML_File.Write("></asp:TextBox>\r\n");
                  HTML_File.Write("</td><td style=\"width: 40px\">\r\n");
                  if (mandatory)
                      WriteRequiredValidator(HTML_File, false, "err" + name, " You Must Enter " + displayName, (grouped ? " يجب ادخال" : " يجب ادخال  ") + displayName, "txt" + name);
                  WriteRangeValidator(HTML_File, "\r\n\t\t<asp:RangeValidator id=", "Rgerr" + name, "txt" + name,
                      (grouped ? " Wrong Type For " : " Incorrect input value in ") + displayName,
                      (grouped ? " قيمة غير صحيحة" : "  قيمة غير صحيحة   ") + displayName, "Double");
                  HTML_File.Write("</td>\r\n");
                  EndCell(HTML_File, ref Col, ref CellCount, grouped, "\r\n\t", true);
                  break;

              case "bit":
                  HTML_File.Write("\r\n\t");
                  StartRow(HTML_File, Col);
                  HTML_File.Write("\r\n\t<td style=\"width: 80px\">\r\n");
                  HTML_File.Write("<asp:CheckBox id=");
                  HTML_File.EvaluateWrite("chk" + name);
                  HTML_File.Write(" Text=\"");
                  HTML_File.EvaluateWrite(displayName);
                  HTML_File.Write("\" runat=\"server\" cssClass = \"FBlueTitle\" ");
                  if (Related_Entities_Array.Contains(field.FieldBizEntity.Name + "." + name))
                      HTML_File.Write(" AutoPostBack = \"True\" ");
                  HTML_File.Write(" ");
                  if (notEditable)
                      HTML_File.Write(" Enabled = \"false\"");
                  HTML_File.Write("></asp:CheckBox>\r\n");
                  HTML_File.Write("</td><td style=\"width: 126px\"></td><td style=\"width: 40px\"></td>\r\n");
                  EndCell(HTML_File, ref Col, ref CellCount, grouped, "\r\n\t", true);
                  break;

              case "DateTime":
              case "Date":
              case "Time":
                  bool isTime = field.DataType == "Time";
                  if (isTime)
                      HTML_File.Write("\r\n\t");
                  StartRow(HTML_File, Col);
                  HTML_File.Write("\r\n\t<td style=\"width: 80px\">\r\n");
                  WriteLabel(HTML_File, "<asp:Label id=", "lbl" + name, false, displayName);
                  HTML_File.Write("</td><td style=\"width: 126px\">\r\n");
                  HTML_File.Write("\t<asp:TextBox ID=");
                  HTML_File.EvaluateWrite("dt" + name);
                  HTML_File.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" cssClass = \"Form\" ");
                  if (Related_Entities_Array.Contains(field.FieldBizEntity.Name + "." + name))
                      HTML_File.Write(" AutoPostBack = \"True\" ");
                  HTML_File.Write("></asp:TextBox>\r\n");
                  HTML_File.Write("\t<a id = \"");
                  HTML_File.EvaluateWrite("imgdt" + name);
                  HTML_File.Write(isTime ? "\" href=\"JavaScript:;\" onclick= \"toggleTimer('" : "\" href=\"JavaScript:;\" onclick= \"toggleCalendar('");
                  HTML_File.EvaluateWrite("dt" + name);
                  HTML_File.Write("')\" ");
                  if (notEditable)
                      HTML_File.Write("style=\"display: none;\" ");
                  HTML_File.Write("><img\r\n");
                  HTML_File.Write(isTime ? TimerIcon : CalendarIcon);
                  HTML_File.Write("<td style=\"width: 40px\">\r\n");
                  if (mandatory)
                  {
                      string arabic = grouped ? " يجب ادخال " : (isTime ? "  يجب ادخال " : " يجب ادخال  ");
                      WriteRequiredValidator(HTML_File, true, "err" + name, " You Must Enter " + displayName, arabic + displayName, "dt" + name);
                  }
                  HTML_File.Write("</TD>\r\n");
                  EndCell(HTML_File, ref Col, ref CellCount, grouped, "\r\n\t", true);
                  break;

              case "Image":
                  HTML_File.Write("\r\n\t");
                  StartRow(HTML_File, Col);
                  HTML_File.Write("\r\n\t<td style=\"width: 80px\">\r\n");
                  WriteLabel(HTML_File, "<asp:Label id=", "lbl" + name, false, displayName);
                  HTML_File.Write("</td><td style=\"width: 126px\">\r\n");
                  HTML_File.Write("<input id=");
                  HTML_File.EvaluateWrite("imgCmd" + name);
                  HTML_File.Write(" type=\"file\" runat=\"server\" NAME=");
                  HTML_File.EvaluateWrite("imgCmd" + name);
                  HTML_File.Write(" size=\"6\" onClick = \"");
                  HTML_File.EvaluateWrite("imgCmd" + name);
                  HTML_File.Write("_Click\">\r\n");
                  HTML_File.Write("</td><td style=\"width: 126px\">\r\n");
                  HTML_File.Write("<asp:Image id=");
                  HTML_File.EvaluateWrite("img" + name);
                  HTML_File.Write("  runat=\"server\" Width=\"126px\"></asp:Image>\r\n");
                  HTML_File.Write("</td>\r\n");
                  EndCell(HTML_File, ref Col, ref CellCount, grouped, "\r\n\t  ", true);
                  break;
          }
      }

      // writes the input cells of the fields of the view related to a field
      private static void WriteRelatedFieldCells(CodeModifierLib.EXEWorkSpace HTML_File, SystemDictionary.View view, int index, ref int Col, ref int CellCount, bool grouped)
      {
          var field = view.Fields[index];
          if (field.RelatedView == null)
              return;

          bool mandatory = view.ViewBizEntity.Fields[field.Name].Description.ToString().IndexOf("#NM") == -1;

          for (int r = 0; r < field.RelatedView.Fields.Count; r++)
          {
              var relatedField = field.RelatedView.Fields[r];
              string id = field.RelatedView.Name + relatedField.Name;
              string displayName = relatedField.DisplayName;

              if (relatedField.IsRelational)
              {
                  StartRow(HTML_File, Col);
                  HTML_File.Write("\r\n<td style=\"width: 80px\">\r\n");
                  WriteLabel(HTML_File, "<asp:Label id=", "lbl" + id, false, displayName);
                  HTML_File.Write("</td><td style=\"width: 126px\">\r\n");
                  HTML_File.Write("\t<asp:DropDownList id=");
                  HTML_File.EvaluateWrite("cmb" + id);
                  HTML_File.Write(grouped ? " runat=\"server\" Width=\"126px\" " : " runat=\"server\" Width=\"126px\" cssClass = \"Form\" ");
                  if (relatedField.FieldState == "Active")
                  {
                      HTML_File.Write(" AutoPostBack = \"True\" OnSelectedIndexChanged = \"");
                      HTML_File.EvaluateWrite("cmb" + id);
                      HTML_File.Write("_SelectedIndexChanged\"");
                  }
                  else
                      HTML_File.Write(grouped ? " Enabled = \"false\" " : " Enabled = false ");
                  HTML_File.Write(grouped ? " cssClass = \"Form\" ></asp:DropDownList>\r\n" : " ></asp:DropDownList>\r\n");
                  HTML_File.Write("\t</td><td style=\"width: 40px\">\r\n");
                  if (mandatory)
                  {
                      HTML_File.Write("\r\n\t\t<asp:RequiredFieldValidator id=");
                      HTML_File.EvaluateWrite("err" + id);
                      HTML_File.Write(" runat=\"server\" ErrorMessage=\"");
                      if (Internationalization.RightToLeft != 1)
                      {
                          HTML_File.Write("\r\n\t\t");
                          HTML_File.EvaluateWrite(" You Must Enter " + field.DisplayName);
                      }
                      else
                          HTML_File.EvaluateWrite(" يجب ادخال  " + displayName);
                      HTML_File.Write("\"");
                      HTML_File.Write("  ControlToValidate=");
                      HTML_File.EvaluateWrite("cmb" + id);
                      HTML_File.Write(">*</asp:RequiredFieldValidator>\r\n");
                      HTML_File.Write("\t\t");
                  }
                  HTML_File.Write("</td>\r\n");
                  EndCell(HTML_File, ref Col, ref CellCount, grouped, "\r\n\t", true);
                  continue;
              }

              switch (relatedField.DataType)
              {
                  case "String":
                      StartRow(HTML_File, Col);
                      HTML_File.Write("\r\n<td style=\"width: 80px\">\r\n");
                      WriteLabel(HTML_File, "<asp:Label id=", "lbl" + id, true, displayName);
                      HTML_File.Write("</td><td style=\"width: 126px\">\r\n");
                      HTML_File.Write("\t<asp:TextBox id=");
                      HTML_File.EvaluateWrite("txt" + id);
                      HTML_File.Write(" runat=\"server\" Width=\"126px\" MaxLength=");
                      HTML_File.EvaluateWrite(relatedField.Size);
                      HTML_File.Write(" ");
                      WriteTextChanged(HTML_File, relatedField.FieldState == "Active", "txt" + id);
                      HTML_File.Write(" cssClass = \"Form\"></asp:TextBox></td>\r\n");
                      HTML_File.Write("<td style=\"width: 40px\"></td>\r\n");
                      EndCell(HTML_File, ref Col, ref CellCount, grouped, "\r\n\t", true);
                      break;

                  case "Integer":
                  case "SmallInteger":
                  case "BigInteger":
                  case "Float":
                  {
                      bool isFloat = relatedField.DataType == "Float";
                      StartRow(HTML_File, Col);
                      HTML_File.Write("\r\n<td style=\"width: 80px\">\r\n");
                      WriteLabel(HTML_File, "<asp:Label id=", "lbl" + id, false, displayName);
                      HTML_File.Write("</td><td style=\"width: 126px\">\r\n");
                      HTML_File.Write("<asp:TextBox id=");
                      HTML_File.EvaluateWrite("txt" + id);
                      HTML_File.Write("  runat=\"server\" Width=\"126px\" ");
                      WriteTextChanged(HTML_File, relatedField.FieldState == "Active", "txt" + id);
                      HTML_File.Write(" cssClass = \"Form\"></asp:TextBox></td>\r\n");
                      HTML_File.Write("<td style=\"width: 40px\">\r\n");
                      if (mandatory)
                          WriteRequiredValidator(HTML_File, false, "err" + id, " You Must Enter " + displayName, (grouped && isFloat ? "  يجب ادخال " : " يجب ادخال  ") + displayName, "txt" + id);
                      string arabicRange;
                      if (grouped)
                          arabicRange = isFloat ? "    قيمة غير صحيحة  " : "    قيمة غير صحيحة ";
                      else
                          arabicRange = isFloat ? "   قيمة غير صحيحة  " : " قيمة غير صحيحة ";
                      WriteRangeValidator(HTML_File, "\r\n\t\t\t<asp:RangeValidator id=", "Rgerr" + id, "txt" + id,
                          (grouped ? " Incorrect input value in " : " Wrong Type For ") + displayName,
                          arabicRange + displayName, isFloat ? "Double" : "Integer");
                      HTML_File.Write("</td>\r\n");
                      EndCell(HTML_File, ref Col, ref CellCount, grouped, "\r\n\t", true);
                      break;
                  }

                  case "bit":
                      StartRow(HTML_File, Col);
                      HTML_File.Write("\r\n<td style=\"width: 80px\">\r\n");
                      HTML_File.Write("<asp:CheckBox id=");
                      HTML_File.EvaluateWrite("chk" + id);
                      HTML_File.Write(" Text=\"");
                      HTML_File.EvaluateWrite(displayName);
                      HTML_File.Write("\" runat=\"server\" cssClass = \"FBlueTitle\" ></asp:CheckBox></td>\r\n");
                      HTML_File.Write("\t\t<td style=\"width: 126px\"></td><td style=\"width: 40px\"></td>\r\n");
                      EndCell(HTML_File, ref Col, ref CellCount, grouped, "\r\n\t", true);
                      break;

                  case "DateTime":
                  case "Date":
                  case "Time":
                  {
                      bool isTime = relatedField.DataType == "Time";
                      StartRow(HTML_File, Col);
                      HTML_File.Write("\r\n<td style=\"width: 80px\">\r\n");
                      WriteLabel(HTML_File, "<asp:Label id=", "lbl" + id, false, displayName);
                      HTML_File.Write("</td><td style=\"width: 126px\">\r\n");
                      HTML_File.Write("\t<asp:TextBox ID=");
                      HTML_File.EvaluateWrite("dt" + id);
                      if (grouped && !isTime)
                          HTML_File.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\" cssClass = \"Form\"></asp:TextBox><a href=\"JavaScript:;\" onclick=\"toggleCalendar('");
                      else
                          HTML_File.Write(" runat=\"server\" MaxLength=\"20\" ReadOnly=\"True\" Width=\"80px\"  cssClass = \"Form\"></asp:TextBox><a href=\"JavaScript:;\" onclick=\"toggleTimer('");
                      HTML_File.EvaluateWrite("dt" + id);
                      HTML_File.Write("')\" style=\"display:none\"><img\r\n");
                      HTML_File.Write(isTime ? TimerIcon : CalendarIcon);
                      HTML_File.Write("\t\t<td style=\"width: 40px\"></td>\r\n");
                      EndCell(HTML_File, ref Col, ref CellCount, grouped, null, false);
                      break;
                  }

                  case "Image":
                      StartRow(HTML_File, Col);
                      HTML_File.Write("\r\n<td style=\"width: 80px\">\r\n");
                      WriteLabel(HTML_File, "<asp:Label id=", "lbl" + id, false, displayName);
                      HTML_File.Write("</td><td style=\"width: 126px\">\r\n");
                      HTML_File.Write("<input id=");
                      HTML_File.EvaluateWrite("imgCmd" + id);
                      HTML_File.Write(" type=\"file\" runat=\"server\" NAME=");
                      HTML_File.EvaluateWrite("imgCmd" + id);
                      HTML_File.Write(" size=\"6\">\r\n");
                      HTML_File.Write("</td><td style=\"width: 126px\">\r\n");
                      HTML_File.Write("<asp:Image id=");
                      HTML_File.EvaluateWrite("img" + id);
                      HTML_File.Write("  runat=\"server\" Width=\"126px\" ></asp:Image>\r\n");
                      HTML_File.Write("</td>\r\n");
                      EndCell(HTML_File, ref Col, ref CellCount, grouped, "\r\n\t", true);
                      break;
              }
          }
      }
    }

 }
