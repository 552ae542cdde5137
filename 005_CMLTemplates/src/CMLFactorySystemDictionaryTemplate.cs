/*
 * Generates the C# source of a FactorySystemDictionary class from the SystemDic built in the
 * constructor. RunExe writes that class into an EXEWorkSpace piece by piece. First comes an
 * element array holding the artifacts followed by the relations, filled by Element. Then come
 * accessors for the artifacts, settings, diagrams and categories, three GetSysDic overloads, and
 * two values read from the first row of FactorySettings. Any exception replaces the output with a
 * marker list.
 */
using System;
using System.Collections;
using CodeModifierLib;
using ProgressForms;
using CaltaVio;
using SpritesLibrary.DrawingSurfaceControl;

namespace CMLTemplates
{
	/// <summary>
	/// Emits the FactorySystemDictionary FactoryLoader reads from a factory assembly: the drawn
	/// artifacts and relations as its elements (images as CMLCopyImagesTemplate names them), the
	/// categories, diagrams and settings, and GetSysDic over the SystemDic CMLSystemDicTemplate emits.
	/// </summary>
	public class CMLFactorySystemDictionaryTemplate
	{
		/// <summary>
		/// Built once by the constructor; every value RunExe emits is read from it.
		/// </summary>
		private SystemDic SysDic;

		public CMLFactorySystemDictionaryTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
		{
			FactorySystemDictionary fsd=new FactorySystemDictionary();
			SysDic=fsd.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);
		}

		/// <summary>
		/// Same naming as CMLCopyImagesTemplate: the element's name plus the extension of the
		/// image it was drawn with.
		/// </summary>
		private string Image(string name, string image)
		{
			// The extension is whatever follows the last dot. For name "Page" and image "page.gif"
			// the result is the expression
			// Application.StartupPath+@"\Factories\<FactoryName>\Images\Page.gif". An image with
			// no dot uses its whole name as the extension.
			string[] pieces=image.Split('.');
			return "System.Windows.Forms.Application.StartupPath+@\"\\Factories\\"+SysDic.FactoryDetails.FactoryName+"\\Images\\"+name+"."+pieces[pieces.Length-1]+"\"";
		}

		/// <summary>
		/// Writes five assignment lines for array[i] in the generated code. The tree image is named
		/// after the element with "_Tree" appended, so both images can sit in the same folder.
		/// </summary>
		private void Element(EXEWorkSpace ws, string array, int i, string name, string image, string treeImage, bool isRelation, string belongsTo)
		{
			ws.Write("			"+array+"["+i+"].name = \""+name+"\";\r\n");
			ws.Write("			"+array+"["+i+"].image = "+Image(name, image)+";\r\n");
			ws.Write("			"+array+"["+i+"].treeImage = "+Image(name+"_Tree", treeImage)+";\r\n");
			ws.Write("			"+array+"["+i+"].isRelation = "+(isRelation ? "true" : "false")+";\r\n");
			ws.Write("			"+array+"["+i+"].belongsTo = \""+belongsTo+"\";\r\n");
		}

		private static string Category(AssociateToCategoryCollection categorys)
		{
			// Only the first associated category counts; with none, belongsTo is emitted as an
			// empty string.
			return categorys.Count==0 ? "" : categorys[0].DestinationArtifact.Name;
		}

		/// <summary>
		/// The Enum and Bit values of FactoryDetails as the designer keeps them: the choice first
		/// in a string array, and a bool.
		/// </summary>
		private static string Choice(object value)
		{
			// A bool yields "True" or "False" here, which is why the license check lowercases the
			// result before comparing it.
			return value is string[] ? ((string[])value)[0] : value.ToString();
		}

