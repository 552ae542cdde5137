using System;
using ActiproSoftware.SyntaxEditor;
 
namespace TextEditorManager {
	/// <summary>
	/// Adds token-based automatic outlining for C# blocks, comments and #region directives.
	/// </summary>
	public class SemanticCSharpParser : SemanticDefaultParser {
		
		public SemanticCSharpParser() {}
		
		// Adds support for outlining C# code blocks, comments, and region pre-processor directives
		public override AutomaticOutliningSupportType AutomaticOutliningSupportType { 
			get { return AutomaticOutliningSupportType.TokenStreamBased; } 
		}
		
		// Determines whether a leading ('{') or a trailing ('}') token should be added to the highlighting outlining collection
		public override void GetTokenOutliningAction(TokenStream tokenStream, ref string outliningKey, ref OutliningNodeAction tokenAction) {
			// Only the next token is inspected; tokens not listed leave the key and action
			// unchanged, so they create no node.
			Token token = tokenStream.Peek();

			switch (token.Key) {
				case "OpenCurlyBraceToken":
					outliningKey = "CodeBlock";
					tokenAction = OutliningNodeAction.Start;
					break;
					
				case "CloseCurlyBraceToken":
					outliningKey = "CodeBlock";
					tokenAction = OutliningNodeAction.End;
					break;

				case "MultiLineCommentStartToken":
					outliningKey = "MultiLineComment";
					tokenAction = OutliningNodeAction.Start;
					break;

				case "MultiLineCommentEndToken":
					outliningKey = "MultiLineComment";
					tokenAction = OutliningNodeAction.End;
					break;

				case "XMLCommentStartToken":
					outliningKey = "XMLComment";
					tokenAction = OutliningNodeAction.Start;
					break;

				case "XMLCommentEndToken":
					outliningKey = "XMLComment";
					tokenAction = OutliningNodeAction.End;
					break;

				case "RegionPreProcessorDirectiveStartToken":
					outliningKey = "RegionPreProcessorDirective";
					tokenAction = OutliningNodeAction.Start;
					break;

				// #endregion closes a node opened by #region, so both use the same outlining key.
				case "EndRegionPreProcessorDirectiveStartToken":
					outliningKey = "RegionPreProcessorDirective";
					tokenAction = OutliningNodeAction.End;
					break;
			}
		}
		
		// Collapse all region directives after the first parse
		public override void PostParse(Document document, DocumentModification modification) {
			
			// Collapse all directives if this was the first parse
			if (modification.HasFlag(DocumentModificationFlags.FirstParse))
				document.Outlining.RootNode.CollapseDescendants("RegionPreProcessorDirective");
				
		}
		
		// Set the display text of a collapsed outlining node
		public override void SetOutliningNodeCollapsedText(OutliningNode node) {
			TokenCollection tokens = node.Document.Tokens;
			// Looks up the token that starts the node, which decides its collapsed text.
			int tokenIndex = tokens.IndexOf(node.StartOffset);
			switch (tokens[tokenIndex].Key) {
				case "MultiLineCommentStartToken":
				case "XMLCommentStartToken":
					node.CollapsedText = "/**/";
					break;
					
				case "RegionPreProcessorDirectiveStartToken":
					// Display everything to the end of line
					string tokenText = String.Empty;
					// Concatenates the tokens after #region up to the directive end, so "#region
					// Helpers" collapses to "Helpers" once trimmed.
					while (++tokenIndex < tokens.Count) {
						if (tokens[tokenIndex].Key == "PreProcessorDirectiveEndToken")
							break;
						tokenText += tokens.Document.GetTokenText(tokens[tokenIndex]);
					}
					node.CollapsedText = tokenText.Trim();
					break;
			}
		}
		
	}
}
