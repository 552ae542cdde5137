/*
 * Generates a conditional chain from a switch definition by writing templates from the shared
 * syntax table to the workflow's workspace. Cases with a condition use the "switchFirst" template
 * until that template's "flagCondition" segment is reached, and "switchSecond" after that. A case
 * without a condition uses "switchLast", and one "endif" line closes the chain. Each template is
 * split on '$', so placeholders must be whole segments. A "switchOtherActivities" segment
 * generates the case's child activities in place, and "switchCondition" inside a segment is
 * replaced by the translated case condition.
 */
using System;
using WorkFlowDefinition;
using Process = WorkFlowDefinition.Process;


namespace WorkFlowEngine.ActivityInstances
{
	/// <summary>
	/// SwitchActivity 的摘要说明。
	/// </summary>
	public class SwitchActivityIns:StructuredActivityIns
	{
		public SwitchActivityIns(WorkFlowIns wfIns,WorkFlowDefinition.Process.Activities.Activity activity):base(wfIns,activity)
		{
		}
		public override void Execute()
		{
			// Stays false until a switchFirst template's "flagCondition" segment is seen. If the
			// template has no such segment, every conditioned case keeps using switchFirst.
			bool flagCondition = false;
			char[] delimiterChars = {'(',',',')'};
			string st="";
			foreach(Process.Activities.CaseNode scntCase in ((WorkFlowDefinition.Process.Activities.SwitchActivity) myActivity).cases)
			{
				if(scntCase.condition!=null)
				{
					if(!flagCondition)
					{
						foreach(string str in myWFIns.codeSyntax["switchFirst"].ToString().Split(new Char[] {'$'}))
						{
							st = str;
							if(st=="switchOtherActivities")
							{
								
								foreach(Process.Activities.Activity activity in scntCase.activities)
								{
									LaunchChildActivity(activity);
								}
								st = "";
							}
							else if(st=="flagCondition")
							{
								flagCondition=true;
								st="";
							}
							
							
								myWFIns.sr.Write(st.Replace("switchCondition",myWFIns.ProcessCondition(scntCase.condition)));
							
						}
						
						
				
					}
					else
					{
						foreach(string str in myWFIns.codeSyntax["switchSecond"].ToString().Split(new Char[] {'$'}) )
						{
							st = str;
							if(st=="switchOtherActivities")
							{
								
								foreach(Process.Activities.Activity activity in scntCase.activities)
								{
									LaunchChildActivity(activity);
								}
								st = "";
							}
							
							
								myWFIns.sr.Write(st.Replace("switchCondition",myWFIns.ProcessCondition(scntCase.condition)));
							}
						
					
					}
				}
				else
				{
					
					foreach(string str in myWFIns.codeSyntax["switchLast"].ToString().Split(new Char[] {'$'}) )
					{
						st = str;
						if(st=="switchOtherActivities")
						{
							
							foreach(Process.Activities.Activity activity in scntCase.activities)
							{
								LaunchChildActivity(activity);
							}
							st = "";
						}
						
						
					
					// The else-case template gets no condition replacement, so its literal
					// segments are written exactly as stored.
					myWFIns.sr.Write(st);
					}
					
				}
			}	myWFIns.sr.WriteLine(myWFIns.codeSyntax["endif"].ToString());

		}//SwitchActivity.Execute
		
	}//SwitchActivity
}
