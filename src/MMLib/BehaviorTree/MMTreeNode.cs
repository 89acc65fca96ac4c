/*
 * A general tree node with an ordered child list and a link to its parent. AddChild sets that
 * back-link and returns the parent, so calls can be chained. Children are fetched by index and
 * cast to the type the caller asks for.
 */
using System.Collections.Generic;

namespace MMLib.BehaviorTree
{
	public class MMTreeNode
	{
		public const int kRunning = MMRunningStatus.EXECUTING;
		public const int kSuccess = MMRunningStatus.FINISHED;
		public const int kFail = MMRunningStatus.ERROR;

		private List<MMTreeNode> _children;

		private int _maxChildCount;
		
		private MMTreeNode _parent;

		public MMTreeNode(int maxChildCount = -1)
		{
			_children = new List<MMTreeNode>();
			
			// Capacity is only preallocated, and the list still grows past it. Negative values
			// skip the preallocation.
			if (maxChildCount >= 0)
			{
				_children.Capacity = maxChildCount;
			}

			_maxChildCount = maxChildCount;
		}

		public MMTreeNode AddChild(MMTreeNode node)
		{
			_children.Add(node);
			node.SetParent(this);

			return this;
		}

		public void SetParent(MMTreeNode node)
		{
			_parent = node;
		}

		public MMTreeNode GetParent()
		{
			return _parent;
		}

		public int GetChildCount()
		{
			return _children.Count;
		}

		public bool IsIndexValid(int index)
		{
			return index >= 0 && index < _children.Count;
		}

		public T GetChild<T>(int index) where T : MMTreeNode
		{
			// Throws on an out-of-range index. The cast throws if the child is not a T.
			return (T)_children[index];
		}
		
		public T TryGetChild<T>(int index) where T : MMTreeNode
		{
			if (!IsIndexValid(index))
			{
				// Only the range is checked, so a child of the wrong type still throws on the
				// cast.
				return null;
			}

			return (T)_children[index];
		}
	}
}
