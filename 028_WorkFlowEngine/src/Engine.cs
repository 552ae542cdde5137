/*
 * Loads workflow definitions by name, caches them, and either runs code generation for one
 * definition or exposes its parameters and invoke activities as parallel string arrays. Handle, or
 * the three-argument Write that calls it, selects the current definition. Every query reads that
 * selection. The invoke-activity getters also read lists built by FindInvokeActs or
 * FindWorkFlowActs, so those must run first after each selection. Generation goes through
 * WorkFlowIns, which receives the definition, the loaded syntax templates and the target
 * workspace.
 */
using System;
using WorkFlowDefinition;
using Process = WorkFlowDefinition.Process;
using WorkFlowEngine.ActivityInstances;
using CodeModifierLib;

namespace WorkFlowEngine
{
	public class Engine
	{
		WFObjectCollection wfCol;//保持从文件解析而来的WorkFlow

		/// <summary>
		/// Definition chosen by the last Handle call. It is null until then, and every getter
		/// except GetSPName dereferences it without a check.
		/// </summary>
		WorkFlowDefinitionTree WFDTree;

		/// <summary>
		/// Invoke activities with port type C, R, U or D, filled by FindInvokeActs. The InvokeAct
		/// getters index it in this order.
		/// </summary>
		Collection actCol;
		/// <summary>
		/// Invoke activities whose port type is "WorkFlow", filled by FindWorkFlowActs and read by
		/// the WorkFlowAct getters.
		/// </summary>
		Collection wfActCol;
		public Engine()
		{
			wfCol = new WFObjectCollection();
		}
		
		/// <summary>
		/// Returns the first cached tree whose WorkFlowName equals the requested name. On a miss it
		/// reads the definition with WFReader, adds it to the cache and returns it, so later calls
		/// for that name reuse the cached tree.
		/// </summary>
		private WorkFlowDefinitionTree ReadDefinition(string WorkFlowName)
		{
			foreach (WorkFlowDefinitionTree w in wfCol)
			{
				if(w.WorkFlowName == WorkFlowName)
				{
					return w;
				}
			}
			
			WFReader reader = new WFReader();
			WorkFlowDefinitionTree wfTree = reader.Read(WorkFlowName);
			
			wfCol.Add(wfTree);
			return wfTree;
		}
		public void Handle(string wfName)
		{
			
			// Replaces the current selection. FindInvokeActs and FindWorkFlowActs must be called
			// again for the activity lists to match it.
			WFDTree = ReadDefinition(wfName);
		}
		public void Write(string fileName)
		{
			if(WFDTree != null)
			{
				new WorkFlowIns(WFDTree,this);
			}
		}
		
		public void Write(TemplateWorkSpace ws,string wfName,string syntaxFile)
		{
			
			Handle(wfName);
			// Nothing is generated when no definition could be loaded.
			if (WFDTree!=null)
			{
				WorkFlowIns workFlow = new WorkFlowIns(WFDTree,this);
				
				// Order matters here: codeSyntax must be assigned before Execute, because Execute
				// and every activity instance look up their templates in it.
				workFlow.codeSyntax = CodeSyntaxReader.ReadSyntaxFile(syntaxFile);
				
				workFlow.Execute(ws);
			}
			
		}
		//SP's properties
		public string GetSPName()
		{
			// This is the only selection getter that tolerates a missing definition; it returns
			// null instead.
			if(WFDTree!=null)
				return WFDTree.process.Name;
			else
				return null;
		}
		/// <summary>
		/// Returns the names of the process input parameters, index-aligned with
		/// GetSPParamBizFields and GetSPParamTypes because all three walk inputParams in order. A
		/// process with zero parameters gives an empty array.
		/// </summary>
		public string[] GetSPParamNames()
		{
			string[] paramNames = new string[WFDTree.process.inputParams.Count];
			for(int i=0;i<paramNames.Length;i++)
			{
				paramNames[i] = ((ParamPart)WFDTree.process.inputParams[i]).Name;
			}
			return paramNames;
		}
		/// <summary>
		/// Business field name for each input parameter, in the same order as the names.
		/// </summary>
		public string[] GetSPParamBizFields()
		{
			string[] paramBizFields = new string[WFDTree.process.inputParams.Count];
			for(int i=0;i<paramBizFields.Length;i++)
			{
				paramBizFields[i] = ((ParamPart)WFDTree.process.inputParams[i]).bizFieldName;
			}
			return paramBizFields;
		}
		public string[] GetSPParamTypes()
		{
			string[] paramTypes = new string[WFDTree.process.inputParams.Count];
			for(int i=0;i<paramTypes.Length;i++)
			{
				paramTypes[i] = ((ParamPart)WFDTree.process.inputParams[i]).Type;
			}
			return paramTypes;
		}



