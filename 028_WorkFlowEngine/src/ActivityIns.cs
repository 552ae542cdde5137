/*
 * Base for the activity instances that generate output. It pairs one activity definition with the
 * WorkFlowIns whose writer and templates that activity uses.
 */
using System;
using WorkFlowDefinition;


namespace WorkFlowEngine
{
	/// <summary>
	/// Activity 的摘要说明。
	/// </summary>
	public class ActivityIns
	{
		public WorkFlowDefinition.Process.Activities.Activity myActivity;
		protected WorkFlowIns myWFIns;//指向它属于的WorkFlow
		public ActivityIns(WorkFlowIns wfIns,WorkFlowDefinition.Process.Activities.Activity activity)
		{
			myWFIns = wfIns;
			myActivity = activity;
		}
		public ActivityIns(WorkFlowDefinition.Process.Activities.Activity activity)
		{
			myActivity = activity;
		}
		
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Writes nothing here. Subclasses override it to emit their code.
		/// </summary>
		public virtual void Execute()
		{
		}

	}//Activity
}//end of namespace
