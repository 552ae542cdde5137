/*
 * Generates one fixed CSS stylesheet, named StyleSheet1.css, whose colour values come from the
 * factory settings of the generated site. A constructor first builds the SysDic settings
 * dictionary, and one of the two output methods then uses it. Run writes the sheet to a folder
 * through WorkSpace. RunExe builds the same text through EXEWorkSpace and returns its output
 * instead. Both methods interleave the same literal CSS text with colours read from
 * SysDic.FactorySettings, so an edit to the sheet has to be made in both places.
 */
using System;
using System.Collections;
using SpritesLibrary;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing;
using SpritesLibrary.DrawingSurfaceControl;
using ProgressForms;
using System.Diagnostics;
using CodeModifierLib;

namespace WebFactory_1Templates
{
/// <summary>
/// Holds one resolved settings dictionary for the life of the instance, so every later call to Run
/// or RunExe reads the colours as they were when the object was constructed.
/// </summary>
public class WebFactory_1StyleSheet1Template
{
    /// <summary>
    /// Settings dictionary filled by the constructor; both output methods read all their colours
    /// from its FactorySettings groups.
    /// </summary>
    CaltaVio.SystemDic SysDic;
    /// <summary>
    /// Tree view passed in by the caller and also handed to GetSysDic when the dictionary is built.
    /// </summary>
    SpriteTreeView treeView;
    /// <summary>
    /// Raw settings arrays from which GetSysDic builds SysDic.
    /// </summary>
    System.Collections.ArrayList[] factorySettingsData;
    /// <summary>
    /// Builds the dictionary from only the tree view and the factory settings.
    /// </summary>
    public WebFactory_1StyleSheet1Template(SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData)
    {
        this.treeView=treeView;
        this.factorySettingsData=factorySettingsData;
        CaltaVio.FactorySystemDictionary sdgetter=new CaltaVio.FactorySystemDictionary();   
        SysDic=sdgetter.GetSysDic(treeView, factorySettingsData);
    }
    /// <summary>
    /// Also passes template settings and a progress form, but only to GetSysDic; neither is kept on
    /// the instance.
    /// </summary>
    public WebFactory_1StyleSheet1Template(SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData,
                                           System.Collections.ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
    {
        this.treeView=treeView;
        this.factorySettingsData=factorySettingsData;
        CaltaVio.FactorySystemDictionary sdgetter=new CaltaVio.FactorySystemDictionary();   
        SysDic=sdgetter.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);
    }
    /// <summary>
    /// Widest overload; project info and executor settings are forwarded to GetSysDic and are not
    /// stored here either.
    /// </summary>
    public WebFactory_1StyleSheet1Template(SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData,
                                           System.Collections.ArrayList templateSettingsData, ProgressFrm2 progreesFrm, System.Collections.ArrayList ProjectInfo, System.Collections.ArrayList executorSettingsData)
    {
        this.treeView=treeView;
        this.factorySettingsData=factorySettingsData;
        CaltaVio.FactorySystemDictionary sdgetter=new CaltaVio.FactorySystemDictionary();   
        SysDic=sdgetter.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
    }