		public ArrayList RunExe()
		{
			EXEWorkSpace ws=new EXEWorkSpace();
			try
			{
				// This count fixes both where relations start in the element array and how many
				// entries GetFactoryArtifacts copies.
				int artifacts=SysDic.Artifacts.Count;
				ws.StartNewWorkSpace("FactorySystemDictionary.cs");
				ws.Write("using System;\r\n");
				ws.Write("using System.Collections;\r\n");
				ws.Write("using FactoriesCommon;\r\n");
				ws.Write("using ProgressForms;\r\n");
				ws.Write("using SpritesLibrary.DrawingSurfaceControl;\r\n");
				ws.Write("\r\n");
				ws.Write("namespace CaltaVio\r\n");
				ws.Write("{\r\n");
				ws.Write("	public class FactorySystemDictionary\r\n");
				ws.Write("	{\r\n");
				ws.Write("		private SystemDictionaryElement[] sysDicElms = new SystemDictionaryElement["+(artifacts+SysDic.Relations.Count)+"];\r\n");
				ws.Write("\r\n");
				ws.Write("		public FactorySystemDictionary()\r\n");
				ws.Write("		{\r\n");
				// Artifacts fill indices 0 to artifacts-1 and relations follow them. For example,
				// 3 artifacts and 2 relations give an array of 5, with the relations at 3 and 4.
				// GetFactoryArtifacts depends on this order, because it copies only the first 3
				// entries.
				for(int i=0;i<artifacts;i++)
					Element(ws, "sysDicElms", i, SysDic.Artifacts[i].Name, SysDic.Artifacts[i].ImageName, SysDic.Artifacts[i].TreeImageName, false, Category(SysDic.Artifacts[i].AssociateToCategorys));
				for(int i=0;i<SysDic.Relations.Count;i++)
					Element(ws, "sysDicElms", artifacts+i, SysDic.Relations[i].Name, SysDic.Relations[i].ImageName, SysDic.Relations[i].TreeImageName, true, Category(SysDic.Relations[i].AssociateToCategorys));
				ws.Write("		}\r\n");
				ws.Write("\r\n");
				ws.Write("		public String GetFactoryInformation()\r\n");
				ws.Write("		{\r\n");
				ws.Write("			return \""+SysDic.FactoryDetails.FactoryName+"\";\r\n");
				ws.Write("		}\r\n");
				ws.Write("\r\n");
				ws.Write("		public SystemDictionaryElement[] GetFactoryElements()\r\n");
				ws.Write("		{\r\n");
				ws.Write("			return sysDicElms;\r\n");
				ws.Write("		}\r\n");
				ws.Write("\r\n");
				ws.Write("		public SystemDictionaryElement[] GetFactoryArtifacts()\r\n");
				ws.Write("		{\r\n");
				ws.Write("			SystemDictionaryElement[] temp = new SystemDictionaryElement["+artifacts+"];\r\n");
				ws.Write("			Array.Copy(sysDicElms, temp, "+artifacts+");\r\n");
				ws.Write("			return temp;\r\n");
				ws.Write("		}\r\n");
				ws.Write("\r\n");
				ws.Write("		public FactorySetting[] GetFactorySettings()\r\n");
				ws.Write("		{\r\n");
				ws.Write("			FactorySetting[] temp = new FactorySetting["+SysDic.Settings.Count+"];\r\n");
				// Each setting's Name is emitted as a class to be constructed with new, so the
				// generated code compiles only if such a class exists. Its settingDetails and Type
				// are then copied into a fresh FactorySetting.
				for(int i=0;i<SysDic.Settings.Count;i++)
				{
					ws.Write("			FactorySetting setting"+i+" = new "+SysDic.Settings[i].Name+"();\r\n");
					ws.Write("			temp["+i+"] = new FactorySetting();\r\n");
					ws.Write("			temp["+i+"].settingDetails = setting"+i+".settingDetails;\r\n");
					ws.Write("			temp["+i+"].type = setting"+i+".Type;\r\n");
				}
				ws.Write("			return temp;\r\n");
				ws.Write("		}\r\n");
				ws.Write("\r\n");
				ws.Write("		public SystemDictionaryElement[] GetFactoryDiagrams()\r\n");
				ws.Write("		{\r\n");
				ws.Write("			SystemDictionaryElement[] temp = new SystemDictionaryElement["+SysDic.Diagrams.Count+"];\r\n");
				// Diagrams get images the same way elements do, but they belong to no category.
				for(int i=0;i<SysDic.Diagrams.Count;i++)
					Element(ws, "temp", i, SysDic.Diagrams[i].Name, SysDic.Diagrams[i].ImageName, SysDic.Diagrams[i].TreeImageName, false, "");
				ws.Write("			return temp;\r\n");
				ws.Write("		}\r\n");
				ws.Write("\r\n");
				ws.Write("		public SystemDictionaryElement[] GetFactoryCategorys()\r\n");
				ws.Write("		{\r\n");
				ws.Write("			SystemDictionaryElement[] temp = new SystemDictionaryElement["+SysDic.Categorys.Count+"];\r\n");
				// Categories get only a name and an empty belongsTo; no image fields are written
				// for them.
				for(int i=0;i<SysDic.Categorys.Count;i++)
				{
					ws.Write("			temp["+i+"].name = \""+SysDic.Categorys[i].Name+"\";\r\n");
					ws.Write("			temp["+i+"].belongsTo = \"\";\r\n");
				}
				ws.Write("			return temp;\r\n");
				ws.Write("		}\r\n");
				ws.Write("\r\n");
				// The emitted SystemDic has no two-argument constructor.
				ws.Write("		public SystemDic GetSysDic(SpriteTreeView treeView, ArrayList[] factorySettingsData)\r\n");
				ws.Write("		{\r\n");
				ws.Write("			return null;\r\n");
				ws.Write("		}\r\n");
				ws.Write("\r\n");
				ws.Write("		public SystemDic GetSysDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)\r\n");
				ws.Write("		{\r\n");
				ws.Write("			return new SystemDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);\r\n");
				ws.Write("		}\r\n");
				ws.Write("\r\n");
				ws.Write("		public SystemDic GetSysDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)\r\n");
				ws.Write("		{\r\n");
				ws.Write("			return new SystemDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);\r\n");
				ws.Write("		}\r\n");
				ws.Write("\r\n");
				ws.Write("		public bool isLicenseRequired()\r\n");
				ws.Write("		{\r\n");
				// The value at column 3 of the first settings row counts as true only if it reads
				// "true" in any case; any other value emits false.
				ws.Write("			return "+(Choice(SysDic.FactorySettings[0][3]).ToLower()=="true" ? "true" : "false")+";\r\n");
				ws.Write("		}\r\n");
				ws.Write("\r\n");
				ws.Write("		public string TemplateCompilation()\r\n");
				ws.Write("		{\r\n");
				// The value at column 2 is placed unchanged inside a string literal.
				ws.Write("			return \""+Choice(SysDic.FactorySettings[0][2])+"\";\r\n");
				ws.Write("		}\r\n");
				ws.Write("	}\r\n");
				ws.Write("}\r\n");
				ws.Close();
			}
			catch(Exception e)
			{
				// The failure list has the same layout as the other templates use: the marker,
				// then the message, then the stack trace.
				ArrayList outputCode=new ArrayList();
				outputCode.Add("#$* Exception Occured *$#");
				outputCode.Add(e.Message);
				outputCode.Add(e.StackTrace);
				return outputCode;
			}
			// This output is returned only after the workspace has been closed on the success
			// path.
			return ws.OutputCode;
		}
	}
}
