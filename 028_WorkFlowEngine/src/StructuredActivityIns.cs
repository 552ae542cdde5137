/*
 * Base for activities that contain other activities. LaunchChildActivity builds the instance
 * matching a child's activityType and runs it immediately, passing the same WorkFlowIns so nested
 * output lands in one workspace in definition order. Types other than invoke, switch, while and
 * cursor are skipped without output.
 */
using WorkFlowDefinition;


namespace WorkFlowEngine
{
	/// <summary>
	/// StructuredActivity 的摘要说明。
	/// </summary>
	public class StructuredActivityIns:ActivityIns
	{
    	public StructuredActivityIns(WorkFlowIns WFIns,WorkFlowDefinition.Process.Activities.Activity activity):base(WFIns,activity)
		{
    	}
		protected void LaunchChildActivity(WorkFlowDefinition.Process.Activities.Activity act)
		{
			switch (act.activityType)
			{
				case "invoke":
					ActivityInstances.InvokeActivityIns invokeAct = new ActivityInstances.InvokeActivityIns(myWFIns,act);
					invokeAct.Execute();
					break;
				case "switch":
					ActivityInstances.SwitchActivityIns switchAct = new ActivityInstances.SwitchActivityIns(myWFIns,act);
					switchAct.Execute();
					break;
				case "while":
					ActivityInstances.WhileActivityIns whileAct = new ActivityInstances.WhileActivityIns(myWFIns,act);
					whileAct.Execute();
					break;
				case "cursor":
					ActivityInstances.CursorActivityIns cursorAct = new ActivityInstances.CursorActivityIns(myWFIns,act);
					cursorAct.Execute();
					break;
			}
		 }//LaunchChildActivity
    }
}