    /// <summary>
    /// Writes the sheet straight to disk; unlike RunExe it catches nothing, so a bad setting raises
    /// its exception to the caller.
    /// </summary>
    public void Run(string generation_path_to_go)
    {
        // A separator is appended unconditionally: "C:\out" becomes "C:\out\StyleSheet1.css",
        // while a path already ending in a backslash ends up with two.
        generation_path_to_go=generation_path_to_go+@"\";
		WorkSpace wspace=new WorkSpace(generation_path_to_go+"StyleSheet1" + @".css");
        // Each EvaluateWrite takes an object from FactorySettings[group][index], unboxes it as a
        // Color and converts it with ColorTranslator.ToHtml. A named colour such as Color.Red
        // becomes "Red", while one built from ARGB 0x11,0x22,0x33 becomes "#112233", with alpha
        // dropped. The sheet reads groups 0 to 4, group 3 up to index 3 and group 4 up to index 4.
        // A missing group or entry, or a value that is not a Color, throws before the sheet is
        // finished.
        wspace.Write(@".bgmain
{   BORDER-RIGHT: #000000 1px solid;    BORDER-LEFT: #000000 1px solid;
    FONT-SIZE: 11px; 	font-family:Tahoma;     COLOR: "); /*0*/wspace.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[1][1]) );wspace.Write(@";
    BACKGROUND-color: "); /*1*/wspace.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[1][0]) );wspace.Write(@";    BACKGROUND-REPEAT: repeat;}
.bglink-td
{   BORDER-RIGHT: #000000 1px solid;    BORDER-LEFT: #000000 1px solid;
    FONT-SIZE: 12px;	font-family:Tahoma; font-weight:bold;    COLOR: #000000;
    BACKGROUND-color: "); /*2*/wspace.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[2][0]) );wspace.Write(@";     BACKGROUND-REPEAT: repeat; padding-right:30 PX;}
.A-link-td
{   FONT-SIZE: 12px;	font-family:Tahoma; font-weight:bold;    COLOR: "); /*3*/wspace.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[2][1]) );wspace.Write(@";}
.bgfootr-td
{   BORDER-RIGHT: #000000 1px solid;    BORDER-LEFT: #000000 1px solid;
    FONT-SIZE: 11px;	font-family:Tahoma;    COLOR: #7f7f7f;
    BACKGROUND-color: "); /*4*/wspace.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[0][0]) );wspace.Write(@";    BACKGROUND-REPEAT: repeat;}
.a-footr-td
{   FONT-SIZE: 12px;	font-family:Tahoma;    COLOR: "); /*5*/wspace.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[0][1]) );wspace.Write(@";}
.bgbtnfooter
{   BORDER-RIGHT: #000000 1px solid;    BORDER-LEFT: #000000 1px solid;    BORDER-TOP: #000000 1px solid;    BORDER-BOTTOM: #000000 1px solid;
    FONT-SIZE: 11px;	font-family:Tahoma;    COLOR: #7f7f7f;
    BACKGROUND-Color: "); /*6*/wspace.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[1][0]) );wspace.Write(@";    BACKGROUND-REPEAT: repeat;}
.bgBody
{    FONT-SIZE: 11px;	font-family:Tahoma;    COLOR: black;
    BACKGROUND-color: "); /*7*/wspace.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[0][0]) );wspace.Write(@";}
.bgBOX
{    BORDER-RIGHT: #C8C4BB 1px solid;    BORDER-TOP: #C8C4BB 1px solid;    BORDER-LEFT: #C8C4BB 1px solid;    BORDER-BOTTOM: #C8C4BB 1px solid;
    FONT-SIZE: 11px;	font-family:Tahoma;    COLOR: #7f7f7f;}
.bgNav
{   FONT-SIZE: 11px;	font-family:Tahoma;    COLOR: black;
    BACKGROUND-Color: "); /*8*/wspace.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[3][0]) );wspace.Write(@";}
.bgNav-TD
{    FONT-SIZE: 12px;	font-family:Tahoma;   font-weight:bold;  COLOR: "); /*9*/wspace.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[3][3]) );wspace.Write(@";
     BACKGROUND-Color: "); /*10*/wspace.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[3][2]) );wspace.Write(@";	height:26 px; padding-right:5 px;}
.a-Nav-TD
{    FONT-SIZE: 12px;	font-family:Tahoma;   font-weight:bold;  COLOR: "); /*11*/wspace.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[0][0]) );wspace.Write(@";}
.bgGray
{    FONT-SIZE: 14px;	font-family:Tahoma; font-weight:bold;    COLOR: #ffffff;
    BACKGROUND-Color: #C8C4BB;	height:52 px; padding-right:5 px;}
.bgBrown
{    FONT-SIZE: 12px;	font-family:Tahoma; font-weight:bold;    COLOR: "); /*12*/wspace.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[4][1]) );wspace.Write(@";
    BACKGROUND-Color: "); /*13*/wspace.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[4][0]) );wspace.Write(@";	height:24 px; padding-right:5 px;}
.style1 {	font-size: 11px;	color: #911d09;	font-weight: bold;}
.black {	font-size: 11px;	color: "); /*14*/wspace.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[4][4]) );wspace.Write(@"; padding-right:5 px; padding-bottom:4 px;}
");

        // Closed only after the last fragment, so the file holds the whole sheet in template
        // order.
        wspace.Close();
}
    	/// <summary>
    	/// Builds the same sheet in memory and reports failure through its return value instead of
    	/// an exception.
    	/// </summary>
    	public ArrayList RunExe()
        {
            // Declared outside the try block so that OutputCode can still be read after the block
            // completes.
            EXEWorkSpace exews=new EXEWorkSpace();
            try{
                // Only a bare file name is given here, with no folder, unlike the full path that
                // Run builds.
                exews.StartNewWorkSpace("StyleSheet1"+".css");
                // Same fragments and same FactorySettings lookups as in Run, in the same order, so
                // the cast and index rules described there apply here as well.
                exews.Write(@".bgmain
{   BORDER-RIGHT: #000000 1px solid;    BORDER-LEFT: #000000 1px solid;
    FONT-SIZE: 11px; 	font-family:Tahoma;     COLOR: "); /*0*/exews.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[1][1]) );exews.Write(@";
    BACKGROUND-color: "); /*1*/exews.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[1][0]) );exews.Write(@";    BACKGROUND-REPEAT: repeat;}
.bglink-td
{   BORDER-RIGHT: #000000 1px solid;    BORDER-LEFT: #000000 1px solid;
    FONT-SIZE: 12px;	font-family:Tahoma; font-weight:bold;    COLOR: #000000;
    BACKGROUND-color: "); /*2*/exews.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[2][0]) );exews.Write(@";     BACKGROUND-REPEAT: repeat; padding-right:30 PX;}
.A-link-td
{   FONT-SIZE: 12px;	font-family:Tahoma; font-weight:bold;    COLOR: "); /*3*/exews.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[2][1]) );exews.Write(@";}
.bgfootr-td
{   BORDER-RIGHT: #000000 1px solid;    BORDER-LEFT: #000000 1px solid;
    FONT-SIZE: 11px;	font-family:Tahoma;    COLOR: #7f7f7f;
    BACKGROUND-color: "); /*4*/exews.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[0][0]) );exews.Write(@";    BACKGROUND-REPEAT: repeat;}
.a-footr-td
{   FONT-SIZE: 12px;	font-family:Tahoma;    COLOR: "); /*5*/exews.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[0][1]) );exews.Write(@";}
.bgbtnfooter
{   BORDER-RIGHT: #000000 1px solid;    BORDER-LEFT: #000000 1px solid;    BORDER-TOP: #000000 1px solid;    BORDER-BOTTOM: #000000 1px solid;
    FONT-SIZE: 11px;	font-family:Tahoma;    COLOR: #7f7f7f;
    BACKGROUND-Color: "); /*6*/exews.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[1][0]) );exews.Write(@";    BACKGROUND-REPEAT: repeat;}
.bgBody
{    FONT-SIZE: 11px;	font-family:Tahoma;    COLOR: black;
    BACKGROUND-color: "); /*7*/exews.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[0][0]) );exews.Write(@";}
.bgBOX
{    BORDER-RIGHT: #C8C4BB 1px solid;    BORDER-TOP: #C8C4BB 1px solid;    BORDER-LEFT: #C8C4BB 1px solid;    BORDER-BOTTOM: #C8C4BB 1px solid;
    FONT-SIZE: 11px;	font-family:Tahoma;    COLOR: #7f7f7f;}
.bgNav
{   FONT-SIZE: 11px;	font-family:Tahoma;    COLOR: black;
    BACKGROUND-Color: "); /*8*/exews.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[3][0]) );exews.Write(@";}
.bgNav-TD
{    FONT-SIZE: 12px;	font-family:Tahoma;   font-weight:bold;  COLOR: "); /*9*/exews.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[3][3]) );exews.Write(@";
     BACKGROUND-Color: "); /*10*/exews.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[3][2]) );exews.Write(@";	height:26 px; padding-right:5 px;}
.a-Nav-TD
{    FONT-SIZE: 12px;	font-family:Tahoma;   font-weight:bold;  COLOR: "); /*11*/exews.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[0][0]) );exews.Write(@";}
.bgGray
{    FONT-SIZE: 14px;	font-family:Tahoma; font-weight:bold;    COLOR: #ffffff;
    BACKGROUND-Color: #C8C4BB;	height:52 px; padding-right:5 px;}
.bgBrown
{    FONT-SIZE: 12px;	font-family:Tahoma; font-weight:bold;    COLOR: "); /*12*/exews.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[4][1]) );exews.Write(@";
    BACKGROUND-Color: "); /*13*/exews.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[4][0]) );exews.Write(@";	height:24 px; padding-right:5 px;}
.style1 {	font-size: 11px;	color: #911d09;	font-weight: bold;}
.black {	font-size: 11px;	color: "); /*14*/exews.EvaluateWrite( System.Drawing.ColorTranslator.ToHtml((Color)SysDic.FactorySettings[4][4]) );exews.Write(@"; padding-right:5 px; padding-bottom:4 px;}
");

                // The output is finished here, before OutputCode is read below.
                exews.Close();
            }catch( Exception exp){
                // A fresh three-entry list replaces the normal result whenever anything in the try
                // block throws, including a failed colour cast.
                ArrayList retlst=new ArrayList();
                // This marker must stay first and unchanged, because it is what separates an error
                // result from the sheet returned below.
                retlst.Add("#$* Exception Occured *$#");
                // The message goes second and the stack trace third, so a caller that finds the
                // marker can read both by position.
                retlst.Add(exp.Message);
                retlst.Add(exp.StackTrace);
                return retlst;
            }
// Reached only when no exception occurred; the list is whatever EXEWorkSpace collected between
// StartNewWorkSpace and Close.
return exews.OutputCode;
        }
}
}
