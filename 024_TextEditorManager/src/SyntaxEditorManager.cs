using System;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using System.Drawing;

namespace TextEditorManager
{
    public class SyntaxEditorManager
    {
        /// <summary>
        /// Both properties read through to the main form created with this manager, so callers get
        /// the form's own controls.
        /// </summary>
        public SyntaxEditor editor
        {
            get
            {
                return mainForm.editor;
            }
        }
        public ToolBar toolBar
        {
            get
            {
                return mainForm.toolBar;
            }
        }

        // main form
        private MainForm mainForm = new MainForm();

        public SyntaxEditorManager()
        {
            // The mixed language is built in the constructor, so the editor is already
            // highlighting when the manager is returned.
            MixLanguages();
        }

        /// <summary>
        /// Builds a mixed language by adding an ASP-style directive state that transitions into the C# language
        /// </summary>
        private void MixLanguages()
        {
            // mix csharp in html

            string res = System.AppDomain.CurrentDomain.BaseDirectory + @"\" + @"Resources\";

            // The language definition files are expected under Resources\Languages in the
            // application's base directory.
            string languagePath = res + @"Languages\";

            SyntaxLanguage htmlLanguage = SyntaxLanguage.LoadFromXml(languagePath + @"\ActiproSoftware.HTML.xml", 0);

            // This is a separate instance, so the states and styles added to the host language do
            // not change the embedded one.
            SyntaxLanguage cSharpLanguage = SyntaxLanguage.LoadFromXml(languagePath + @"\ActiproSoftware.CSharp.xml", 0);
            htmlLanguage.ExampleText =
                "<tagblock>\r\n" +
                "\t<!-- This ASP-style directive block transitions to C# language -->\r\n" +
                "\t<%\r\n" +
                "\t\t// C# comment\r\n" +
                "\t\tfor (int i = 0; i < 10; i++) {\r\n" +
                "\t\t}\r\n" +
                "\t%>\r\n" +
                "</tagblock>\r\n";

            // Prepare to make changes
            htmlLanguage.IsUpdating = true;
            cSharpLanguage.IsUpdating = true;
            
            // Add an Token Style for ASP delimiters
            htmlLanguage.HighlightingStyles.Add(new HighlightingStyle("ASPDirectiveDelimiterStyle", null, Color.Magenta, Color.White, false, false, false));
            
            // Add an ASP Directive LexicalState
            LexicalState aspDirectiveLexicalState = new LexicalState("ASPDirectiveState");
            aspDirectiveLexicalState.DefaultTokenKey = "ASPDirectiveDefaultToken";
            // Text inside the directive that matches no other pattern gets this token key and the
            // host's DefaultStyle.
            aspDirectiveLexicalState.DefaultHighlightingStyle = htmlLanguage.HighlightingStyles["DefaultStyle"];
            // Inside the directive, lexing is handed to the embedded language's DefaultState, so
            // the block body uses its rules.
            aspDirectiveLexicalState.LexicalStateTransitionLexicalState = cSharpLanguage.LexicalStates["DefaultState"];
            htmlLanguage.LexicalStates.Add(aspDirectiveLexicalState);
            
            // Add as a child lexical state so it can transition back to its parent when done
            htmlLanguage.LexicalStates["DefaultState"].ChildLexicalStates.Insert(0, aspDirectiveLexicalState);

            // Add the LexicalScope definition
            aspDirectiveLexicalState.LexicalScopes.Add(new LexicalScope());
            // Both delimiters use the style added above, so that Add must run before these lookups
            // by key.
            aspDirectiveLexicalState.LexicalScopes[0].StartLexicalPatternGroup = new LexicalPatternGroup(LexicalPatternType.Explicit, "ASPDirectiveStartToken", htmlLanguage.HighlightingStyles["ASPDirectiveDelimiterStyle"], "<%");
            aspDirectiveLexicalState.LexicalScopes[0].EndLexicalPatternGroup = new LexicalPatternGroup(LexicalPatternType.Explicit, "ASPDirectiveEndToken", htmlLanguage.HighlightingStyles["ASPDirectiveDelimiterStyle"], "%>");

            // Indicate we're done making changes
            htmlLanguage.IsUpdating = false;
            
            // Assign the language
            this.editor.Document.Language = htmlLanguage;
        }
}
}
