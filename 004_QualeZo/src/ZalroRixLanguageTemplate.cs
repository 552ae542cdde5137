/*
 * Writes the C# source of a class named Language in namespace WinUI, whose static Translate method
 * maps interface texts between Arabic and English. An instance is first built by one of three
 * constructors, each of which gets a system dictionary from CaltaVio.FactorySystemDictionary and
 * keeps the tree view and factory settings. Generation then runs through Run, which writes
 * Language.cs into a folder the caller names using WorkSpace, or through RunExe, which writes the
 * same text into an EXEWorkSpace and returns its OutputCode. Both read
 * Internationalization.RightToLeft when called, and that value fixes the emitted default language.
 */
using System;
using System.Windows.Forms;
using SystemDictionary;
using ProgressForms;
using CodeModifierLib;

namespace QualeZo
{
	/// <summary>
	/// Builds the dictionary at construction and offers two generation entry points, Run and
	/// RunExe, that emit the same Language class. The emitted text depends on
	/// Internationalization.RightToLeft, which is read as a static value at call time rather than
	/// passed in. So two instances built from different settings produce identical text for the
	/// same RightToLeft value.
	/// </summary>
	public class ZalroRixLanguageTemplate
	{
		// Attributes
		private CaltaVio.SystemDic SysDic;
		/// <summary>
		/// Tree view given to every constructor and forwarded unchanged as the first argument of
		/// each GetSysDic overload.
		/// </summary>
		private SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
		/// <summary>
		/// Array of ArrayLists from the caller, passed to GetSysDic as its second argument.
		/// Assigning an array stores the reference, not a copy, so changes the caller later makes
		/// to the array or its lists can be seen through this field.
		/// </summary>
		private System.Collections.ArrayList[] factorySettingsData;

		/// <summary>
		/// Shortest constructor. It builds the dictionary from the tree view and factory settings
		/// alone, so GetSysDic receives no template settings and no progress form.
		/// </summary>
		public ZalroRixLanguageTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData)
		{
			this.treeView=treeView;
			// Both fields are set before the factory runs, in the same order in all three
			// constructors. GetSysDic gets the parameters directly rather than these fields, so
			// the order of the two steps does not change what it receives.
			this.factorySettingsData=factorySettingsData;

			// A fresh factory is created for each construction and not kept. Only the dictionary
			// it returns survives, in SysDic.
			CaltaVio.FactorySystemDictionary Fact=new CaltaVio.FactorySystemDictionary();
			// Any exception from GetSysDic escapes the constructor, so no instance exists when
			// dictionary building fails. Code that calls Run or RunExe therefore never sees an
			// instance whose SysDic was not assigned by this call.
			this.SysDic=Fact.GetSysDic(treeView, factorySettingsData);
		}