		//Invoke Activity
		public void FindInvokeActs()
		{
			// The list is rebuilt from scratch on every call, so activities from an earlier
			// selection do not remain.
			actCol = new Collection();
			foreach (Process.Activities.InvokeActivity act in WFDTree.invokeActs)
			{
				// Port types are compared exactly and case-sensitively. Any other value, including
				// "WorkFlow", is left out of this list.
				if(act.portType=="C" || act.portType=="R" || act.portType=="U" || act.portType=="D")
				{
					actCol.Add(act);
				}
			}
		}
        
		/// <summary>
		/// Arrays from the InvokeAct getters line up by index with actCol. For example, element 2
		/// of the names and element 2 of the port types describe the same activity.
		/// </summary>
		public string[] GetInvokeActNames()
		{
			string[] actNames = new string[actCol.Count];
			for(int i=0;i<actNames.Length;i++)
			{
				actNames[i]= ((Process.Activities.InvokeActivity)actCol[i]).Name;
			}
			return actNames;
		}
		public string[] GetInvokeActBizEntities()
		{
			string[] actBizEntities = new string[actCol.Count];
			for(int i=0;i<actBizEntities.Length;i++)
			{
				actBizEntities[i]= ((Process.Activities.InvokeActivity)actCol[i]).bizEntityName;
			}
			return actBizEntities;
		}
		public string[] GetInvokeActPortTypes()
		{
			string[] actPortTypes = new string[actCol.Count];
			for(int i=0;i<actPortTypes.Length;i++)
			{
				actPortTypes[i]= ((Process.Activities.InvokeActivity)actCol[i]).portType;
			}
			return actPortTypes;
		}

		/// <summary>
		/// Finds the first kept activity with exactly this name and returns its input parameter
		/// names. It returns null when no activity matches, and an empty array when the activity
		/// has no inputs. The sibling getters below use the same lookup.
		/// </summary>
		public string[] GetInvokeActInputParamsNames(string actName)
		{
			foreach (Process.Activities.InvokeActivity act in actCol)
			{
				if(act.Name==actName)
				{
					string[] inputParamNames = new string[act.inputParams.Count];
					for(int i=0;i<inputParamNames.Length;i++)
					{
						inputParamNames[i] = ((ParamPart)act.inputParams[i]).Name;
					}
					return inputParamNames;
				}
			}
			return null;
		}

