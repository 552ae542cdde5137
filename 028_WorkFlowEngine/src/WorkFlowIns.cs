/*
 * Generates one stored procedure from a workflow definition, writing into a TemplateWorkSpace
 * through templates looked up by key in codeSyntax. Execute writes the header, the parameter list
 * and the transaction opening, then generates each top-level activity in order and closes with the
 * commit template. Activity instances call back into this object for the shared writer, the
 * templates and the translation helpers ProcessCondition, EqualityConvertor and interpreter. Those
 * helpers rewrite condition and type text into the target syntax.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;
using WorkFlowDefinition;
using Process = WorkFlowDefinition.Process;
using CodeModifierLib;

namespace WorkFlowEngine
{
	/// <summary>
	/// WorkflowIns 的摘要说明。
	/// </summary>
	public class WorkFlowIns
	{
		public WorkFlowDefinitionTree WFDTree;
	
		public string Name;
        /// <summary>
        /// Set by Execute and shared with every activity instance for writing.
        /// </summary>
        public TemplateWorkSpace sr;
	    /// <summary>
	    /// Template table keyed by names such as "while" or "endif". It must be set before Execute,
	    /// whose first lookup reads it.
	    /// </summary>
	    public Hashtable codeSyntax;
		/// <summary>
		/// Trimmed input parameter names, rebuilt on each Execute.
		/// </summary>
		public ArrayList paramList;

		private Engine myEngine;

		public WorkFlowIns(WorkFlowDefinitionTree WFTree,Engine engine)
		{
			WFDTree = new WorkFlowDefinitionTree(WFTree);
			myEngine = engine;
			Name = WFDTree.WorkFlowName;
		}

		/// <summary>
		/// Execute方法
		/// </summary>
        public void Execute(TemplateWorkSpace ws) 
		{
            sr = ws;

			string inputParam = "";
			paramList = new ArrayList();
			foreach(ParamPart param in WFDTree.process.inputParams)
			{
				paramList.Add(param.Name.Trim() );
				inputParam +=",\r\n"+param.Name+"\t"+param.Type;
			}
                
			if(inputParam.Length!=0)
			{
				inputParam = inputParam.Remove(0,1); 
			}

			sr.WriteLine("\r\n"+codeSyntax["DataSetName"].ToString().Replace("$$procedureName$$",WFDTree.process.Name));
			{

				string paramDin="";
				foreach(ParamPart param in WFDTree.process.inputParams)
				{
					// Each parameter gets its own copy of the template with type and name filled
					// in and the direction left empty, then interpreter maps its type names.
					paramDin +=interpreter(codeSyntax["DropAndCreateProcedure"].ToString().Replace("$$paramType$$",param.Type).Replace("$$paramName$$",param.Name).Replace("$$INorOUT$$",""));
				}
				// Everything from the last comma on is cut, which drops the trailing separator.
				// For example, "a int,\r\nb int,\r\n" becomes "a int,\r\nb int". Text with no
				// comma is written as is.
				if(paramDin.IndexOf(",")==-1)
				{
					sr.WriteLine(paramDin);
				}
				else
				{
					paramDin = paramDin.Substring(0,paramDin.LastIndexOf(","));
					sr.WriteLine(paramDin);
				}//写入保存储存过程
				
				sr.WriteLine(codeSyntax["transaction"].ToString());

				// Top-level activities are generated in definition order, between the transaction
				// template and the commit template.
				foreach (Process.Activities.Activity act in WFDTree.process.activities)
				{
					LaunchChildActivity(act);
				}

				
				sr.WriteLine(codeSyntax["ProcedureCommit"].ToString());//写入最后的部分
				this.Dispose();
			}
		}//WorkFlowIns.Execute


		/// <summary>
		/// Same dispatch as StructuredActivityIns.LaunchChildActivity, but it passes this instance.
		/// Unknown types are skipped.
		/// </summary>
		private void LaunchChildActivity(Process.Activities.Activity act)
		{
			
			switch (act.activityType)
			{
				case "invoke":
					WorkFlowEngine.ActivityInstances.InvokeActivityIns invokeAct = new WorkFlowEngine.ActivityInstances.InvokeActivityIns(this,act);
					invokeAct.Execute();
					break;
				case "switch":
					WorkFlowEngine.ActivityInstances.SwitchActivityIns switchAct = new WorkFlowEngine.ActivityInstances.SwitchActivityIns(this,act);
					switchAct.Execute();
					break;
				case "while":
					WorkFlowEngine.ActivityInstances.WhileActivityIns whileAct = new WorkFlowEngine.ActivityInstances.WhileActivityIns(this,act);
					whileAct.Execute();
					break;
				case "cursor":
					WorkFlowEngine.ActivityInstances.CursorActivityIns cursorAct = new WorkFlowEngine.ActivityInstances.CursorActivityIns(this,act);
					cursorAct.Execute();
					break;
			}

		}//LaunchChildActivity


		/// <summary>
		/// find a variable in the list of WF
		/// </summary>
		/// <param name="variableName">name of variable</param>
		/// <returns>variable in the list</returns>
		public Process.Variable FindVariable(string variableName)
		{
			// Returns the first variable whose Name matches exactly, or null if none does.
			foreach (Process.Variable v in WFDTree.process.variables)
			{
				if (v.Name ==variableName)
				{
					return v;
				}//if
			}//loop for v
			return null;
		}//end of FindVariable

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Rewrites a condition into target syntax. It removes every "Ents.", then replaces
		/// operators in array order, with "==" and "!=" before "!" so their characters are consumed
		/// first. With equals "=", quotation "'" and AND "AND", the input "Ents.a=='x' &amp;&amp;
		/// b" yields "a = 'x'  AND  b"; spaces are added around mapped operators, so existing
		/// spaces double.
		/// </summary>
		public string ProcessCondition(string condition)
		{
			
			string[] keywords = new string[]{"==","!=","'","&&","||","!","@"};
			string[] keywords_2 = new string[]{" "+codeSyntax["equals"].ToString()+" "," "+codeSyntax["notEqual"].ToString()+" ",codeSyntax["quotation"].ToString()," "+codeSyntax["AND"].ToString()+" "," "+codeSyntax["OR"].ToString()+" "," "+codeSyntax["NOT"].ToString()+" "," "+codeSyntax["at"].ToString()};
			condition = condition.Replace("Ents.","");
			for(int i=0;i<keywords.Length;i++)
			{
				condition = condition.Replace(keywords[i],keywords_2[i]);
			}
			
			return condition;
		}//ProcessCondition

		/// <summary>
		/// Works like ProcessCondition, except "==" becomes a bare "=" and quotes are left
		/// untouched.
		/// </summary>
		public string EqualityConvertor(string condition)
		{
			
			string[] keywords = new string[]{"==","!=","&&","||","!","@"};
			string[] keywords_2 = new string[]{"="," "+codeSyntax["notEqual"].ToString()+" "," "+codeSyntax["AND"].ToString()+" "," "+codeSyntax["OR"].ToString()+" "," "+codeSyntax["NOT"].ToString()+" "," "+codeSyntax["at"].ToString()};
			condition = condition.Replace("Ents.","");
			for(int i=0;i<keywords.Length;i++)
			{
				condition = condition.Replace(keywords[i],keywords_2[i]);
			}
			
			return condition;
		}//EqualityConvertor

		/// <summary>
		/// Maps SQL type names in a declaration to the target syntax. The int template has each '$'
		/// doubled so that Regex.Replace emits it literally instead of reading it as a group
		/// reference.
		/// </summary>
		public string interpreter(string i)
		{

			// The match is greedy, so on text with several parentheses it runs to the last ")".
			// nvarchar declarations are rewritten only when the nvarchar template is exactly
			// "string".
			Regex r = new Regex(@"nvarchar\(.*\)");
			MatchCollection found = r.Matches(i);
			if(codeSyntax["nvarchar"].ToString () == "string")
			{
				foreach(Match m in found)
				{
					i = i.Replace(m.Value,codeSyntax["nvarchar"].ToString());
				}
			}

			// The replacement is plain substring replacement, so "int" also matches inside
			// any other word that contains it, except "bigint". This happens before bigint is
			// replaced.
			i = Regex.Replace(i,"(?<!big)int",codeSyntax["int"].ToString().Replace("$","$$")).Replace("bigint",codeSyntax["bigint"].ToString()).Replace("float",codeSyntax["float"].ToString());
			// Parameter markers "@" are mapped last, after the type names.
			return i.Replace("@",codeSyntax["at"].ToString());
		}

		/// <summary>
		/// Turns pairs of decimal digits into ASCII characters; for example, "6566" gives bytes 65
		/// and 66, which is "AB". An odd trailing digit is ignored, "AND" and "!=" come back
		/// unchanged, and int.Parse throws on a pair that is not digits.
		/// </summary>
		public string ASCIItoString(string i)
		{
			if(i == "AND")
				return i;

			if(i == "!=")
				return i;

			string temp = "";
			for(int j=0;j<(i.Length/2);j++)
			{
				int ascii = int.Parse(i.Substring(j*2,2));
				byte[] a = new byte[1]; a[0]=(byte)ascii;
				temp = temp + System.Text.Encoding.ASCII.GetString(a);
			}
			return temp;
		}

	}//WorkFlowIns

}//end of namespace
