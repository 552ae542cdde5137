/*
 * Generates the C# source of a static WinUI.Language class, either as Language.cs in a chosen
 * folder (Run) or inside an EXEWorkSpace whose output list is returned (RunExe). Each constructor
 * stores the tree view and factory settings and asks a fresh FactorySystemDictionary for a
 * SystemDic. Both generators then write the same text in the same order, and the only choice made
 * at generation time is the initial language, taken from
 * SystemDictionary.Internationalization.RightToLeft. The emitted class keeps the current language
 * in a static Lang field that its Translate method checks on every call. It also keeps report
 * options in static fields that its two report-settings methods fill by splitting a
 * semicolon-separated file. Run lets exceptions reach its caller, while RunExe turns them into a
 * three-item error list.
 */
using System;
using ProgressForms;
using CodeModifierLib;
using System.Collections;
using System.Windows.Forms;
using SpritesLibrary.DrawingSurfaceControl;
using CaltaVio;
namespace QualeZo
{
	/// <summary>
	/// ZalroRixLanguageTemplate generates the C# source of the WinUI.Language class for a generated
	/// desktop application. That class carries Arabic/English translation of interface and
	/// validation messages and report header, footer, date and page settings read from
	/// ReportSettings.txt.
	/// </summary>
	public class ZalroRixLanguageTemplate
	{
		/// <summary>
		/// Built once by whichever constructor runs. The three constructors differ only in how many
		/// of the caller's lists they pass on to FactorySystemDictionary.GetSysDic.
		/// </summary>
		private SystemDic SysDic;
		/// <summary>
		/// Both fields hold the references handed to the constructor, not copies, so later changes
		/// the caller makes to the factorySettingsData array or its lists are visible through this
		/// object.
		/// </summary>
		private SpriteTreeView treeView;
		ArrayList[] factorySettingsData;
		/// <summary>
		/// Shortest form: GetSysDic receives only the tree view and the factory settings.
		/// </summary>
		public ZalroRixLanguageTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			// Each constructor creates its own FactorySystemDictionary and keeps only the
			// SystemDic it returns. The factory object itself is not stored, so two generator
			// instances do not share it.
			FactorySystemDictionary fsd = new FactorySystemDictionary();
			SysDic = fsd.GetSysDic(treeView,factorySettingsData);
		}
		