		public string[] GetInvokeActInputParamsTypes(string actName)
		{
			foreach (Process.Activities.InvokeActivity act in actCol)
			{
				if(act.Name==actName)
				{
					string[] inputParamTypes = new string[act.inputParams.Count];
					for(int i=0;i<inputParamTypes.Length;i++)
					{
						inputParamTypes[i] = ((ParamPart)act.inputParams[i]).Type;
					}
					return inputParamTypes;
				}
			}
			return null;
		}
		public string[] GetInvokeActInputParamsBizFields(string actName)
		{
			foreach (Process.Activities.InvokeActivity act in actCol)
			{
				if(act.Name==actName)
				{
					string[] inputParambizFields = new string[act.inputParams.Count];
					for(int i=0;i<inputParambizFields.Length;i++)
					{
						inputParambizFields[i] = ((ParamPart)act.inputParams[i]).bizFieldName;
					}
					return inputParambizFields;
				}
			}
			return null;
		}
		/// <summary>
		/// Returns each input parameter's operation value as stored, in parameter order.
		/// </summary>
		public string[] GetInvokeActInputParamsOperations(string actName)
		{
			foreach (Process.Activities.InvokeActivity act in actCol)
			{
				if(act.Name==actName)
				{
					string[] inputParamOperations = new string[act.inputParams.Count];
					for(int i=0;i<inputParamOperations.Length;i++)
					{
						inputParamOperations[i] = ((ParamPart)act.inputParams[i]).operation;
					}
					return inputParamOperations;
				}
			}
			return null;
		}
		/// <summary>
		/// Same lookup as the input getters, but walks outputParams instead.
		/// </summary>
		public string[] GetInvokeActOutputParamsNames(string actName)
		{
			foreach (Process.Activities.InvokeActivity act in actCol)
			{
				if(act.Name==actName)
				{
					string[] outputParamNames = new string[act.outputParams.Count];
					for(int i=0;i<outputParamNames.Length;i++)
					{
						outputParamNames[i] = ((ParamPart)act.outputParams[i]).Name;
					}
					return outputParamNames;
				}
			}
			return null;
		}
		public string[] GetInvokeActOutputParamsTypes(string actName)
		{
			foreach (Process.Activities.InvokeActivity act in actCol)
			{
				if(act.Name==actName)
				{
					string[] outputParamTypes = new string[act.outputParams.Count];
					for(int i=0;i<outputParamTypes.Length;i++)
					{
						outputParamTypes[i] = ((ParamPart)act.outputParams[i]).Type;
					}
					return outputParamTypes;
				}
			}
			return null;
		}
		public string[] GetInvokeActOutputParamsBizFields(string actName)
		{
			foreach (Process.Activities.InvokeActivity act in actCol)
			{
				if(act.Name==actName)
				{
					string[] outputParambizFields = new string[act.outputParams.Count];
					for(int i=0;i<outputParambizFields.Length;i++)
					{
						outputParambizFields[i] = ((ParamPart)act.outputParams[i]).bizFieldName;
					}
					return outputParambizFields;
				}
			}
			return null;
		}

		//workFlow Activity
		public void FindWorkFlowActs()
		{
			// Rebuilt on every call, like actCol, so it always reflects the current selection.
			wfActCol = new Collection();
			foreach (Process.Activities.InvokeActivity act in WFDTree.invokeActs)
			{
				// Only an exact "WorkFlow" port type is kept, so this set never overlaps the
				// C/R/U/D set of FindInvokeActs.
				if(act.portType=="WorkFlow")
				{
					wfActCol.Add(act);
				}
			}
		}
        
		/// <summary>
		/// Mirrors GetInvokeActNames over wfActCol. The arrays in this group line up by index with
		/// it.
		/// </summary>
		public string[] GetWorkFlowActNames()
		{
			string[] actNames = new string[wfActCol.Count];
			for(int i=0;i<actNames.Length;i++)
			{
				actNames[i]= ((Process.Activities.InvokeActivity)wfActCol[i]).Name;
			}
			return actNames;
		}
		public string[] GetWorkFlowActBizEntities()
		{
			string[] actBizEntities = new string[wfActCol.Count];
			for(int i=0;i<actBizEntities.Length;i++)
			{
				actBizEntities[i]= ((Process.Activities.InvokeActivity)wfActCol[i]).bizEntityName;
			}
			return actBizEntities;
		}
		public string[] GetWorkFlowActPortTypes()
		{
			string[] actPortTypes = new string[wfActCol.Count];
			for(int i=0;i<actPortTypes.Length;i++)
			{
				actPortTypes[i]= ((Process.Activities.InvokeActivity)wfActCol[i]).portType;
			}
			return actPortTypes;
		}

