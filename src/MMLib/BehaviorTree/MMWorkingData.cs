/*
 * Holds a dictionary of node contexts keyed by int, kept separately from the tree nodes.
 */
using System.Collections.Generic;

namespace MMLib.BehaviorTree
{
	public class MMWorkingData
	{
		public Dictionary<int, IMMTreeNodeContext> Context;

		public MMWorkingData()
		{
			Context = new Dictionary<int, IMMTreeNodeContext>();
		}

		public virtual void LogStatus()
		{
		}
	}
}