		/// <summary>
		/// Middle overload. It adds the template settings and the ProgressFrm2 instance and passes
		/// both straight to the four-argument GetSysDic. The progress form is not stored on the
		/// instance, so nothing after construction can report progress through it.
		/// </summary>
		public ZalroRixLanguageTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{
			this.treeView=treeView;
			// Same field assignments as the first constructor. The overloads differ only in which
			// GetSysDic overload they call and what extra data reaches it.
			this.factorySettingsData=factorySettingsData;

			CaltaVio.FactorySystemDictionary Fact=new CaltaVio.FactorySystemDictionary();
			// Four-argument factory call. Template settings and the progress form go in, in the
			// order this constructor received them, after the tree view and factory settings.
			this.SysDic=Fact.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);

		}
        /// <summary>
        /// This overload also forwards the project information and executor settings, and passes
        /// the progress form as the overload above does.
        /// </summary>
        public ZalroRixLanguageTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressFrm2 progreesFrm, System.Collections.ArrayList ProjectInfo, System.Collections.ArrayList executorSettingsData)
        {
            // Only the tree view and factory settings are kept on the instance. ProjectInfo,
            // executorSettingsData, the template settings and the progress form reach GetSysDic
            // and are not referenced again in this class.
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;

            CaltaVio.FactorySystemDictionary Fact = new CaltaVio.FactorySystemDictionary();
            // Six-argument factory call. The argument order follows this constructor's own
            // parameter order, with ProjectInfo placed before executorSettingsData, so swapping
            // those two parameters here would hand each list to the other's position.
            this.SysDic = Fact.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);

        }
		#region Language file
		/// <summary>
		/// Writes Language.cs into the folder named by generation_path_to_go and returns nothing.
		/// The method has no exception handling, so a failure while creating, writing or closing
		/// the WorkSpace propagates to the caller. RunExe differs here: it turns failures into a
		/// returned list.
		/// </summary>
		public void Run(string generation_path_to_go)
		{
			// A backslash is appended without checking. For input C:\Gen the target becomes
			// C:\Gen\Language.cs. Input that already ends in a backslash gets a second one. A null
			// argument concatenates as an empty string, which leaves just \Language.cs.
			generation_path_to_go=generation_path_to_go+"\\";
			// The WorkSpace receives the full file path. Each Write that follows appends to that
			// one file in call order, so the order of the Write calls is the layout of the emitted
			// source.
			WorkSpace workSpace6=new WorkSpace(generation_path_to_go+"Language.cs");

			// Each string uses C# escapes: \r\n becomes a CRLF line break and \t a tab in the
			// output. The emitted file therefore has CRLF line endings whatever the platform
			// default is.
			workSpace6.Write("using System;\r\n");
			workSpace6.Write("using System.IO;\r\n");
			workSpace6.Write("using System.Threading;\r\n");
			workSpace6.Write("using System.Drawing;\r\n");
			workSpace6.Write("using System.Collections;\r\n");
			workSpace6.Write("using System.ComponentModel;\r\n");
			workSpace6.Write("using System.Windows.Forms;\r\n");
			workSpace6.Write("using System.Data;\r\n");
			// The emitted file imports BLProvider. Any project that compiles the emitted
			// Language.cs must reference an assembly that declares that namespace, or the using
			// directive fails to resolve.
			workSpace6.Write("using BLProvider;\r\n");
			workSpace6.Write("\r\n");
			// The class is emitted into namespace WinUI, so code in the compiled program reaches
			// it as WinUI.Language.
			workSpace6.Write("namespace WinUI\r\n");
			workSpace6.Write("{\r\n");
			workSpace6.Write("\t/// <summary>\r\n");
			workSpace6.Write("\t/// Summary description for Language.\r\n");
			workSpace6.Write("\t/// </summary>\r\n");
			// Every member emitted below except the constructor is static. One Lang value is
			// therefore shared by all code in the compiled program that calls Translate.
			workSpace6.Write("\tpublic class Language\r\n");
			workSpace6.Write("\t{\r\n");
			// The default language is decided here, at generation time. RightToLeft equal to 1
			// emits ar-JO, and any other value, such as 0 or 2, emits en-US. The choice is written
			// into the text, so changing RightToLeft afterwards does not affect a file already
			// written.
			if(Internationalization.RightToLeft==1)
			{
				// The \" pairs in this literal emit plain double quotes, so the output line reads
				// Lang = "ar-JO". This spelling must match the comparison written into the emitted
				// Translate, or that branch would never be selected.
				workSpace6.Write("\t\t\tpublic static string Lang = \"ar-JO\";\r\n");
			}
			else
			{
				// English default. The emitted Translate compares Lang with == against these same
				// two literals, so the initializer and the two branch conditions must keep
				// identical spellings.
				workSpace6.Write("\t\t\tpublic static string Lang = \"en-US\";\r\n");
			}
			workSpace6.Write("\t\t\r\n");
			workSpace6.Write("\t\tpublic static string StringValue;\r\n");
			workSpace6.Write("\t\t\r\n");
			// Emitted parameterless constructor. The emitted class has no instance fields, so
			// instances carry no state of their own.
			workSpace6.Write("\t\tpublic Language()\r\n");
			workSpace6.Write("\t\t{\r\n");
			workSpace6.Write("\t\t\t//\r\n");
			workSpace6.Write("\t\t\t// TODO: Add constructor logic here\r\n");
			workSpace6.Write("\t\t\t//\r\n");
			workSpace6.Write("\t\t}\r\n");
			// Emitted property that reads and writes Lang directly with no check. Assigning
			// anything other than ar-JO or en-US makes Translate skip both branches. For example,
			// after DefaultLanguage = "fr-FR", every input comes back exactly as passed in.
			workSpace6.Write("\t\tpublic static string DefaultLanguage\r\n");
			workSpace6.Write("\t\t{\r\n");
			workSpace6.Write("\t\t\tset\r\n");
			workSpace6.Write("\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\tLang = value;\r\n");
			workSpace6.Write("\t\t\t}\r\n");
			workSpace6.Write("\t\t\tget\r\n");
			workSpace6.Write("\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\treturn Lang;\r\n");
			workSpace6.Write("\t\t\t}\r\n");
			workSpace6.Write("\t\t}\r\n");
			// Emitted lookup. It selects a branch by exact comparison of Lang, then switches on
			// TextValue. A string switch in C# matches the whole string, ordinal and
			// case-sensitive. A matching case assigns the translation to the parameter and returns
			// it. Otherwise control falls through to the final return TextValue. A null TextValue
			// matches no case and comes back as null.
			workSpace6.Write("\t\tpublic static string Translate(string TextValue)\r\n");
			workSpace6.Write("\t\t{\r\n");
			workSpace6.Write("\t\t\t\r\n");
			// ar-JO branch. Its keys are English validation messages plus Arabic interface texts,
			// and it returns Arabic for each. Most Arabic keys return themselves, so Arabic labels
			// passed through Translate under ar-JO come back as they are.
			workSpace6.Write("\t\tif (Lang == \"ar-JO\")\r\n");
			workSpace6.Write("\t\t\t{\r\n");
			// Within one switch every case label must be unique, so writing the same key twice
			// into either branch makes the emitted file fail to compile. The two branches are
			// separate switch statements, so one key may appear once in each.
			workSpace6.Write("\t\t\t\tswitch (TextValue)\r\n");
			workSpace6.Write("\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t    //Validation messages....\r\n");
			// The key must match the caller's text character for character. Translate("You have to
			// select item") under ar-JO returns the Arabic text below. "You have to select item."
			// with a final period matches nothing and is returned unchanged.
			workSpace6.Write("\t\t\t\t    case (\"You have to select item\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue  = \"عليك اختيار عنصر \";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// This key ends in a space, and its Arabic value starts and ends with one. Both spaces
			// are part of the exact match and of the returned text, so a caller passing the
			// message without its trailing space gets the English text back.
			workSpace6.Write("\t\t\t\t\tcase (\"You have to enter a value with Length less than \"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue  = \" عليك ادخال قيمة لا يزيد طولها عن \";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"You have to enter float value\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue  = \"عليك ادخال قيمة عشــرية \";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// Range-message keys hold the 32-bit, 16-bit and 64-bit signed integer limits as text.
			// They are matched as whole strings, never parsed, so a message with the same numbers
			// formatted differently, for example without thousands separators, does not match.
			workSpace6.Write("\t\t\t\t\tcase (\"You have to enter integer in range -2,147,483,648 to 2,147,483,647\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue  = \" 2,147,483,647 عليك ادخال عدد صحيح اكبر من 2,147,483,648- و اقل من \";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"You have to enter integer in range -32768 to 32767\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue  = \" 32767 عليك ادخال عدد صحيح اكبر من 32768- و اقل من \";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"You have to enter integer in range -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue  = \" 9,223,372,036,854,775,807 عليك ادخال عدد صحيح اكبر من 9,223,372,036,854,775,808- و اقل من \";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// Keys ending in " in " are separate keys from the same messages without that suffix.
			// Each such pair returns two different Arabic texts under ar-JO, and the value for the
			// suffixed form also carries the suffix's meaning and spacing.
			workSpace6.Write("\t\t\t\t\tcase (\"You have to enter integer in range -2,147,483,648 to 2,147,483,647 in \"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			// This Write indents with spaces instead of tabs. Whitespace inside the emitted method
			// body has no effect on how it compiles or behaves.
			workSpace6.Write("                        return TextValue  = \" عليك ادخال عدد صحيح اكبر من 2,147,483,648- و اقل من 2,147,483,647  في \";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"You have to enter float value in \"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("                        return TextValue  = \" عليك ادخال عدد عشـــري  في \";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"You have to enter integer in range -32768 to 32767 in \"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("                        return TextValue  = \" عليك ادخال عدد صحيح اكبر من 32768- و اقل من 32767  في \";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"You have to enter integer in range -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807 in \"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue  = \" عليك ادخال عدد صحيح اكبر من 9,223,372,036,854,775,808- و اقل من 9,223,372,036,854,775,807  في \";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// Patterns such as tt hh:mm dd/MM/yyyy appear literally in both key and value. Here
			// they are plain text, not format strings, and no date parsing or formatting happens
			// in the emitted method.
			workSpace6.Write("\t\t\t\t\tcase (\"DateTime format should be tt hh:mm dd/MM/yyyy in \"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue  = \" في tt hh:mm dd/MM/yyyy يجب ان تكون هيئة الوقت و التاريخ \";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"Date format should be dd/MM/yyyy in \"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue  = \" في dd/MM/yyyy يجب ان تكون هيئة التاريخ \";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"Time format should be tt hh:mm in \"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue  = \" في tt hh:mm يجب ان تكون هيئة الوقت  \";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// Emitted separator comment. The cases after it have Arabic keys.
			workSpace6.Write("\t\t\t\t\t//..........................\r\n");
			// From here on the keys are Arabic. Under ar-JO most map to themselves, so an Arabic
			// label passed through Translate comes back as given. Under en-US the second switch
			// replaces the same key with English text.
			workSpace6.Write("\t\t\t\t\tcase (\"عليك اعادة تشغيل النظام \"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue  = \"عليك اعادة تشغيل النظام \";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// Returns itself under ar-JO. The en-US switch maps this key to the text starting
			// "Defualt Configuration", quoted exactly as it appears there.
			workSpace6.Write("\t\t\t\t\tcase (\"تمت عملية تطبيق الاعدادات للنظام بنجاح\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"تمت عملية تطبيق الاعدادات للنظام بنجاح\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اضافة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"اضافة\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// Second spelling of the preceding key, differing in its first letter. Under ar-JO it
			// returns the preceding key's spelling, and under en-US both spellings map to Add, so
			// either form a caller passes is handled in both languages.
			workSpace6.Write("\t\t\t\t\tcase (\"إضافة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"اضافة\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"طباعة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"طباعة\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"حذف\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"حذف\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"تعديل\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"تعديل\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"ملف\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"ملف\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"بحث\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"بحث\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"مسح\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"مسح\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"الرقم\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"الرقم\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اختيار\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"اختيار\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\t\r\n");
			// Keys in this group belong to user, role and permission screens. Each has an en-US
			// counterpart further down, so one Arabic label serves both languages.
			workSpace6.Write("\t\t\t\t\tcase (\"صلاحيات المستخدمين\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"صلاحيات المستخدمين\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"تمت الإضافة بنجاح\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"تمت الإضافة بنجاح\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// Second spelling of the preceding success message. It returns the preceding key's
			// spelling, so the two inputs give one output under ar-JO. Under en-US both give Added
			// Successfully.
			workSpace6.Write("\t\t\t\t\tcase (\"تمت الاضافة بنجاح\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"تمت الإضافة بنجاح\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"تم التعديل بنجاح\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"تم التعديل بنجاح\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"تم الحذف بنجاح\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"تم الحذف بنجاح\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// The key ends with an Arabic question mark. The match includes that character, so a
			// caller passing the text with a Latin question mark falls through unchanged.
			workSpace6.Write("\t\t\t\t\tcase (\"هل أنت متأكد من أنك تريد الحذف؟\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"هل أنت متأكد من أنك تريد الحذف؟\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"تحذير\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"تحذير\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذا العنصر\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"لا تستطيع حذف هذا العنصر\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// Long keys are matched exactly too, including the comma with no space after it. The
			// en-US switch holds the same key and maps it to the message beginning Disable.
			workSpace6.Write("\t\t\t\t\tcase (\"غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"غير موجود\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"غير موجود\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// Two keys that differ only by trailing dots. Each returns itself under ar-JO, and
			// under en-US both return choose First.
			workSpace6.Write("\t\t\t\t\tcase (\"عليك الاختيار أولا..\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"عليك الاختيار أولا..\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"عليك الاختيار أولا\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"عليك الاختيار أولا\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"يجب عليك البحث و الاختيار\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"يجب عليك البحث و الاختيار\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// Returns itself under ar-JO. Under en-US the same key maps to the sentence asking the
			// user to select the level to add to.
			workSpace6.Write("\t\t\t\t\tcase (\"الرجاء إختيار الدرجة التي تريد الاضافة تحتها\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"الرجاء إختيار الدرجة التي تريد الاضافة تحتها\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذا العنصر لأنه مستخدم في أماكن أخرى\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"لا تستطيع حذف هذا العنصر لأنه مستخدم في أماكن أخرى\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"خطأ في التصميم, لا يوجد نموذج تابع لهذه العملية\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"خطأ في التصميم, لا يوجد نموذج تابع لهذه العملية\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"قيمة غير صحيحة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"قيمة غير صحيحة\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"تمت العملية بنجاح\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"تمت العملية بنجاح\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\t\r\n");
			// Returns itself under ar-JO. Under en-US this key becomes Incorrect login data.
			workSpace6.Write("\t\t\t\t\tcase (\"خطأ في معلومات الدخول\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"خطأ في معلومات الدخول\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذه الوظيفة لأنها مستعملة من قبل مستخدم\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"لا تستطيع حذف هذه الوظيفة لأنها مستعملة من قبل مستخدم\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"موجود أصلا\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"موجود أصلا\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\t\r\n");
			// Key spelled with elongation characters, returned unchanged including them. The two
			// stretched keys further down are different: their values drop the elongation.
			workSpace6.Write("\t\t\t\t\tcase (\"وظائـــــف المستخدميـــــن\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"وظائـــــف المستخدميـــــن\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"الوظائف\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"الوظائف\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اضافة وظيفة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"اضافة وظيفة\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"ملف الوظيفة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"ملف الوظيفة\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"المستخدمين في هذه الوظيفة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"المستخدمين في هذه الوظيفة\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"المستخدمين في غير هذه الوظيفة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"المستخدمين في غير هذه الوظيفة\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اضافة مستخدم\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"اضافة مستخدم\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"ملف مستخدم\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"ملف مستخدم\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اسم المستخدم\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"اسم المستخدم\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"كلمة السر\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"كلمة السر\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"الاسم الكامل\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"الاسم الكامل\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// Key with elongation characters between its letters. The returned text is the plain
			// spelling, so the stretched and plain forms are different keys. Only the stretched
			// form has a case here, and under en-US it maps to User.
			workSpace6.Write("\t\t\t\t\tcase (\"المســـــتـــــخدم\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"المستخدم\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// Same pattern as the preceding case. The stretched key returns its plain spelling
			// under ar-JO, and under en-US it maps to Role.
			workSpace6.Write("\t\t\t\t\tcase (\"الوظيــــــــفـــــــة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"الوظيفة\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اسم الوظيفة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"اسم الوظيفة\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اضافة صلاحيات\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"اضافة صلاحيات\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اخفاء صلاحيات\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"اخفاء صلاحيات\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"الصلاحيات المختارة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"الصلاحيات المختارة\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"الصلاحيات المتوفرة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"الصلاحيات المتوفرة\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اسم الصلاحية\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"اسم الصلاحية\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"التأثير\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"التأثير\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"شرط السجل\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"شرط السجل\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"شرط الحقل\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"شرط الحقل\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"بدون\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"بدون\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"شرط\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"شرط\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\t\r\n");
			// End of the ar-JO switch. Some keys exist only in the en-US switch, such as the ones
			// mapped there to Exit, From, All or Login. They have no case here, so under ar-JO
			// they reach the final return and come back unchanged.
			workSpace6.Write("\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t}\r\n");
			// Emitted separator comment, placed between the closing brace of the if block and its
			// else if.
			workSpace6.Write("\t\t\t\t//*********************************************************************************\r\n");
			// en-US branch, tested only when Lang is not ar-JO. It maps Arabic keys to English and
			// has no cases for the English validation messages, so those reach the final return
			// unchanged. For example, Translate("You have to enter float value") under en-US
			// returns the same string.
			workSpace6.Write("\t\t\telse if (Lang == \"en-US\")\r\n");
			workSpace6.Write("\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\tswitch (TextValue)\r\n");
			workSpace6.Write("\t\t\t\t{\r\n");
			// The first en-US case uses the same key as the ar-JO case of that text. The two
			// switches decide their outputs independently.
			workSpace6.Write("\t\t\t\t\tcase (\"تمت عملية تطبيق الاعدادات للنظام بنجاح\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Defualt Configuration Applied Successfully \";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"عليك اعادة تشغيل النظام \"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"You Must Restart The System\";\r\n");
			// Writes only an empty line into the emitted case body. It adds no statement and does
			// not change what the case returns.
			workSpace6.Write("\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اضافة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Add\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// The alternate spelling maps to Add as well, so both Arabic forms of this label show
			// the same English word.
			workSpace6.Write("\t\t\t\t\tcase (\"إضافة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Add\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"طباعة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Print\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"تعديل\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Edit\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"حذف\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Delete\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// The key mapped to Open here is the same key that returns itself under ar-JO. Editing
			// one branch's value leaves the other branch's value unchanged.
			workSpace6.Write("\t\t\t\t\tcase (\"ملف\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Open\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"بحث\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Search\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"مسح\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Clear\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\t\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"الرقم\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"ID\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اختيار\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Select\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\t\r\n");
			// Maps to Users Roles. A stretched key further down in this switch maps to the same
			// English text, so two distinct Arabic inputs share one output.
			workSpace6.Write("\t\t\t\t\tcase (\"صلاحيات المستخدمين\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Users Roles\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"تمت الإضافة بنجاح\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Added Successfully\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"تمت الاضافة بنجاح\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Added Successfully\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"تم التعديل بنجاح\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Updated Successfully\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// Success messages for add, update and delete each map to a separate English sentence.
			// The two spellings of the add message both give Added Successfully.
			workSpace6.Write("\t\t\t\t\tcase (\"تم الحذف بنجاح\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Deleted Successfully\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"هل أنت متأكد من أنك تريد الحذف؟\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Are you sure you want to delete?\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"تحذير\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Warning!\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذا العنصر\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Can't Delete this item\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"غير مفعل,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			// English value for the long message about a disabled field. The key must be the full
			// Arabic sentence exactly, including its trailing word, for this case to match.
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Disable , you have to put initial value for this field\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"غير مرئي,يجب وضع قيمة افتراضية لهذا الحقل في التصميم أو إعطاء سماحية إدخاله الخطأ في المدخلات عند حقل\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Unvisible , you have to put initial value for this field\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"غير موجود\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Not Exist\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"عليك الاختيار أولا..\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			// Both spellings of the choose-first key map to the same English string, matching how
			// the ar-JO switch returns each as itself.
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"choose First\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"عليك الاختيار أولا\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"choose First\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"يجب عليك البحث و الاختيار\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"You have to choose and search\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"الرجاء إختيار الدرجة التي تريد الاضافة تحتها\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Please select the level that you want to add to it\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذا العنصر لأنه مستخدم في أماكن أخرى\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Can't delete this item becouse it is used in another places\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"خطأ في التصميم, لا يوجد نموذج تابع لهذه العملية\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Incorrect in design, there is no form for this process\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"قيمة غير صحيحة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Incorrect value\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"تمت العملية بنجاح\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Completed Successfully\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\t\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"خطأ في معلومات الدخول\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Incorrect login data\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"لا تستطيع حذف هذه الوظيفة لأنها مستعملة من قبل مستخدم\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			// English value for the message about a role that a user still uses. The key is
			// matched as a whole sentence, not by any word inside it.
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"You can't delete this permission becouse it used by another user\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"موجود أصلا\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Already Exist\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\t\r\n");
			// Cases from here, such as the ones returning Exit, To, From and All, have no ar-JO
			// counterpart. They translate only under en-US.
			workSpace6.Write("\t\t\t\t\tcase (\"خروج\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Exit\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\t\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"الى\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"To\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\t\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"من\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"From\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"الكل\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"All\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\t\r\n");
			// This stretched key returns itself under ar-JO but becomes Users Roles here, the same
			// English text as the earlier users-roles key.
			workSpace6.Write("\t\t\t\t\tcase (\"وظائـــــف المستخدميـــــن\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Users Roles\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"الوظائف\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Roles\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اضافة وظيفة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Add Role\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// Maps to Edit Role. The ar-JO switch returns this key unchanged.
			workSpace6.Write("\t\t\t\t\tcase (\"ملف الوظيفة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Edit Role\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"المستخدمين في هذه الوظيفة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Users in this Role\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"المستخدمين في غير هذه الوظيفة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Users not in this Role\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اضافة مستخدم\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Add User\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"ملف مستخدم\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Edit User\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اسم المستخدم\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"UserName\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"كلمة السر\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Password\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"الاسم الكامل\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Full Name\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"المســـــتـــــخدم\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"User\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"الوظيــــــــفـــــــة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Role\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اسم الوظيفة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Role Name\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اضافة صلاحيات\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Add Permissions\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اخفاء صلاحيات\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Edit Permissions\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"الصلاحيات المختارة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Selected Permissions\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"الصلاحيات المتوفرة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Available Permissions\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اسم الصلاحية\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Permission Name\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			// Maps to Effectiveness. The remaining permission-screen keys that follow map to
			// Record Condition, Field Condition, Without and Condition.
			workSpace6.Write("\t\t\t\t\tcase (\"التأثير\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Effectiveness\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"شرط السجل\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Record Condition\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"شرط الحقل\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Field Condition\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"بدون\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Without\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"شرط\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Condition\";\r\n");
			// The trailing // written after this brace is an empty comment in the emitted file and
			// changes nothing.
			workSpace6.Write("\t\t\t\t\t}//\r\n");
			workSpace6.Write("\t\t\t\t\t\t\r\n");
			// More en-US-only keys follow: the ones returning Login, Language, Navigators and Open
			// Windows. Under ar-JO each of them is returned unchanged by the final return.
			workSpace6.Write("\t\t\t\t\tcase (\"دخول\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Login\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"اللغة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Language\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"الكاشف\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Navigators\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\tcase (\"النوافذ المفتوحة\"):\r\n");
			workSpace6.Write("\t\t\t\t\t{\r\n");
			workSpace6.Write("\t\t\t\t\t\treturn TextValue = \"Open Windows\";\r\n");
			workSpace6.Write("\t\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t\t\t\r\n");
			// Closes the en-US switch. There is no default case, so an unmatched key leaves the
			// switch and reaches the shared return below.
			workSpace6.Write("\t\t\t\t}\r\n");
			workSpace6.Write("\t\t\t}\r\n");
			// Shared fallback for three situations: a key with no case in the selected branch, a
			// Lang that is neither ar-JO nor en-US, and a null TextValue. In each case the input
			// is returned exactly as received.
			workSpace6.Write("\t\t\treturn TextValue;\r\n");
			workSpace6.Write("\t\t}\r\n");
			workSpace6.Write("\r\n");
			// Closing braces for the class and then the namespace. The brace counts Run writes
			// must balance, or the emitted file will not compile.
			workSpace6.Write("\t}\r\n");
			workSpace6.Write("}\r\n");
			// Ends the WorkSpace after the last brace is written. This call is reached only when
			// every preceding Write returned normally, because nothing in this method catches
			// exceptions.
			workSpace6.Close();
		}

		/// <summary>
		/// Produces the same Language.cs text as Run, but into an EXEWorkSpace and with no path
		/// argument. On success it returns that workspace's OutputCode. On any exception thrown
		/// inside the try block it returns a three-element ArrayList describing the failure.
		/// Callers can tell the two results apart only by the contents of the list.
		/// </summary>
		public System.Collections.ArrayList RunExe()
		{
			// Created outside the try so that the final return can read OutputCode after the block
			// ends. Because of that placement, an exception from this constructor is not caught
			// and escapes the method instead of becoming the error list.
			EXEWorkSpace exeWorkSpace=new EXEWorkSpace();

			// The try covers starting the workspace, every Write and Close, so a failure at any of
			// those steps produces the error list instead of an exception.
			try
			{
				// Begins a workspace under the bare name Language.cs before any Write, so the
				// writes below go into the workspace this call starts. No folder is given, unlike
				// in Run.
				exeWorkSpace.StartNewWorkSpace("Language.cs");
				// From here to the final brace the emitted text is the same as in Run. To keep the
				// two outputs identical, a change to the emitted class has to be made in both
				// methods.
				exeWorkSpace.Write("using System;\r\n");
				exeWorkSpace.Write("using System.IO;\r\n");
				exeWorkSpace.Write("using System.Threading;\r\n");
				exeWorkSpace.Write("using System.Drawing;\r\n");
				exeWorkSpace.Write("using System.Collections;\r\n");
				exeWorkSpace.Write("using System.ComponentModel;\r\n");
				exeWorkSpace.Write("using System.Windows.Forms;\r\n");
				exeWorkSpace.Write("using System.Data;\r\n");
				exeWorkSpace.Write("using BLProvider;\r\n");
				exeWorkSpace.Write("\r\n");
				exeWorkSpace.Write("namespace WinUI\r\n");
				exeWorkSpace.Write("{\r\n");
				exeWorkSpace.Write("\t/// <summary>\r\n");
				exeWorkSpace.Write("\t/// Summary description for Language.\r\n");
				exeWorkSpace.Write("\t/// </summary>\r\n");
				exeWorkSpace.Write("\tpublic class Language\r\n");
				exeWorkSpace.Write("\t{\r\n");
				// RightToLeft is read again at this call, not at construction. An instance created
				// under one setting and run after the setting changes emits the later value.
				if(Internationalization.RightToLeft==1)
				{
					// Same literal as in Run. It has to match the ar-JO comparison written into
					// the emitted Translate below.
					exeWorkSpace.Write("\t\t\tpublic static string Lang = \"ar-JO\";\r\n");
				}
				else
				{
					// English default, spelled exactly as the en-US comparison emitted further
					// down.
					exeWorkSpace.Write("\t\t\tpublic static string Lang = \"en-US\";\r\n");
				}
				exeWorkSpace.Write("\t\t\r\n");
				exeWorkSpace.Write("\t\tpublic static string StringValue;\r\n");
				exeWorkSpace.Write("\t\t\r\n");
				exeWorkSpace.Write("\t\tpublic Language()\r\n");
				exeWorkSpace.Write("\t\t{\r\n");
				exeWorkSpace.Write("\t\t\t//\r\n");
				exeWorkSpace.Write("\t\t\t// TODO: Add constructor logic here\r\n");
				exeWorkSpace.Write("\t\t\t//\r\n");
				exeWorkSpace.Write("\t\t}\r\n");
				// Emitted property over Lang with no validation. Setting it changes which switch
				// every later Translate call uses.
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
				// Emitted Translate with the same branch logic as in Run: exact comparison on
				// Lang, a string switch per language, and one shared return for anything
				// unmatched.
				exeWorkSpace.Write("\t\tpublic static string Translate(string TextValue)\r\n");
				exeWorkSpace.Write("\t\t{\r\n");
				exeWorkSpace.Write("\t\t\t\r\n");
				// Only the exact strings ar-JO and en-US select a switch. Any other Lang value
				// goes straight to the final return.
				exeWorkSpace.Write("\t\tif (Lang == \"ar-JO\")\r\n");
				exeWorkSpace.Write("\t\t\t{\r\n");
				exeWorkSpace.Write("\t\t\t\tswitch (TextValue)\r\n");
				exeWorkSpace.Write("\t\t\t\t{\r\n");
				exeWorkSpace.Write("\t\t\t\t    //Validation messages....\r\n");
				// English validation keys, answered with Arabic under ar-JO. The en-US switch
				// below has none of these keys.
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
				// Suffixed variant ending in " in ", a separate key from the unsuffixed range
				// message above, with its own Arabic value.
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
				// Arabic keys start here. As in Run, most return themselves and a few return a
				// different spelling.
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
				// Alternate first-letter spelling, returning the preceding key's spelling so that
				// both inputs produce one Arabic output.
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
				// Returns the spelling of the preceding success key, which joins the two forms
				// into one output under ar-JO.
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
				// Stretched key whose value is the plain spelling. The en-US switch maps the same
				// stretched key to User.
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
				exeWorkSpace.Write("\t\t\t\t\tcase (\"شرط\"):\r\n");
				exeWorkSpace.Write("\t\t\t\t\t{\r\n");
				exeWorkSpace.Write("\t\t\t\t\t\treturn TextValue = \"شرط\";\r\n");
				exeWorkSpace.Write("\t\t\t\t\t}\r\n");
				exeWorkSpace.Write("\t\t\t\t\t\r\n");
				// End of the ar-JO switch. Keys absent from it, including the en-US-only ones,
				// fall to the final return unchanged.
				exeWorkSpace.Write("\t\t\t\t}\r\n");
				exeWorkSpace.Write("\t\t\t}\r\n");
				exeWorkSpace.Write("\t\t\t\t//*********************************************************************************\r\n");
				// en-US switch mapping Arabic keys to English text. It is reached only when Lang
				// is not ar-JO.
				exeWorkSpace.Write("\t\t\telse if (Lang == \"en-US\")\r\n");
				exeWorkSpace.Write("\t\t\t{\r\n");
				exeWorkSpace.Write("\t\t\t\tswitch (TextValue)\r\n");
				exeWorkSpace.Write("\t\t\t\t{\r\n");
				exeWorkSpace.Write("\t\t\t\t\tcase (\"تمت عملية تطبيق الاعدادات للنظام بنجاح\"):\r\n");
				exeWorkSpace.Write("\t\t\t\t\t{\r\n");
				// Same English value as in Run, quoted exactly, including its trailing space.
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
				// Maps to Users Roles, which is shared with a stretched key further down this
				// switch.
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
				// en-US-only keys begin here and continue to the end of this switch, with a short
				// run of permission-screen keys in between.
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
				// Stretched key mapped to the same English text as the users-roles key above.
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
				// Last group of en-US-only keys: those returning Login, Language, Navigators and
				// Open Windows.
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
				// Fallback return for unmatched keys, Lang values other than the two known ones,
				// and null input. Each comes back unchanged.
				exeWorkSpace.Write("\t\t\treturn TextValue;\r\n");
				exeWorkSpace.Write("\t\t}\r\n");
				exeWorkSpace.Write("\r\n");
				exeWorkSpace.Write("\t}\r\n");
				exeWorkSpace.Write("}\r\n");
				// Close is inside the try, so a failure while closing is caught and reported
				// through the error list just as a failed Write would be.
				exeWorkSpace.Close();
			}
			catch(Exception e)
			{
				// Builds the error result: element 0 is a fixed marker, element 1 the exception
				// message, element 2 its stack trace. It is returned through the same ArrayList
				// return type as OutputCode, so the type alone does not tell success from failure.
				System.Collections.ArrayList al=new System.Collections.ArrayList();
				// The first element is a constant marker. Any caller that detects failure by
				// comparing this element depends on its exact text, so it cannot be changed here
				// alone.
				al.Add("#$* Exception Occured *$#");
				// Only the message and stack trace strings are kept. The exception object is not
				// stored, so its type and any inner exception do not reach the caller.
				al.Add(e.Message);
				al.Add(e.StackTrace);

				// Returns before OutputCode is read, so whatever the workspace collected before
				// the failure is not handed back.
				return al;
			}

			// Success path: returns the workspace's OutputCode as is. Its contents are defined by
			// EXEWorkSpace, and this method adds nothing to it after Close.
			return exeWorkSpace.OutputCode;
		}
		#endregion
	}
}
