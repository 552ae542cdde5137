/*
 * Writes a loop from the "while" template, split on '$'. The "condition" segment becomes the
 * translated loop condition, the "otherActivities" segment is replaced by the generated body, and
 * all other segments go out unchanged. For "WHILE $condition$ BEGIN$otherActivities$END" the
 * pieces are "WHILE ", the condition, " BEGIN", the body, then "END".
 */
using System;
using WorkFlowDefinition;
using Process = WorkFlowDefinition.Process;

namespace WorkFlowEngine.ActivityInstances
{
	/// <summary>
	/// WhileActivity 的摘要说明。
	/// </summary>
	public class WhileActivityIns:StructuredActivityIns
	{
		public WhileActivityIns(WorkFlowIns wfIns,WorkFlowDefinition.Process.Activities.Activity Activity):base(wfIns,Activity)
		{
		}
		public override void Execute()
		{
			string st = "";
			
			string s = myWFIns.codeSyntax["while"].ToString();
			foreach(string str in s.Split(new Char[] {'$'}))
			{
				st = str;
				 
				if(st=="condition")
				{
					st = myWFIns.ProcessCondition(((WorkFlowDefinition.Process.Activities.WhileActivity) myActivity).condition);
				}
				else if(st=="otherActivities")
				{
					foreach(Process.Activities.Activity act in ((WorkFlowDefinition.Process.Activities.WhileActivity) myActivity).activities)
					{
						LaunchChildActivity(act);
					}
					st = "";
				}
                
				
					myWFIns.sr.Write(st);
				
			}
		}//WhileActivity.Execute

	}//WhileActivity
}
