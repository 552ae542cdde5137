/*
 * Typed list of parsed workflow definition trees backing Engine's cache. Remove ignores indexes
 * outside 0..Count-1 instead of throwing.
 */
using System.Collections;
using WorkFlowDefinition;

namespace WorkFlowEngine
{
	/// <summary>
	/// 保持所有WF
	/// </summary>
	public class WFObjectCollection:CollectionBase
	{
		public WFObjectCollection()
		{
		}
		public WorkFlowDefinitionTree this[int index]
		{
			get
			{
				return (WorkFlowDefinitionTree)List[index];
			}
		}
		public void Add(WorkFlowDefinitionTree tree)
		{
			List.Add(tree);
		}
		public void Remove(int index)
		{
			if(index<Count && index>=0)
				List.RemoveAt(index);
		}
	}//WFObjectCollection
}//end of namespace