		/// <summary>
		/// The first activity named actName wins. The result is null if none matches.
		/// </summary>
		public string[] GetWorkFlowActInputParamsNames(string actName)
		{
			foreach (Process.Activities.InvokeActivity act in wfActCol)
			{
				if(act.Name==actName)
				{
					string[] inputParamNames = new string[act.inputParams.Count];
					for(int i=0;i<inputParamNames.Length;i++)
					{
						inputParamNames[i] = ((ParamPart)act.inputParams[i]).Name;
					}
					return inputParamNames;
				}
			}
			return null;
		}

		public string[] GetWorkFlowActInputParamsTypes(string actName)
		{
			foreach (Process.Activities.InvokeActivity act in wfActCol)
			{
				if(act.Name==actName)
				{
					string[] inputParamTypes = new string[act.inputParams.Count];
					for(int i=0;i<inputParamTypes.Length;i++)
					{
						inputParamTypes[i] = ((ParamPart)act.inputParams[i]).Type;
					}
					return inputParamTypes;
				}
			}
			return null;
		}
		public string[] GetWorkFlowActInputParamsBizFields(string actName)
		{
			foreach (Process.Activities.InvokeActivity act in wfActCol)
			{
				if(act.Name==actName)
				{
					string[] inputParambizFields = new string[act.inputParams.Count];
					for(int i=0;i<inputParambizFields.Length;i++)
					{
						inputParambizFields[i] = ((ParamPart)act.inputParams[i]).bizFieldName;
					}
					return inputParambizFields;
				}
			}
			return null;
		}
		public string[] GetWorkFlowActInputParamsOperations(string actName)
		{
			foreach (Process.Activities.InvokeActivity act in wfActCol)
			{
				if(act.Name==actName)
				{
					string[] inputParamOperations = new string[act.inputParams.Count];
					for(int i=0;i<inputParamOperations.Length;i++)
					{
						inputParamOperations[i] = ((ParamPart)act.inputParams[i]).operation;
					}
					return inputParamOperations;
				}
			}
			return null;
		}
		/// <summary>
		/// Same name lookup over wfActCol, returning output parameter names in declaration order.
		/// </summary>
		public string[] GetWorkFlowActOutputParamsNames(string actName)
		{
			foreach (Process.Activities.InvokeActivity act in wfActCol)
			{
				if(act.Name==actName)
				{
					string[] outputParamNames = new string[act.outputParams.Count];
					for(int i=0;i<outputParamNames.Length;i++)
					{
						outputParamNames[i] = ((ParamPart)act.outputParams[i]).Name;
					}
					return outputParamNames;
				}
			}
			return null;
		}
		public string[] GetWorkFlowActOutputParamsTypes(string actName)
		{
			foreach (Process.Activities.InvokeActivity act in wfActCol)
			{
				if(act.Name==actName)
				{
					string[] outputParamTypes = new string[act.outputParams.Count];
					for(int i=0;i<outputParamTypes.Length;i++)
					{
						outputParamTypes[i] = ((ParamPart)act.outputParams[i]).Type;
					}
					return outputParamTypes;
				}
			}
			return null;
		}
		public string[] GetWorkFlowActOutputParamsBizFields(string actName)
		{
			foreach (Process.Activities.InvokeActivity act in wfActCol)
			{
				if(act.Name==actName)
				{
					string[] outputParambizFields = new string[act.outputParams.Count];
					for(int i=0;i<outputParambizFields.Length;i++)
					{
						outputParambizFields[i] = ((ParamPart)act.outputParams[i]).bizFieldName;
					}
					return outputParambizFields;
				}
			}
			return null;
		}



	}//Engine

}//end of namespace
