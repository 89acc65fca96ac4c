/*
 * A behavior-tree sequence node that runs its children one after another. The index of the active
 * child is kept in a context object fetched from MMWorkingData, not on the node itself.
 * InternalEvalute selects the current child or the first one, OnUpdate advances the index each
 * time a child finishes, and OnTransition stops the active child and resets the index.
 */
using UnityEngine;

namespace MMLib.BehaviorTree
{
	public class MMSequenceNode : MMBTTreeNodeBase
	{
		/// <summary>
		/// When false, an error status from a child stops the sequence at once. When true, the
		/// error falls through to the IsFinished check.
		/// </summary>
		bool _continueIfErrorOccurs;

		public MMSequenceNode SetContinueIfErrorOccurs(bool c)
		{
			_continueIfErrorOccurs = c;
			return this;
		}
		
		public MMSequenceNode() : base(-1)
		{
			_continueIfErrorOccurs = false;
		}

		/// <summary>
		/// Resumes the child that is running, or starts at child 0. A node with no children
		/// evaluates to false.
		/// </summary>
		protected override bool InternalEvalute(MMWorkingData wData)
		{
			MMSequenceContext context = GetContext<MMSequenceContext>(wData);	
			if (IsIndexValid(context.runningChild))
			{
				return GetChild<MMBTTreeNodeBase>(context.runningChild).Evaluate(wData);
			}
			else if (IsIndexValid(0))
			{
				context.runningChild = 0;
				return GetChild<MMBTTreeNodeBase>(context.runningChild).Evaluate(wData);
			}
			
			return false;
		}

		protected override void OnTransition(MMWorkingData wData)
		{
			MMSequenceContext context = GetContext<MMSequenceContext>(wData);
			if (IsIndexValid(context.runningChild))
			{
				GetChild<MMBTTreeNodeBase>(context.runningChild).Transition(wData);

				// Resetting to -1 makes the next evaluation start again from child 0.
				context.runningChild = -1;
			}
		}

		protected override int OnUpdate(MMWorkingData wData)
		{
			MMSequenceContext context = GetContext<MMSequenceContext>(wData);

			// Requires runningChild to be a valid index, which is set by InternalEvalute. At -1
			// the list indexer throws.
			int status = GetChild<MMBTTreeNodeBase>(context.runningChild).Update(wData);
			if (!_continueIfErrorOccurs && MMRunningStatus.IsError(status))
			{
				context.runningChild = -1;
				return status;
			}

			if (MMRunningStatus.IsFinished(status))
			{
				// For example, with three children, finishing child 2 moves the index to 3. That
				// index is invalid, so it resets to -1 and the last child's status is returned.
				// Returns 0 while children remain.
				context.runningChild++;

				if (IsIndexValid(context.runningChild))
				{
					return 0;
				}

				// Sequence over
				context.runningChild = -1;
			}

			return status;
		}

		
		protected class MMSequenceContext : IMMTreeNodeContext
		{
			internal int runningChild;

			// Invalid index
			public MMSequenceContext()
			{
				runningChild = -1;
			}
		}
	}
}