		/// <summary>
		/// Adds the template settings and the progress form. Neither is stored in a field; they
		/// reach later code only through the dictionary GetSysDic builds from them.
		/// </summary>
		public ZalroRixLanguageTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData,
			ArrayList templateSettingsData,ProgressFrm2 progreesFrm)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary fsd = new FactorySystemDictionary();
			SysDic = fsd.GetSysDic(treeView,factorySettingsData,templateSettingsData,progreesFrm);
		}

		/// <summary>
		/// Fullest form: it also passes project information and executor settings through to
		/// GetSysDic, in this order. Several parameters share the ArrayList type, so swapping two
		/// of them would still compile but would hand GetSysDic the wrong lists.
		/// </summary>
		public ZalroRixLanguageTemplate(SpriteTreeView treeView,ArrayList[] factorySettingsData,
			ArrayList templateSettingsData,ProgressFrm2 progreesFrm,ArrayList ProjectInfo , ArrayList executorSettingsData)
		{
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;
			FactorySystemDictionary fsd = new FactorySystemDictionary();
			SysDic = fsd.GetSysDic(treeView,factorySettingsData,
				templateSettingsData,progreesFrm, ProjectInfo , executorSettingsData);
		}
		/// <summary>
		/// Writes Language.cs into the given folder, one Write per line, in the order the generated
		/// file must read: usings, namespace, class header, static fields, properties, Translate,
		/// the two report-settings methods, then the closing braces. Nothing is caught here, so an
		/// exception while opening or writing the workspace goes straight to the caller and the
		/// Close at the end is not reached.
		/// </summary>
		public void Run(string generation_path_to_go)
		{


			// Adds the separator so the file name can be appended. For example, C:\Out becomes
			// C:\Out\ and the file written is C:\Out\Language.cs; a folder that already ends in a
			// backslash gets a second one after it.
			generation_path_to_go = generation_path_to_go+"\\";

			// The workspace is opened on the full file path before any text is written. Every
			// Write below appends to it, and the file is completed only by the Close at the end of
			// this method.
			WorkSpace workSpace = new WorkSpace(generation_path_to_go+"Language.cs");

			// Each string is copied into the generated file as written, so the \r\n in these
			// literals becomes a Windows line break in Language.cs and \t becomes a tab. Text
			// written out of order here appears out of order in the generated source.
			workSpace.Write("using System;\r\n"); 
			workSpace.Write("using System.IO;\r\n"); 
			workSpace.Write("using System.Threading;\r\n"); 
			workSpace.Write("using System.Drawing;\r\n"); 
			workSpace.Write("using System.Collections;\r\n"); 
			workSpace.Write("using System.ComponentModel;\r\n"); 
			workSpace.Write("using System.Windows.Forms;\r\n"); 
			workSpace.Write("using System.Data;\r\n"); 
			// BLProvider and the Stimulsoft namespaces are only written as names here. They are
			// resolved when the generated project is compiled, so that project must reference the
			// matching assemblies, or the StiReport and Bitmap uses further down will not compile.
			workSpace.Write("using BLProvider;\r\n"); 
			workSpace.Write("using Stimulsoft.Base;\r\n"); 
			workSpace.Write("using Stimulsoft.Report;\r\n"); 
			workSpace.Write("using System.Drawing;\r\n"); 
			workSpace.Write("\r\n"); 
			// The generated class lives in the WinUI namespace, so other generated code that calls
			// Language.Translate or Language.GetReportSettings must be in this namespace or import
			// it.
			workSpace.Write("namespace WinUI\r\n"); 
			workSpace.Write("{\r\n"); 
			workSpace.Write("\t/// <summary>\r\n"); 
			workSpace.Write("\t/// Summary description for Language.\r\n"); 
			workSpace.Write("\t/// </summary>\r\n"); 
			workSpace.Write("\tpublic class Language\r\n"); 
			workSpace.Write("\t{\r\n");
			// The starting language is decided now, not when the generated program runs: a
			// RightToLeft value of 1 emits ar-JO, and any other value, such as 0 or 2, emits
			// en-US. Exactly one Lang declaration is written, and the generated DefaultLanguage
			// setter can still replace its value at runtime.
			if (SystemDictionary.Internationalization.RightToLeft ==1)
			{
				workSpace.Write("\t\t\tpublic static string Lang = \"ar-JO\";\r\n");
			}
			else
			{
				workSpace.Write("\t\t\tpublic static string Lang = \"en-US\";\r\n");
			}
			workSpace.Write("\t\t\r\n"); 
			workSpace.Write("\t\tpublic static string StringValue;\r\n"); 
			// The five private static fields back the header, footer, page, date and image
			// properties. Only the report-settings methods or the property setters assign them, so
			// until one of those runs they hold null and false.
			workSpace.Write("\t\tprivate static string headerPic;\r\n");
			workSpace.Write("        private static string footerPic;\r\n");
			workSpace.Write("        private static bool page;\r\n");
			workSpace.Write("        private static bool date;\r\n");
			workSpace.Write("\t\tprivate static bool image;\r\n");
			
			// The emitted constructor has no logic. Every member of the generated class is static,
			// so callers use Language.Translate and the other members without creating an
			// instance.
			workSpace.Write("\t\tpublic Language()\r\n"); 
			workSpace.Write("\t\t{\r\n"); 
			workSpace.Write("\t\t\t//\r\n"); 
			workSpace.Write("\t\t\t// TODO: Add constructor logic here\r\n"); 
			workSpace.Write("\t\t\t//\r\n"); 
			workSpace.Write("\t\t}\r\n"); 
			// HeaderPicture, FooterPicture, ShowPage, ShowDate and ShowImage are plain read-write
			// wrappers over the static fields. A value set through them is overwritten the next
			// time the settings file is parsed.
			workSpace.Write("\t\tpublic static string HeaderPicture\r\n");
			workSpace.Write("        {\r\n");
			workSpace.Write("            get\r\n");
			workSpace.Write("            {\r\n");
			workSpace.Write("                return headerPic;\r\n");
			workSpace.Write("            }\r\n");
			workSpace.Write("            set\r\n");
			workSpace.Write("            {\r\n");
			workSpace.Write("                headerPic = value;\r\n");
			workSpace.Write("            }\r\n");
			workSpace.Write("        }\r\n");


			workSpace.Write("        public static string FooterPicture\r\n");
			workSpace.Write("        {\r\n");
			workSpace.Write("            get\r\n");
			workSpace.Write("            {\r\n");
			workSpace.Write("                return footerPic;\r\n");
			workSpace.Write("            }\r\n");
			workSpace.Write("            set\r\n");
			workSpace.Write("            {\r\n");
			workSpace.Write("                footerPic = value;\r\n");
			workSpace.Write("            }\r\n");
			workSpace.Write("        }\r\n");

			workSpace.Write("        public static bool ShowPage\r\n");
			workSpace.Write("        {\r\n");
			workSpace.Write("            get\r\n");
			workSpace.Write("            {\r\n");
			workSpace.Write("                return page;\r\n");
			workSpace.Write("            }\r\n");
			workSpace.Write("            set\r\n");
			workSpace.Write("            {\r\n");
			workSpace.Write("                page = value;\r\n");
			workSpace.Write("            }\r\n");
			workSpace.Write("        }\r\n");

			workSpace.Write("        public static bool ShowDate\r\n");
			workSpace.Write("        {\r\n");
			workSpace.Write("            get\r\n");
			workSpace.Write("            {\r\n");
			workSpace.Write("                return date;\r\n");
			workSpace.Write("            }\r\n");
			workSpace.Write("            set\r\n");
			workSpace.Write("            {\r\n");
			workSpace.Write("                date = value;\r\n");
			workSpace.Write("            }\r\n");
			workSpace.Write("        }\r\n");

			// ShowImage controls two things: whether the parsers read the fifth field and whether
			// GetReportSettings loads a footer image. ShowPage and ShowDate only affect the width
			// of the page and date components.
			workSpace.Write("        public static bool ShowImage\r\n");
			workSpace.Write("        {\r\n");
			workSpace.Write("            get\r\n");
			workSpace.Write("            {\r\n");
			workSpace.Write("                return image;\r\n");
			workSpace.Write("            }\r\n");
			workSpace.Write("            set\r\n");
			workSpace.Write("            {\r\n");
			workSpace.Write("                image = value;\r\n");
			workSpace.Write("            }\r\n");
			workSpace.Write("        }\r\n");
			
			// DefaultLanguage reads and writes Lang directly. Translate compares Lang on every
			// call, so setting this property at runtime switches the translation branch for all
			// later calls, from any caller.
			workSpace.Write("\t\tpublic static string DefaultLanguage\r\n"); 
			workSpace.Write("\t\t{\r\n"); 
			workSpace.Write("\t\t\tset\r\n"); 
			workSpace.Write("\t\t\t{\r\n"); 
			// The setter accepts any string unchecked. Only the exact values ar-JO and en-US reach
			// a translation branch, and the comparison is case-sensitive, so ar-jo or en-GB select
			// neither branch.
			workSpace.Write("\t\t\t\tLang = value;\r\n"); 
			workSpace.Write("\t\t\t}\r\n"); 
			workSpace.Write("\t\t\tget\r\n"); 
			workSpace.Write("\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\treturn Lang;\r\n"); 
			workSpace.Write("\t\t\t}\r\n"); 
			workSpace.Write("\t\t}\r\n"); 
			// Translate picks its result from an if / else-if pair on Lang, each holding one
			// switch over the exact input string. A matching case returns at once; unmatched text,
			// or any Lang other than the two known values, falls through to the final return and
			// comes back unchanged.
			workSpace.Write("\t\tpublic static string Translate(string TextValue)\r\n"); 
			workSpace.Write("\t\t{\r\n"); 
			workSpace.Write("\t\t\t\r\n"); 
			// In the ar-JO branch, English validation messages map to Arabic, while Arabic
			// interface strings map to themselves or to one chosen spelling. For example, the two
			// add keys that the en-US branch both maps to Add return the same Arabic text here,
			// whichever spelling the caller passes.
			workSpace.Write("\t\tif (Lang == \"ar-JO\")\r\n"); 
			workSpace.Write("\t\t\t{\r\n"); 
			// A switch on a string compares by exact, case-sensitive equality, so text that
			// differs only in letter case or in leading or trailing spaces matches no case.
			workSpace.Write("\t\t\t\tswitch (TextValue)\r\n"); 
			workSpace.Write("\t\t\t\t{\r\n");
			workSpace.Write("\t\t\t\t    //Validation messages....\r\n");   
			// Case labels must be unique within one switch, so adding a key already present in
			// this branch makes the generated file fail to compile. Each case ends in a return,
			// which C# requires because a switch section may not fall through into the next one.
			workSpace.Write("\t\t\t\t    case (\"You have to select item\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue  = \"عليك اختيار عنصر \";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			// Several keys end with a space, so they match only that exact fragment. A caller that
			// has already appended a number, such as a length limit of 50, passes a string no case
			// matches and gets its English text back. The Arabic results also keep their leading
			// and trailing spaces, so text joined to them stays separated.
			workSpace.Write("\t\t\t\t\tcase (\"You have to enter a value with Length less than \"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue  = \" عليك ادخال قيمة لا يزيد طولها عن \";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			// This float message has no trailing space, unlike the length message above, so it
			// matches only as a complete sentence. The float message ending in "in" with a
			// trailing space is a separate key further down.
			workSpace.Write("\t\t\t\t\tcase (\"You have to enter float value\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue  = \"عليك ادخال قيمة عشــرية \";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			// The numeric ranges are literal parts of the key text, not computed values. These
			// keys quote the Int32 bounds and the next two quote the Int16 and Int64 bounds; each
			// needs its own case because the text differs.
			workSpace.Write("\t\t\t\t\tcase (\"You have to enter integer in range -2,147,483,648 to 2,147,483,647\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue  = \" 2,147,483,647 عليك ادخال عدد صحيح اكبر من 2,147,483,648- و اقل من \";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			
			workSpace.Write("\t\t\t\t\tcase (\"You have to enter integer in range -32768 to 32767\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue  = \" 32767 عليك ادخال عدد صحيح اكبر من 32768- و اقل من \";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"You have to enter integer in range -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue  = \" 9,223,372,036,854,775,807 عليك ادخال عدد صحيح اكبر من 9,223,372,036,854,775,808- و اقل من \";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			// This second group repeats the integer and float messages with "in" and a space added
			// at the end. These are separate keys, matched only when the caller passes that exact
			// ending, and their Arabic results also end with a space.
			workSpace.Write("\t\t\t\t\tcase (\"You have to enter integer in range -2,147,483,648 to 2,147,483,647 in \"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
            workSpace.Write("                        return TextValue  = \" عليك ادخال عدد صحيح اكبر من 2,147,483,648- و اقل من 2,147,483,647  في \";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"You have to enter float value in \"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
            workSpace.Write("                        return TextValue  = \" عليك ادخال عدد عشـــري  في \";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"You have to enter integer in range -32768 to 32767 in \"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
            workSpace.Write("                        return TextValue  = \" عليك ادخال عدد صحيح اكبر من 32768- و اقل من 32767  في \";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"You have to enter integer in range -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807 in \"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue  = \" عليك ادخال عدد صحيح اكبر من 9,223,372,036,854,775,808- و اقل من 9,223,372,036,854,775,807  في \";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			// The date and time format patterns are copied into the Arabic results unchanged, so
			// the pattern the user sees is the same in both languages.
			workSpace.Write("\t\t\t\t\tcase (\"DateTime format should be tt hh:mm dd/MM/yyyy in \"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue  = \" في tt hh:mm dd/MM/yyyy يجب ان تكون هيئة الوقت و التاريخ \";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"Date format should be dd/MM/yyyy in \"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue  = \" في dd/MM/yyyy يجب ان تكون هيئة التاريخ \";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			// The Time key is the DateTime key without its date part. Each is matched as a whole
			// string, so neither key catches the other's input.
			workSpace.Write("\t\t\t\t\tcase (\"Time format should be tt hh:mm in \"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue  = \" في tt hh:mm يجب ان تكون هيئة الوقت  \";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			// This line writes a comment into the generated switch. It separates the validation
			// messages above from the interface strings below and has no effect on matching.
			workSpace.Write("\t\t\t\t\t//..........................\r\n");


			// From here on the keys are Arabic interface strings. A case that returns its own key
			// gives the same result as having no case at all, because unmatched text is also
			// returned unchanged; the cases that differ are the ones that normalise a spelling.
			workSpace.Write("\t\t\t\t\tcase (\"عليك اعادة تشغيل النظام \"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue  = \"عليك اعادة تشغيل النظام \";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			// In this branch the text stays the same; only the en-US branch changes it, where the
			// same key returns an English sentence.
			workSpace.Write("\t\t\t\t\tcase (\"تمت عملية تطبيق الاعدادات للنظام بنجاح\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"تمت عملية تطبيق الاعدادات للنظام بنجاح\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اضافة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"اضافة\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			// The second add spelling is mapped to the first one. Removing this case would let
			// that spelling fall through unchanged, so callers would get two different forms of
			// the same label under ar-JO.
			workSpace.Write("\t\t\t\t\tcase (\"إضافة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"اضافة\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"طباعة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"طباعة\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"حذف\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"حذف\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"تعديل\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"تعديل\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"ملف\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"ملف\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"بحث\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"بحث\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"مسح\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"مسح\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"الرقم\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"الرقم\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اختيار\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"اختيار\";\r\n");  
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\t\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"صلاحيات المستخدمين\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"صلاحيات المستخدمين\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"تمت الإضافة بنجاح\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"تمت الإضافة بنجاح\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			// The two added-successfully keys differ by a single letter. Both return the spelling
			// of the first key of the pair, and the en-US branch maps both to Added Successfully.
			workSpace.Write("\t\t\t\t\tcase (\"تمت الاضافة بنجاح\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"تمت الإضافة بنجاح\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"تم التعديل بنجاح\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"تم التعديل بنجاح\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"تم الحذف بنجاح\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"تم الحذف بنجاح\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			// The key ends with an Arabic question mark that is part of the match. A caller
			// passing the sentence with a Latin question mark, or with none, gets its own text
			// back in either language.
			workSpace.Write("\t\t\t\t\tcase (\"هل أنت متأكد من أنك تريد الحذف؟\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"هل أنت متأكد من أنك تريد الحذف؟\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"تحذير\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"تحذير\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذا العنصر\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"لا تستطيع حذف هذا العنصر\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			// These two long keys must match character for character, including the comma with no
			// space after it. Any change to the text callers pass needs the same change here, in
			// the en-US branch, and in RunExe's copy.
			workSpace.Write("\t\t\t\t\tcase (\"غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"غير موجود\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"غير موجود\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			// The two choose-first keys differ only by their trailing dots. Both are listed so
			// that either form maps, and the en-US branch returns choose First for both.
			workSpace.Write("\t\t\t\t\tcase (\"عليك الاختيار أولا..\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"عليك الاختيار أولا..\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"عليك الاختيار أولا\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"عليك الاختيار أولا\";\r\n");  
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"يجب عليك البحث و الاختيار\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"يجب عليك البحث و الاختيار\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"الرجاء إختيار الدرجة التي تريد الاضافة تحتها\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"الرجاء إختيار الدرجة التي تريد الاضافة تحتها\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			// The longer cannot-delete key begins with the same words as the shorter one above,
			// but matching is by whole string, not by prefix, so each input reaches only its own
			// case.
			workSpace.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذا العنصر لأنه مستخدم في أماكن أخرى\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"لا تستطيع حذف هذا العنصر لأنه مستخدم في أماكن أخرى\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"خطأ في التصميم, لا يوجد نموذج تابع لهذه العملية\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"خطأ في التصميم, لا يوجد نموذج تابع لهذه العملية\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"قيمة غير صحيحة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"قيمة غير صحيحة\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"تمت العملية بنجاح\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"تمت العملية بنجاح\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\t\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"خطأ في معلومات الدخول\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"خطأ في معلومات الدخول\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذه الوظيفة لأنها مستعملة من قبل مستخدم\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"لا تستطيع حذف هذه الوظيفة لأنها مستعملة من قبل مستخدم\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"موجود أصلا\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"موجود أصلا\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\t\r\n");
			// This padded key returns its text with the padding kept, unlike the padded user and
			// role headings further down. The en-US branch maps it to Users Roles, the same result
			// as the unpadded user-permissions key.
			workSpace.Write("\t\t\t\t\tcase (\"وظائـــــف المستخدميـــــن\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"وظائـــــف المستخدميـــــن\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"الوظائف\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"الوظائف\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اضافة وظيفة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"اضافة وظيفة\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"ملف الوظيفة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"ملف الوظيفة\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"المستخدمين في هذه الوظيفة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"المستخدمين في هذه الوظيفة\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"المستخدمين في غير هذه الوظيفة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"المستخدمين في غير هذه الوظيفة\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اضافة مستخدم\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"اضافة مستخدم\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"ملف مستخدم\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"ملف مستخدم\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اسم المستخدم\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"اسم المستخدم\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"كلمة السر\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"كلمة السر\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"الاسم الكامل\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"الاسم الكامل\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			// Keys padded with elongation characters return the unpadded word, so a heading stored
			// in stretched form comes back in plain form. The en-US branch maps the same padded
			// keys to User and Role.
			workSpace.Write("\t\t\t\t\tcase (\"المســـــتـــــخدم\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"المستخدم\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"الوظيــــــــفـــــــة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"الوظيفة\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اسم الوظيفة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"اسم الوظيفة\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اضافة صلاحيات\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"اضافة صلاحيات\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اخفاء صلاحيات\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"اخفاء صلاحيات\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"الصلاحيات المختارة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"الصلاحيات المختارة\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"الصلاحيات المتوفرة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"الصلاحيات المتوفرة\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اسم الصلاحية\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"اسم الصلاحية\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"التأثير\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"التأثير\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"شرط السجل\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"شرط السجل\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"شرط الحقل\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"شرط الحقل\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"بدون\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"بدون\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"شرط\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"شرط\";\r\n");
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\t\r\n");  
			workSpace.Write("\t\t\t\t}\r\n"); 
			workSpace.Write("\t\t\t}\r\n"); 
			// This writes a separator comment between the if block and its else. A comment between
			// them does not break the if / else-if chain.
			workSpace.Write("\t\t\t\t//*********************************************************************************\r\n"); 
			// The en-US branch maps Arabic keys to English and has no validation cases. English
			// messages therefore fall through and are returned as passed. For example, the Arabic
			// key for delete returns Delete here, while under ar-JO it returns the key itself.
			workSpace.Write("\t\t\telse if (Lang == \"en-US\")\r\n"); 
			workSpace.Write("\t\t\t{\r\n"); 

			// The same exact-match rules apply as in the Arabic switch. Labels only need to be
			// unique within this switch, so a key may appear in both branches with different
			// results.
			workSpace.Write("\t\t\t\tswitch (TextValue)\r\n"); 
			workSpace.Write("\t\t\t\t{\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"تمت عملية تطبيق الاعدادات للنظام بنجاح\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			// This text is returned exactly as written, including its trailing space, so callers
			// comparing the result with a literal must use the same characters.
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Defualt Configuration Applied Successfully \";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"عليك اعادة تشغيل النظام \"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"You Must Restart The System\";\r\n"); 
			// Writes only an empty line inside the generated case block; the return above already
			// ends the case.
			workSpace.Write("\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اضافة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Add\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"إضافة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Add\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"طباعة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Print\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"تعديل\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Edit\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"حذف\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Delete\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"ملف\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			// Mappings are fixed whole strings, not word-by-word translations: the key returning
			// Open here also begins the longer keys that return Edit Role and Edit User, and each
			// is matched on its own.
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Open\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"بحث\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Search\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"مسح\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Clear\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\t\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"الرقم\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"ID\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اختيار\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Select\";\r\n");  
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\t\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"صلاحيات المستخدمين\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Users Roles\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"تمت الإضافة بنجاح\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Added Successfully\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"تمت الاضافة بنجاح\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Added Successfully\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"تم التعديل بنجاح\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Updated Successfully\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"تم الحذف بنجاح\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Deleted Successfully\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"هل أنت متأكد من أنك تريد الحذف؟\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Are you sure you want to delete?\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"تحذير\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Warning!\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذا العنصر\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Can't Delete this item\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			// The two English results for the long field messages are fixed sentences ending in
			// "field" with no trailing space, so any text a caller appends after them needs its
			// own separator.
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Disable , you have to put initial value for this field\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Unvisible , you have to put initial value for this field\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"غير موجود\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Not Exist\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"عليك الاختيار أولا..\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"choose First\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"عليك الاختيار أولا\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"choose First\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"يجب عليك البحث و الاختيار\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"You have to choose and search\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"الرجاء إختيار الدرجة التي تريد الاضافة تحتها\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Please select the level that you want to add to it\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذا العنصر لأنه مستخدم في أماكن أخرى\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Can't delete this item becouse it is used in another places\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"خطأ في التصميم, لا يوجد نموذج تابع لهذه العملية\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Incorrect in design, there is no form for this process\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"قيمة غير صحيحة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Incorrect value\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"تمت العملية بنجاح\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Completed Successfully\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\t\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"خطأ في معلومات الدخول\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Incorrect login data\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذه الوظيفة لأنها مستعملة من قبل مستخدم\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"You can't delete this permission becouse it used by another user\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"موجود أصلا\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Already Exist\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\t\r\n");
			// The keys from here on that return Exit, To, From, All, Login, Language, Navigators
			// and Open Windows have no case in the ar-JO branch, so under ar-JO those Arabic
			// inputs come back unchanged.
			workSpace.Write("\t\t\t\t\tcase (\"خروج\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Exit\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\t\r\n");
			// To and From are single short keys. They match only when the whole string is exactly
			// that word, so a label with extra spaces or a trailing colon is returned
			// untranslated.
			workSpace.Write("\t\t\t\t\tcase (\"الى\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"To\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\t\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"من\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"From\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"الكل\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"All\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\t\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"وظائـــــف المستخدميـــــن\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Users Roles\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"الوظائف\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Roles\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اضافة وظيفة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Add Role\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"ملف الوظيفة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Edit Role\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"المستخدمين في هذه الوظيفة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Users in this Role\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"المستخدمين في غير هذه الوظيفة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Users not in this Role\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اضافة مستخدم\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Add User\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"ملف مستخدم\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Edit User\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اسم المستخدم\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"UserName\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"كلمة السر\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Password\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"الاسم الكامل\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Full Name\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"المســـــتـــــخدم\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"User\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"الوظيــــــــفـــــــة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Role\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اسم الوظيفة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Role Name\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اضافة صلاحيات\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Add Permissions\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اخفاء صلاحيات\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Edit Permissions\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"الصلاحيات المختارة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Selected Permissions\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"الصلاحيات المتوفرة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Available Permissions\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اسم الصلاحية\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Permission Name\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"التأثير\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Effectiveness\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"شرط السجل\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Record Condition\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"شرط الحقل\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Field Condition\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"بدون\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Without\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"شرط\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Condition\";\r\n");
			// The // after the brace starts an empty comment in the generated file and changes
			// nothing.
			workSpace.Write("\t\t\t\t\t}//\r\n");
			workSpace.Write("\t\t\t\t\t\t\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"دخول\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Login\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"اللغة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Language\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"الكاشف\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Navigators\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\tcase (\"النوافذ المفتوحة\"):\r\n"); 
			workSpace.Write("\t\t\t\t\t{\r\n"); 
			workSpace.Write("\t\t\t\t\t\treturn TextValue = \"Open Windows\";\r\n"); 
			workSpace.Write("\t\t\t\t\t}\r\n");
			workSpace.Write("\t\t\t\t\t\r\n"); 
			workSpace.Write("\t\t\t\t}\r\n"); 
			workSpace.Write("\t\t\t}\r\n"); 
			// Both branches end here. This return is reached when Lang is neither known value or
			// no case matched, and it returns the parameter as passed. A null TextValue is allowed
			// in a string switch, matches no case, and comes back as null without an exception.
			workSpace.Write("\t\t\treturn TextValue;\r\n"); 
			workSpace.Write("\t\t}\r\n");
			// Fills the static report fields from ReportSettings.txt in the process's current
			// working directory, which is not necessarily the executable's folder, so the result
			// depends on where the application was started. There is no try block, so a missing
			// file, a non-boolean flag or too few fields throws to the caller.
			workSpace.Write("public static void LoadReportSettings()\r\n");
			workSpace.Write("        {\r\n");
			workSpace.Write("            string file;\r\n");
			workSpace.Write("\r\n");
			// The \\\\ in this generator literal becomes \\ in the emitted source and a single
			// backslash at runtime. With a current directory of C:\App, the file read is
			// C:\App\ReportSettings.txt. The explicit Dispose inside the using block is followed
			// by the using's own Dispose; a second Dispose on a StreamReader has no further
			// effect.
			workSpace.Write("            using (StreamReader sr = File.OpenText(System.IO.Directory.GetCurrentDirectory() + \"\\\\ReportSettings.txt\"))\r\n");
			workSpace.Write("            {\r\n");
			// ReadToEnd returns the whole file as one string, including any final line break,
			// which is why the last field is trimmed when it is parsed.
			workSpace.Write("                file = sr.ReadToEnd();\r\n");
			workSpace.Write("                sr.Dispose();\r\n");
			workSpace.Write("            }\r\n");
			// Only an empty file triggers the default. In that case the new line is written and
			// read back, but parsing happens only in the else branch, so on this call the fields
			// keep their earlier values; a later call parses the written defaults.
			workSpace.Write("            if (file == \"\")\r\n");
			workSpace.Write("            {\r\n");
			// For a current directory of C:\App the default line is
			// C:\App\header.jpg;true;true;true;C:\App\footer.jpg, the same five-field layout the
			// parser expects, with all three flags true.
			workSpace.Write("                string str = System.IO.Directory.GetCurrentDirectory() + \"\\\\header.jpg;true;true;true;\" + System.IO.Directory.GetCurrentDirectory() + \"\\\\footer.jpg\";\r\n");
			// WriteAllLines replaces the file's contents and adds a line break after the single
			// line; the Trim on the footer path removes that break when the line is parsed.
			workSpace.Write("                File.WriteAllLines(System.IO.Directory.GetCurrentDirectory() + \"\\\\ReportSettings.txt\", new string[] { str });\r\n");
			workSpace.Write("\r\n");
			// The file is reopened after writing, so file ends up holding the text just written
			// rather than the empty string.
			workSpace.Write("                using (StreamReader sr = File.OpenText(System.IO.Directory.GetCurrentDirectory() + \"\\\\ReportSettings.txt\"))\r\n");
			workSpace.Write("                {\r\n");
			workSpace.Write("\r\n");
			workSpace.Write("                    file = sr.ReadToEnd();\r\n");
			workSpace.Write("                    sr.Dispose();\r\n");
			workSpace.Write("                }\r\n");
			workSpace.Write("            }\r\n");
			workSpace.Write("            else\r\n");
			workSpace.Write("            {\r\n");
			// Fields by position: 0 header path, 1 show page, 2 show date, 3 show image, 4 footer
			// path. For example, header.jpg;true;false;true;footer.jpg gives page true, date
			// false, image true and sets the footer path. A semicolon inside a path would shift
			// every later field.
			workSpace.Write("                object[] parts = file.Split(';');\r\n");
			workSpace.Write("                headerPic = parts[0].ToString();\r\n");
			// Convert.ToBoolean on the text accepts true or false in any letter case; other text,
			// such as yes or 1, throws FormatException, and nothing here catches it.
			workSpace.Write("                page = Convert.ToBoolean(parts[1]);\r\n");
			workSpace.Write("                date = Convert.ToBoolean(parts[2]);\r\n");
			workSpace.Write("                image = Convert.ToBoolean(parts[3]);\r\n");
			workSpace.Write("                if (image)\r\n");
			// The footer path is read only when the image flag is true, so a line whose fourth
			// field is false needs no fifth field, and footerPic then keeps whatever value it held
			// before.
			workSpace.Write("                    footerPic = parts[4].ToString().Trim();\r\n");
			workSpace.Write("            }\r\n");
			workSpace.Write("\r\n");
			workSpace.Write("          \r\n");
			workSpace.Write("        }\r\n");
			// Applies the settings to an already loaded StiReport. The report must define the
			// dictionary variables MyHeader and MyFooter, and the first component of its first
			// page must be a page footer band holding components named txtDate and txtPage.
			workSpace.Write(" public static void GetReportSettings(StiReport rep)\r\n");
			workSpace.Write("        {\r\n");
			workSpace.Write("            string file;\r\n");
			workSpace.Write("\r\n");
			workSpace.Write("            using (StreamReader sr = File.OpenText(System.IO.Directory.GetCurrentDirectory() + \"\\\\ReportSettings.txt\"))\r\n");
			workSpace.Write("            {\r\n");
			workSpace.Write("                file = sr.ReadToEnd();\r\n");
			workSpace.Write("                sr.Dispose();\r\n");
			workSpace.Write("            }\r\n");
			// This defaulting step is the same as in LoadReportSettings, but here the parse below
			// runs in every case, so defaults written now are applied to the report on this same
			// call.
			workSpace.Write("            if (file == \"\")\r\n");
			workSpace.Write("            {\r\n");
			workSpace.Write("                string str = System.IO.Directory.GetCurrentDirectory() + \"\\\\header.jpg;true;true;true;\" + System.IO.Directory.GetCurrentDirectory() + \"\\\\footer.jpg\";\r\n");
			workSpace.Write("                File.WriteAllLines(System.IO.Directory.GetCurrentDirectory() + \"\\\\ReportSettings.txt\", new string[] { str });\r\n");
			workSpace.Write("\r\n");
			workSpace.Write("                using (StreamReader sr = File.OpenText(System.IO.Directory.GetCurrentDirectory() + \"\\\\ReportSettings.txt\"))\r\n");
			workSpace.Write("                {\r\n");
			workSpace.Write("\r\n");
			workSpace.Write("                    file = sr.ReadToEnd();\r\n");
			workSpace.Write("                    sr.Dispose();\r\n");
			workSpace.Write("                }\r\n");
			workSpace.Write("            }\r\n");
			workSpace.Write("\r\n");
			// Parsing and all report edits share one try block. An exception at any step, such as
			// a missing image file or a first component that is not a footer band, is caught and
			// discarded. The remaining steps are skipped and the method returns normally with the
			// report only partly updated.
			workSpace.Write("            try\r\n");
			workSpace.Write("            {\r\n");
			// Split returns strings stored here as objects. ToString gives each string back, and
			// Convert.ToBoolean reads the same string value through the object.
			workSpace.Write("                object[] parts = file.Split(';');\r\n");
			workSpace.Write("                headerPic = parts[0].ToString();\r\n");
			workSpace.Write("                page = Convert.ToBoolean(parts[1]);\r\n");
			workSpace.Write("                date = Convert.ToBoolean(parts[2]);\r\n");
			workSpace.Write("                image = Convert.ToBoolean(parts[3]);\r\n");
			workSpace.Write("                if (image)\r\n");
			workSpace.Write("                    footerPic = parts[4].ToString().Trim();\r\n");
			workSpace.Write("\r\n");
			// The header image is loaded from the first field and assigned to MyHeader regardless
			// of the flags; only the footer image depends on ShowImage.
			workSpace.Write("                rep.Dictionary.Variables[\"MyHeader\"].ValueObject = new Bitmap(HeaderPicture);\r\n");
			// A hidden date or page number is handled by setting that component's width to 0, not
			// by removing it, and only when the flag is false. A true flag leaves the width set in
			// the report template.
			workSpace.Write("                if (!ShowDate)\r\n");
			workSpace.Write("                    ((Stimulsoft.Report.Components.StiPageFooterBand)(rep.Pages[0].Components[0])).Components[\"txtDate\"].Width = 0;\r\n");
			workSpace.Write("                if (!ShowPage)\r\n");
			workSpace.Write("                    ((Stimulsoft.Report.Components.StiPageFooterBand)(rep.Pages[0].Components[0])).Components[\"txtPage\"].Width = 0;\r\n");
			// ShowImage reads the field just parsed, so FooterPicture here is the trimmed fifth
			// field from this same read of the file.
			workSpace.Write("                if (ShowImage)\r\n");
			workSpace.Write("                    rep.Dictionary.Variables[\"MyFooter\"].ValueObject = new Bitmap(FooterPicture);\r\n");
			workSpace.Write("            }\r\n");
			workSpace.Write("            catch (Exception ex)\r\n");
			workSpace.Write("            {\r\n");
			workSpace.Write("            }\r\n");
			workSpace.Write("        }\r\n");
			workSpace.Write("\t}\r\n"); 
			workSpace.Write("}\r\n");
            // Close is called once, after the namespace's closing brace has been written; any
            // further generated text has to be written before this call.
            workSpace.Close(); 
            
		}
	/// <summary>
	/// Produces the same Language.cs text as Run, but into an EXEWorkSpace, and returns the
	/// workspace's OutputCode instead of writing to a chosen folder. Every Write here mirrors one
	/// in Run, so a change to the generated class must be made in both methods to keep the two
	/// outputs identical.
	/// </summary>
	public ArrayList RunExe()
			{
				// Declared outside the try so it is still in scope for the return after the try
				// block.
				EXEWorkSpace exeWorkSpace = new EXEWorkSpace();
				try
				{
					// StartNewWorkSpace must run before the first Write. The name given here is
					// the only file name this method uses; the result reaches the caller through
					// OutputCode rather than through a path.
					exeWorkSpace.StartNewWorkSpace("Language.cs");
					
					// These usings must stay the same as Run's. The generated class needs
					// System.IO, System.Drawing and Stimulsoft.Report for its file reading, Bitmap
					// and StiReport uses.
					exeWorkSpace.Write("using System;\r\n"); 
			exeWorkSpace.Write("using System.IO;\r\n"); 
			exeWorkSpace.Write("using System.Threading;\r\n"); 
			exeWorkSpace.Write("using System.Drawing;\r\n"); 
			exeWorkSpace.Write("using System.Collections;\r\n"); 
			exeWorkSpace.Write("using System.ComponentModel;\r\n"); 
			exeWorkSpace.Write("using System.Windows.Forms;\r\n"); 
			exeWorkSpace.Write("using System.Data;\r\n"); 
			exeWorkSpace.Write("using BLProvider;\r\n"); 
			exeWorkSpace.Write("using Stimulsoft.Base;\r\n"); 
			exeWorkSpace.Write("using Stimulsoft.Report;\r\n"); 
			exeWorkSpace.Write("using System.Drawing;\r\n"); 
			exeWorkSpace.Write("\r\n"); 
			exeWorkSpace.Write("namespace WinUI\r\n"); 
			exeWorkSpace.Write("{\r\n"); 
			exeWorkSpace.Write("\t/// <summary>\r\n"); 
			exeWorkSpace.Write("\t/// Summary description for Language.\r\n"); 
			exeWorkSpace.Write("\t/// </summary>\r\n"); 
			exeWorkSpace.Write("\tpublic class Language\r\n"); 
			exeWorkSpace.Write("\t{\r\n");
			// Read when RunExe runs, as in Run. The resulting value is written into the emitted
			// field initializer and is not looked up again by the generated program.
			if (SystemDictionary.Internationalization.RightToLeft ==1)
			{
				exeWorkSpace.Write("\t\t\tpublic static string Lang = \"ar-JO\";\r\n");
			}
			else
			{
				exeWorkSpace.Write("\t\t\tpublic static string Lang = \"en-US\";\r\n");
			}
			exeWorkSpace.Write("\t\t\r\n"); 
			exeWorkSpace.Write("\t\tpublic static string StringValue;\r\n"); 
			exeWorkSpace.Write("\t\tprivate static string headerPic;\r\n");
			exeWorkSpace.Write("        private static string footerPic;\r\n");
			exeWorkSpace.Write("        private static bool page;\r\n");
			exeWorkSpace.Write("        private static bool date;\r\n");
			exeWorkSpace.Write("\t\tprivate static bool image;\r\n");
			
			exeWorkSpace.Write("\t\tpublic Language()\r\n"); 
			exeWorkSpace.Write("\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t//\r\n"); 
			exeWorkSpace.Write("\t\t\t// TODO: Add constructor logic here\r\n"); 
			exeWorkSpace.Write("\t\t\t//\r\n"); 
			exeWorkSpace.Write("\t\t}\r\n"); 
			exeWorkSpace.Write("\t\tpublic static string HeaderPicture\r\n");
			exeWorkSpace.Write("        {\r\n");
			exeWorkSpace.Write("            get\r\n");
			exeWorkSpace.Write("            {\r\n");
			exeWorkSpace.Write("                return headerPic;\r\n");
			exeWorkSpace.Write("            }\r\n");
			exeWorkSpace.Write("            set\r\n");
			exeWorkSpace.Write("            {\r\n");
			exeWorkSpace.Write("                headerPic = value;\r\n");
			exeWorkSpace.Write("            }\r\n");
			exeWorkSpace.Write("        }\r\n");


			exeWorkSpace.Write("        public static string FooterPicture\r\n");
			exeWorkSpace.Write("        {\r\n");
			exeWorkSpace.Write("            get\r\n");
			exeWorkSpace.Write("            {\r\n");
			exeWorkSpace.Write("                return footerPic;\r\n");
			exeWorkSpace.Write("            }\r\n");
			exeWorkSpace.Write("            set\r\n");
			exeWorkSpace.Write("            {\r\n");
			exeWorkSpace.Write("                footerPic = value;\r\n");
			exeWorkSpace.Write("            }\r\n");
			exeWorkSpace.Write("        }\r\n");

			exeWorkSpace.Write("        public static bool ShowPage\r\n");
			exeWorkSpace.Write("        {\r\n");
			exeWorkSpace.Write("            get\r\n");
			exeWorkSpace.Write("            {\r\n");
			exeWorkSpace.Write("                return page;\r\n");
			exeWorkSpace.Write("            }\r\n");
			exeWorkSpace.Write("            set\r\n");
			exeWorkSpace.Write("            {\r\n");
			exeWorkSpace.Write("                page = value;\r\n");
			exeWorkSpace.Write("            }\r\n");
			exeWorkSpace.Write("        }\r\n");

			exeWorkSpace.Write("        public static bool ShowDate\r\n");
			exeWorkSpace.Write("        {\r\n");
			exeWorkSpace.Write("            get\r\n");
			exeWorkSpace.Write("            {\r\n");
			exeWorkSpace.Write("                return date;\r\n");
			exeWorkSpace.Write("            }\r\n");
			exeWorkSpace.Write("            set\r\n");
			exeWorkSpace.Write("            {\r\n");
			exeWorkSpace.Write("                date = value;\r\n");
			exeWorkSpace.Write("            }\r\n");
			exeWorkSpace.Write("        }\r\n");

			exeWorkSpace.Write("        public static bool ShowImage\r\n");
			exeWorkSpace.Write("        {\r\n");
			exeWorkSpace.Write("            get\r\n");
			exeWorkSpace.Write("            {\r\n");
			exeWorkSpace.Write("                return image;\r\n");
			exeWorkSpace.Write("            }\r\n");
			exeWorkSpace.Write("            set\r\n");
			exeWorkSpace.Write("            {\r\n");
			exeWorkSpace.Write("                image = value;\r\n");
			exeWorkSpace.Write("            }\r\n");
			exeWorkSpace.Write("        }\r\n");
			
			// In this copy the setter is emitted before the getter; C# accepts the accessors in
			// either order, and the behaviour is the same as in Run's copy.
			exeWorkSpace.Write("\t\tpublic static string DefaultLanguage\r\n"); 
			exeWorkSpace.Write("\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\tset\r\n"); 
			exeWorkSpace.Write("\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\tLang = value;\r\n"); 
			exeWorkSpace.Write("\t\t\t}\r\n"); 
			exeWorkSpace.Write("\t\t\tget\r\n"); 
			exeWorkSpace.Write("\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\treturn Lang;\r\n"); 
			exeWorkSpace.Write("\t\t\t}\r\n"); 
			exeWorkSpace.Write("\t\t}\r\n"); 
			// The if on ar-JO and the else-if on en-US must keep the same case lists as Run's
			// copy. Otherwise the two generators would produce applications that translate
			// differently.
			exeWorkSpace.Write("\t\tpublic static string Translate(string TextValue)\r\n"); 
			exeWorkSpace.Write("\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\r\n"); 
			exeWorkSpace.Write("\t\tif (Lang == \"ar-JO\")\r\n"); 
			exeWorkSpace.Write("\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\tswitch (TextValue)\r\n"); 
			exeWorkSpace.Write("\t\t\t\t{\r\n");
			exeWorkSpace.Write("\t\t\t\t    //Validation messages....\r\n");   
			// This first group's keys are the English validation texts, and they are matched only
			// while Lang is ar-JO.
			exeWorkSpace.Write("\t\t\t\t    case (\"You have to select item\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue  = \"عليك اختيار عنصر \";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"You have to enter a value with Length less than \"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue  = \" عليك ادخال قيمة لا يزيد طولها عن \";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"You have to enter float value\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue  = \"عليك ادخال قيمة عشــرية \";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"You have to enter integer in range -2,147,483,648 to 2,147,483,647\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			// The Arabic result is returned exactly as listed. Translate substitutes no numbers at
			// runtime, so the bounds stay exactly as they appear in this text.
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue  = \" 2,147,483,647 عليك ادخال عدد صحيح اكبر من 2,147,483,648- و اقل من \";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			
			exeWorkSpace.Write("\t\t\t\t\tcase (\"You have to enter integer in range -32768 to 32767\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue  = \" 32767 عليك ادخال عدد صحيح اكبر من 32768- و اقل من \";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"You have to enter integer in range -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue  = \" 9,223,372,036,854,775,807 عليك ادخال عدد صحيح اكبر من 9,223,372,036,854,775,808- و اقل من \";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"You have to enter integer in range -2,147,483,648 to 2,147,483,647 in \"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
            exeWorkSpace.Write("                        return TextValue  = \" عليك ادخال عدد صحيح اكبر من 2,147,483,648- و اقل من 2,147,483,647  في \";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"You have to enter float value in \"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
            exeWorkSpace.Write("                        return TextValue  = \" عليك ادخال عدد عشـــري  في \";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"You have to enter integer in range -32768 to 32767 in \"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
            exeWorkSpace.Write("                        return TextValue  = \" عليك ادخال عدد صحيح اكبر من 32768- و اقل من 32767  في \";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"You have to enter integer in range -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807 in \"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue  = \" عليك ادخال عدد صحيح اكبر من 9,223,372,036,854,775,808- و اقل من 9,223,372,036,854,775,807  في \";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			// The DateTime, Date and Time keys are three independent cases. Their written order
			// does not matter, because each input matches at most one label.
			exeWorkSpace.Write("\t\t\t\t\tcase (\"DateTime format should be tt hh:mm dd/MM/yyyy in \"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue  = \" في tt hh:mm dd/MM/yyyy يجب ان تكون هيئة الوقت و التاريخ \";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"Date format should be dd/MM/yyyy in \"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue  = \" في dd/MM/yyyy يجب ان تكون هيئة التاريخ \";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"Time format should be tt hh:mm in \"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue  = \" في tt hh:mm يجب ان تكون هيئة الوقت  \";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\t//..........................\r\n");


			// The restart key and its Arabic result both end with a space. The en-US branch
			// returns You Must Restart The System with no trailing space.
			exeWorkSpace.Write("\t\t\t\t\tcase (\"عليك اعادة تشغيل النظام \"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue  = \"عليك اعادة تشغيل النظام \";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"تمت عملية تطبيق الاعدادات للنظام بنجاح\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"تمت عملية تطبيق الاعدادات للنظام بنجاح\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اضافة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"اضافة\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			// Both add spellings appear as separate cases here too. Dropping either one would let
			// that spelling pass through unchanged instead of being returned in the other
			// spelling.
			exeWorkSpace.Write("\t\t\t\t\tcase (\"إضافة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"اضافة\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"طباعة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"طباعة\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"حذف\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"حذف\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"تعديل\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"تعديل\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"ملف\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"ملف\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"بحث\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"بحث\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"مسح\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"مسح\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الرقم\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"الرقم\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اختيار\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"اختيار\";\r\n");  
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\t\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"صلاحيات المستخدمين\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"صلاحيات المستخدمين\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"تمت الإضافة بنجاح\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"تمت الإضافة بنجاح\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			// Both added-successfully spellings return the first spelling, the same kind of
			// normalisation as for the two add keys.
			exeWorkSpace.Write("\t\t\t\t\tcase (\"تمت الاضافة بنجاح\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"تمت الإضافة بنجاح\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"تم التعديل بنجاح\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"تم التعديل بنجاح\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"تم الحذف بنجاح\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"تم الحذف بنجاح\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"هل أنت متأكد من أنك تريد الحذف؟\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"هل أنت متأكد من أنك تريد الحذف؟\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"تحذير\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"تحذير\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذا العنصر\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"لا تستطيع حذف هذا العنصر\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"غير موجود\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"غير موجود\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"عليك الاختيار أولا..\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"عليك الاختيار أولا..\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"عليك الاختيار أولا\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"عليك الاختيار أولا\";\r\n");  
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"يجب عليك البحث و الاختيار\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"يجب عليك البحث و الاختيار\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الرجاء إختيار الدرجة التي تريد الاضافة تحتها\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"الرجاء إختيار الدرجة التي تريد الاضافة تحتها\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذا العنصر لأنه مستخدم في أماكن أخرى\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"لا تستطيع حذف هذا العنصر لأنه مستخدم في أماكن أخرى\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"خطأ في التصميم, لا يوجد نموذج تابع لهذه العملية\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"خطأ في التصميم, لا يوجد نموذج تابع لهذه العملية\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"قيمة غير صحيحة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"قيمة غير صحيحة\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"تمت العملية بنجاح\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"تمت العملية بنجاح\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\t\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"خطأ في معلومات الدخول\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"خطأ في معلومات الدخول\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذه الوظيفة لأنها مستعملة من قبل مستخدم\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"لا تستطيع حذف هذه الوظيفة لأنها مستعملة من قبل مستخدم\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"موجود أصلا\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"موجود أصلا\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\t\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"وظائـــــف المستخدميـــــن\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"وظائـــــف المستخدميـــــن\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الوظائف\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"الوظائف\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اضافة وظيفة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"اضافة وظيفة\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"ملف الوظيفة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"ملف الوظيفة\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"المستخدمين في هذه الوظيفة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"المستخدمين في هذه الوظيفة\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"المستخدمين في غير هذه الوظيفة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"المستخدمين في غير هذه الوظيفة\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اضافة مستخدم\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"اضافة مستخدم\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"ملف مستخدم\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"ملف مستخدم\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اسم المستخدم\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"اسم المستخدم\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"كلمة السر\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"كلمة السر\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الاسم الكامل\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"الاسم الكامل\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"المســـــتـــــخدم\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"المستخدم\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الوظيــــــــفـــــــة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"الوظيفة\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اسم الوظيفة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"اسم الوظيفة\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اضافة صلاحيات\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"اضافة صلاحيات\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اخفاء صلاحيات\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"اخفاء صلاحيات\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الصلاحيات المختارة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"الصلاحيات المختارة\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الصلاحيات المتوفرة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"الصلاحيات المتوفرة\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اسم الصلاحية\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"اسم الصلاحية\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"التأثير\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"التأثير\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"شرط السجل\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"شرط السجل\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"شرط الحقل\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"شرط الحقل\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"بدون\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"بدون\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			// The short condition key matches only as a whole string, so it does not catch the
			// longer record-condition and field-condition keys above it.
			exeWorkSpace.Write("\t\t\t\t\tcase (\"شرط\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"شرط\";\r\n");
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\t\r\n");  
			exeWorkSpace.Write("\t\t\t\t}\r\n"); 
			exeWorkSpace.Write("\t\t\t}\r\n"); 
			exeWorkSpace.Write("\t\t\t\t//*********************************************************************************\r\n"); 
			// Unlike the ar-JO branch, this one has no validation cases, so an English message
			// reaching it goes to the final return untouched.
			exeWorkSpace.Write("\t\t\telse if (Lang == \"en-US\")\r\n"); 
			exeWorkSpace.Write("\t\t\t{\r\n"); 

			exeWorkSpace.Write("\t\t\t\tswitch (TextValue)\r\n"); 
			exeWorkSpace.Write("\t\t\t\t{\r\n");
			// This branch lists the applied-settings key before the restart key, the opposite of
			// the Arabic branch. The order of cases inside a switch does not affect which case
			// runs.
			exeWorkSpace.Write("\t\t\t\t\tcase (\"تمت عملية تطبيق الاعدادات للنظام بنجاح\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Defualt Configuration Applied Successfully \";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"عليك اعادة تشغيل النظام \"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"You Must Restart The System\";\r\n"); 
			exeWorkSpace.Write("\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اضافة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Add\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"إضافة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Add\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"طباعة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Print\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"تعديل\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Edit\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"حذف\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Delete\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"ملف\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Open\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"بحث\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Search\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"مسح\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Clear\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\t\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الرقم\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"ID\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اختيار\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Select\";\r\n");  
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\t\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"صلاحيات المستخدمين\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Users Roles\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"تمت الإضافة بنجاح\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Added Successfully\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"تمت الاضافة بنجاح\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Added Successfully\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"تم التعديل بنجاح\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Updated Successfully\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"تم الحذف بنجاح\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Deleted Successfully\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"هل أنت متأكد من أنك تريد الحذف؟\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Are you sure you want to delete?\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"تحذير\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Warning!\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذا العنصر\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Can't Delete this item\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Disable , you have to put initial value for this field\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Unvisible , you have to put initial value for this field\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"غير موجود\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Not Exist\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"عليك الاختيار أولا..\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"choose First\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"عليك الاختيار أولا\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"choose First\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"يجب عليك البحث و الاختيار\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"You have to choose and search\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الرجاء إختيار الدرجة التي تريد الاضافة تحتها\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Please select the level that you want to add to it\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذا العنصر لأنه مستخدم في أماكن أخرى\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Can't delete this item becouse it is used in another places\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"خطأ في التصميم, لا يوجد نموذج تابع لهذه العملية\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Incorrect in design, there is no form for this process\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"قيمة غير صحيحة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Incorrect value\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"تمت العملية بنجاح\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Completed Successfully\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\t\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"خطأ في معلومات الدخول\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Incorrect login data\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذه الوظيفة لأنها مستعملة من قبل مستخدم\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"You can't delete this permission becouse it used by another user\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"موجود أصلا\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Already Exist\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\t\r\n");
			// These added keys have no case in the Arabic branch. A case is only needed there if
			// ar-JO should return something other than the key itself, since unmatched keys come
			// back unchanged anyway.
			exeWorkSpace.Write("\t\t\t\t\tcase (\"خروج\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Exit\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\t\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الى\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"To\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\t\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"من\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"From\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الكل\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"All\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\t\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"وظائـــــف المستخدميـــــن\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Users Roles\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الوظائف\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Roles\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اضافة وظيفة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Add Role\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"ملف الوظيفة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Edit Role\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"المستخدمين في هذه الوظيفة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Users in this Role\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"المستخدمين في غير هذه الوظيفة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Users not in this Role\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اضافة مستخدم\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Add User\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"ملف مستخدم\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Edit User\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اسم المستخدم\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"UserName\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"كلمة السر\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Password\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الاسم الكامل\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Full Name\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"المســـــتـــــخدم\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"User\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الوظيــــــــفـــــــة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Role\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اسم الوظيفة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Role Name\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اضافة صلاحيات\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Add Permissions\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اخفاء صلاحيات\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Edit Permissions\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الصلاحيات المختارة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Selected Permissions\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الصلاحيات المتوفرة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Available Permissions\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اسم الصلاحية\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Permission Name\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"التأثير\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Effectiveness\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"شرط السجل\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Record Condition\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"شرط الحقل\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Field Condition\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"بدون\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Without\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"شرط\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Condition\";\r\n");
			exeWorkSpace.Write("\t\t\t\t\t}//\r\n");
			exeWorkSpace.Write("\t\t\t\t\t\t\r\n");
			// Login, Language, Navigators and Open Windows are the last cases. A new en-US mapping
			// can go anywhere in this switch, as long as its key is not already a label here.
			exeWorkSpace.Write("\t\t\t\t\tcase (\"دخول\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Login\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"اللغة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Language\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"الكاشف\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Navigators\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\tcase (\"النوافذ المفتوحة\"):\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t{\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"Open Windows\";\r\n"); 
			exeWorkSpace.Write("\t\t\t\t\t}\r\n");
			exeWorkSpace.Write("\t\t\t\t\t\r\n"); 
			exeWorkSpace.Write("\t\t\t\t}\r\n"); 
			exeWorkSpace.Write("\t\t\t}\r\n"); 
			// Both branches end here, so the method returns a string for every input and throws no
			// exception for unknown text or a null argument.
			exeWorkSpace.Write("\t\t\treturn TextValue;\r\n"); 
			exeWorkSpace.Write("\t\t}\r\n");
			// Uses the same parsing rules as Run's copy. The field order 0 to 4 must stay the same
			// in both generators and in GetReportSettings, because all of them parse the same
			// file.
			exeWorkSpace.Write("public static void LoadReportSettings()\r\n");
			exeWorkSpace.Write("        {\r\n");
			exeWorkSpace.Write("            string file;\r\n");
			exeWorkSpace.Write("\r\n");
			exeWorkSpace.Write("            using (StreamReader sr = File.OpenText(System.IO.Directory.GetCurrentDirectory() + \"\\\\ReportSettings.txt\"))\r\n");
			exeWorkSpace.Write("            {\r\n");
			exeWorkSpace.Write("                file = sr.ReadToEnd();\r\n");
			exeWorkSpace.Write("                sr.Dispose();\r\n");
			exeWorkSpace.Write("            }\r\n");
			// Only a file with no characters at all is rewritten with defaults. A file holding
			// just a line break is not empty, so it goes to the parser, where the second field
			// does not exist and indexing it throws.
			exeWorkSpace.Write("            if (file == \"\")\r\n");
			exeWorkSpace.Write("            {\r\n");
			exeWorkSpace.Write("                string str = System.IO.Directory.GetCurrentDirectory() + \"\\\\header.jpg;true;true;true;\" + System.IO.Directory.GetCurrentDirectory() + \"\\\\footer.jpg\";\r\n");
			exeWorkSpace.Write("                File.WriteAllLines(System.IO.Directory.GetCurrentDirectory() + \"\\\\ReportSettings.txt\", new string[] { str });\r\n");
			exeWorkSpace.Write("\r\n");
			exeWorkSpace.Write("                using (StreamReader sr = File.OpenText(System.IO.Directory.GetCurrentDirectory() + \"\\\\ReportSettings.txt\"))\r\n");
			exeWorkSpace.Write("                {\r\n");
			exeWorkSpace.Write("\r\n");
			exeWorkSpace.Write("                    file = sr.ReadToEnd();\r\n");
			exeWorkSpace.Write("                    sr.Dispose();\r\n");
			exeWorkSpace.Write("                }\r\n");
			exeWorkSpace.Write("            }\r\n");
			exeWorkSpace.Write("            else\r\n");
			exeWorkSpace.Write("            {\r\n");
			// For defaults written in C:\App, splitting gives five parts: C:\App\header.jpg, true,
			// true, true, and C:\App\footer.jpg followed by a line break. All three flags become
			// true, and the footer path is set after trimming.
			exeWorkSpace.Write("                object[] parts = file.Split(';');\r\n");
			exeWorkSpace.Write("                headerPic = parts[0].ToString();\r\n");
			exeWorkSpace.Write("                page = Convert.ToBoolean(parts[1]);\r\n");
			exeWorkSpace.Write("                date = Convert.ToBoolean(parts[2]);\r\n");
			exeWorkSpace.Write("                image = Convert.ToBoolean(parts[3]);\r\n");
			// When the flag is false, parts[4] is never read, so a four-field line parses without
			// an index error.
			exeWorkSpace.Write("                if (image)\r\n");
			exeWorkSpace.Write("                    footerPic = parts[4].ToString().Trim();\r\n");
			exeWorkSpace.Write("            }\r\n");
			exeWorkSpace.Write("\r\n");
			exeWorkSpace.Write("          \r\n");
			exeWorkSpace.Write("        }\r\n");
			exeWorkSpace.Write(" public static void GetReportSettings(StiReport rep)\r\n");
			exeWorkSpace.Write("        {\r\n");
			exeWorkSpace.Write("            string file;\r\n");
			exeWorkSpace.Write("\r\n");
			// File access happens before the try block. A missing ReportSettings.txt or a read
			// error therefore throws to the caller of GetReportSettings, while only parsing and
			// report changes are covered by the catch.
			exeWorkSpace.Write("            using (StreamReader sr = File.OpenText(System.IO.Directory.GetCurrentDirectory() + \"\\\\ReportSettings.txt\"))\r\n");
			exeWorkSpace.Write("            {\r\n");
			exeWorkSpace.Write("                file = sr.ReadToEnd();\r\n");
			exeWorkSpace.Write("                sr.Dispose();\r\n");
			exeWorkSpace.Write("            }\r\n");
			exeWorkSpace.Write("            if (file == \"\")\r\n");
			exeWorkSpace.Write("            {\r\n");
			exeWorkSpace.Write("                string str = System.IO.Directory.GetCurrentDirectory() + \"\\\\header.jpg;true;true;true;\" + System.IO.Directory.GetCurrentDirectory() + \"\\\\footer.jpg\";\r\n");
			exeWorkSpace.Write("                File.WriteAllLines(System.IO.Directory.GetCurrentDirectory() + \"\\\\ReportSettings.txt\", new string[] { str });\r\n");
			exeWorkSpace.Write("\r\n");
			exeWorkSpace.Write("                using (StreamReader sr = File.OpenText(System.IO.Directory.GetCurrentDirectory() + \"\\\\ReportSettings.txt\"))\r\n");
			exeWorkSpace.Write("                {\r\n");
			exeWorkSpace.Write("\r\n");
			exeWorkSpace.Write("                    file = sr.ReadToEnd();\r\n");
			exeWorkSpace.Write("                    sr.Dispose();\r\n");
			exeWorkSpace.Write("                }\r\n");
			exeWorkSpace.Write("            }\r\n");
			exeWorkSpace.Write("\r\n");
			exeWorkSpace.Write("            try\r\n");
			exeWorkSpace.Write("            {\r\n");
			// Parsing is repeated here instead of calling LoadReportSettings, so the static fields
			// are refreshed from the file each time a report is prepared, replacing any values set
			// earlier through the properties.
			exeWorkSpace.Write("                object[] parts = file.Split(';');\r\n");
			exeWorkSpace.Write("                headerPic = parts[0].ToString();\r\n");
			exeWorkSpace.Write("                page = Convert.ToBoolean(parts[1]);\r\n");
			exeWorkSpace.Write("                date = Convert.ToBoolean(parts[2]);\r\n");
			exeWorkSpace.Write("                image = Convert.ToBoolean(parts[3]);\r\n");
			exeWorkSpace.Write("                if (image)\r\n");
			exeWorkSpace.Write("                    footerPic = parts[4].ToString().Trim();\r\n");
			exeWorkSpace.Write("\r\n");
			// new Bitmap opens the image file at the header path. A missing or unreadable file
			// throws, and the catch then skips the date, page and footer steps.
			exeWorkSpace.Write("                rep.Dictionary.Variables[\"MyHeader\"].ValueObject = new Bitmap(HeaderPicture);\r\n");
			exeWorkSpace.Write("                if (!ShowDate)\r\n");
			// The cast requires Pages[0].Components[0] to be a StiPageFooterBand. Any other
			// component there makes the cast throw, and the catch ends the method before the page
			// and footer steps. For example, with date false and page true, only txtDate gets
			// width 0.
			exeWorkSpace.Write("                    ((Stimulsoft.Report.Components.StiPageFooterBand)(rep.Pages[0].Components[0])).Components[\"txtDate\"].Width = 0;\r\n");
			exeWorkSpace.Write("                if (!ShowPage)\r\n");
			exeWorkSpace.Write("                    ((Stimulsoft.Report.Components.StiPageFooterBand)(rep.Pages[0].Components[0])).Components[\"txtPage\"].Width = 0;\r\n");
			exeWorkSpace.Write("                if (ShowImage)\r\n");
			exeWorkSpace.Write("                    rep.Dictionary.Variables[\"MyFooter\"].ValueObject = new Bitmap(FooterPicture);\r\n");
			exeWorkSpace.Write("            }\r\n");
			exeWorkSpace.Write("            catch (Exception ex)\r\n");
			exeWorkSpace.Write("            {\r\n");
			exeWorkSpace.Write("            }\r\n");
			exeWorkSpace.Write("        }\r\n");
			// The last two writes close the class and then the namespace, so text for any new
			// member must be written before them.
			exeWorkSpace.Write("\t}\r\n"); 
			exeWorkSpace.Write("}\r\n");
            // On the success path, Close runs before OutputCode is read by the return at the end
            // of the method.
            exeWorkSpace.Close(); 
				}
				catch(System.Exception ex)
				{
					// Error list layout: index 0 holds the marker string, index 1 the exception
					// message, index 2 the stack trace. It is returned in place of OutputCode, so
					// callers tell failure from success by checking the first item.
					ArrayList ErrorLog = new ArrayList();
					ErrorLog.Add("#$* Exception Occured *$#");
					ErrorLog.Add(ex.Message);
					ErrorLog.Add(ex.StackTrace);
					return ErrorLog;
				}
				// Reached only when every step inside the try finished without an exception.
				return exeWorkSpace.OutputCode;
			}
		}
}
