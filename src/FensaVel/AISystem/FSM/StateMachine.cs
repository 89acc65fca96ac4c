/*
 * Implements a trigger-driven finite state machine. Each trigger type maps to a Transition, and
 * each Transition holds an ordered list of Pipelines (target state, optional condition, optional
 * action) for every source state. Callers register edges through
 * Configure(state).AddTransition<TTrigger>(...). Trigger<T>() then tests the pipelines of
 * CurrentState in order, and a passing pipeline runs its action before ChangeState. OnKeyFrame and
 * OnUpdate forward ticks to the current state and add up time, which ChangeState resets to zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MMLib;


namespace FensaVel.AISystem.FSM
{
	/// <summary>
	/// Adapts a parameterless delegate to IAction; the context is ignored and a null delegate makes
	/// Perform a no-op.
	/// </summary>
	public class ActionEmptyParam : IAction
	{
		System.Action m_Action;

		public ActionEmptyParam( System.Action action )
		{
			m_Action = action;
		}

		public void Perform(IContext context)
		{
			if ( m_Action!=null )
			{
				m_Action();
			}
		}
	}

	// 判断是否经过了指定的时间
	public class ConditionAfterTime : ICondition
	{
		protected int m_nDuration;
		protected StateMachine m_StateMachine;

		public ConditionAfterTime(int nDuration, StateMachine stateMachine)
		{
			m_nDuration = nDuration;
			m_StateMachine = stateMachine;
		}

		public bool Validate(IContext context)
		{
			// The check is strictly greater: with duration 100 and key frames of 33, three frames
			// give 99 (false) and four give 132 (true); only OnKeyFrame advances the count, and
			// every ChangeState restarts it at zero.
			return m_StateMachine.CurrentFrameTime > m_nDuration;
		}
	}

	// 总是满足符合条件
	public class ConditionAlways : ICondition
	{
		public bool Validate(IContext context)
		{
			return true;
		}
	}

	// 根据指定的函数是否满足条件
	public class ConditionFunc : ICondition
	{
		System.Func<bool> m_Function;

		public ConditionFunc(System.Func<bool> function)
		{
			m_Function = function;
		}

		public bool Validate(IContext context)
		{
			// A null function counts as satisfied, so the Func<bool> AddPipeline overloads, which
			// always wrap their argument, turn a null condition into an unconditional edge.
			if ( m_Function!=null )
			{
				return m_Function();
			}

			return true;
		}
	}

	// 一个无状态，什么都什么做
	public class NullState : IState
	{
		public void OnEnter()
		{
		}

		public void OnExit()
		{
		}

		public void OnKeyFrame(int nFrameDelta)
		{
		}

		public void OnUpdate(int nUpdateDelta)
		{
		}
	}


	public class Pipeline
	{
		public IState SourceState;
		public IState TargetState;
		public ICondition Condition;
		public IAction Action;

		public Pipeline(IState sourceState, IState targetState, ICondition condiion, IAction action)
		{
			SourceState = sourceState;
			TargetState = targetState;
			Condition = condiion;
			Action = action;
		}
	}

	// Stationg配置器
	public class StateConfigurator
	{
		private readonly IState m_State;
		private readonly StateMachine m_StateMachine;

		public StateConfigurator(StateMachine stateMachine, IState state)
		{
			m_StateMachine = stateMachine;
			m_State = state;

		}

		// 添加状态转换
		public StateConfigurator AddTransition<T>(IState to, ICondition condition = null, IAction action = null) where T : ITrigger
		{
			// FindTransition creates the trigger's Transition on first use, and each call appends
			// another pipeline for this source state rather than replacing earlier ones.
			m_StateMachine.FindTransition(typeof(T)).AddPipeline(m_State, to, condition, action);

			return this;
		}

		public StateConfigurator AddTransition<T>(IState to, System.Func<bool> condition, IAction action = null) where T : ITrigger
		{
			m_StateMachine.FindTransition(typeof(T)).AddPipeline(m_State, to, condition, action);
			return this;
		}

		public StateConfigurator AddTransition<T>(IState to, System.Func<bool> condition, System.Action action) where T : ITrigger
		{
			m_StateMachine.FindTransition(typeof(T)).AddPipeline(m_State, to, condition, action);
			return this;
		}
	}

	/// <summary>
	/// 有限状态机
	/// </summary>
	public class StateMachine
	{
		protected Dictionary<System.Type, Transition> m_TriggerMapTransitionDict = new Dictionary<Type, Transition>();
		/// <summary>
		/// Used only by AddState and ChangeState(int); pipelines refer to IState objects directly,
		/// not to these IDs.
		/// </summary>
		protected Dictionary<int, IState> m_StateDict = new Dictionary<int, IState>();

		private static IState m_NullState;
		public static IState NullState
		{
			get
			{
				// Created once and shared by every StateMachine instance.
				if (m_NullState == null)
				{
					m_NullState = new NullState();
				}

				return m_NullState;
			}
		}

		// 当前状态
		public IState CurrentState
		{
			get;
			protected set;
		}

		// 当前帧开始时间
		public int CurrentFrameTime
		{
			get;
			protected set;
		}

		public int CurrentUpdateTime
		{
			get;
			protected set;
		}

		// 黑板
		public MMBlackBoard BlackBoard
		{
			get;
			protected set;
		}

		public StateMachine()
		{
			BlackBoard = new MMBlackBoard();
			// Starting in NullState rather than null lets pipelines configured with
			// StateMachine.NullState as their source fire from the start.
			CurrentState = NullState;
		}


		public Transition FindTransition( System.Type trigger )
		{
			Transition trans = null;
			if ( !m_TriggerMapTransitionDict.TryGetValue( trigger, out trans ) )
			{
				trans = new Transition();
				m_TriggerMapTransitionDict.Add(trigger, trans);
			}

			return trans;
		}

	    /// <summary>
	    /// Unlike FindTransition, this returns null for an unregistered trigger and never adds an
	    /// entry.
	    /// </summary>
	    public Transition GetTransition<T>()
		{
			Transition trans = null;
			if ( m_TriggerMapTransitionDict.TryGetValue( typeof(T), out trans ) )
			{
				return trans;
			}

			return null;
		}

		/// <summary>
		/// 配置状态
		/// </summary>
		public StateConfigurator Configure(IState state)
		{
			return new StateConfigurator(this, state);
		}



		/// <summary>
		/// 逻辑关键帧
		/// </summary>
		public void OnKeyFrame( int nFrameDelta )
		{
			if ( CurrentState!=null )
			{
				CurrentState.OnKeyFrame( nFrameDelta );
			}
			// Time is added after the state's callback, so inside OnKeyFrame the state still sees
			// the time before this frame.
			CurrentFrameTime += nFrameDelta;
		}
		
		/// <summary>
		/// 逻辑更新
		/// </summary>
		public void OnUpdate( int nUpdateDelta )
		{
			if ( CurrentState!=null )
			{
				CurrentState.OnUpdate( nUpdateDelta );
			}
			CurrentUpdateTime += nUpdateDelta;
		}



		/// <summary>
		/// 切换状态
		/// </summary>
		public void ChangeState(IState state)
		{
			// The old state exits before CurrentState changes, and the timers reset before OnEnter
			// so the new state starts from zero. Old and new are never compared, so re-entering
			// the same state still runs OnExit, OnEnter and the event.
			if (CurrentState != null)
			{
				CurrentState.OnExit();
			}

			CurrentState = state;
			CurrentFrameTime = 0;
			CurrentUpdateTime = 0;
			if (CurrentState != null)
			{
				CurrentState.OnEnter();
			}

			if ( OnStateChangedEvent!=null )
			{
				OnStateChangedEvent();
			}
		}


		/// <summary>
		/// 发送指定触发器
		/// </summary>
		public void Trigger<T>() where T : ITrigger
		{
			Transition trans = null;
			// An unregistered trigger, or one with no pipelines from CurrentState, does nothing.
			if ( m_TriggerMapTransitionDict.TryGetValue( typeof(T), out trans ) )
			{
				trans.Process(this);
			}
		}


		/// <summary>
		/// 添加状态
		/// </summary>
		/// <param name="nStateID">状态ID</param>
		/// <param name="state">状态ID关联的状态</param>
		public void AddState(int nStateID, IState state)
		{
			// Dictionary.Add throws ArgumentException on a duplicate ID.
			m_StateDict.Add(nStateID, state);
		}

		/// <summary>
		/// 切换状态
		/// </summary>
		/// <param name="nStateID">状态ID</param>
		public void ChangeState(int nStateID)
		{
			IState state = null;
			// An unknown ID leaves the current state unchanged without error.
			if (m_StateDict.TryGetValue(nStateID, out state))
			{
				ChangeState(state);
			}
		}

		///<summary>
		///状态（CurrentState）切换时的事件。
		///当改变 CurrentState 时，才会广播事件。
		///</summary>
		public System.Action OnStateChangedEvent;
	}
	
	
//////////////////////////////////////////////////////////////////////////

	public class Transition
	{
		/// <summary>
		/// Keys are source states compared by IState equality; each list keeps registration order,
		/// which is the order its pipelines are tried.
		/// </summary>
		Dictionary<IState, List<Pipeline>> m_PipelineDict = new Dictionary<IState, List<Pipeline>>();

		public Transition AddPipeline(IState from, IState to, ICondition condition = null, IAction action = null)
		{
			List<Pipeline> pipelineList = null;
			if ( !m_PipelineDict.TryGetValue( from, out pipelineList ) )
			{
				pipelineList = new List<Pipeline>();
				m_PipelineDict.Add(from, pipelineList);
			}

			pipelineList.Add(new Pipeline(from, to, condition, action));

			return this;
		}

		public Transition AddPipeline(IState from, IState to, System.Func<bool> condition = null, IAction action = null)
		{
			return AddPipeline(from, to, new ConditionFunc(condition), action);
		}

		public Transition AddPipeline(IState from, IState to, System.Func<bool> condition = null, System.Action action = null)
		{
			return AddPipeline(from, to, new ConditionFunc(condition), new ActionEmptyParam(action));
		}

		public bool Process(StateMachine stateMachine)
		{
			List<Pipeline> pipelineList = null;
			if ( m_PipelineDict.TryGetValue( stateMachine.CurrentState, out pipelineList ) && ProcessPipelineList(stateMachine, pipelineList) )
			{
				return true;
			}

			return false;
		}

		protected bool ProcessPipelineList(StateMachine stateMachine, List<Pipeline> pipelineList)
		{
			int nPipelineCount = pipelineList.Count;
			for ( int i=0; i<nPipelineCount; i++ )
			{
				Pipeline pipeline = pipelineList[i];
				// CurrentState is re-read on each iteration, so once a pipeline fires, the rest of
				// the list is skipped unless that pipeline's target equals its source.
				if ( pipeline.SourceState!=stateMachine.CurrentState )
				{
					continue;
				}

				// Conditions and actions receive a null context; the ones defined here ignore it.
				if ( pipeline.Condition==null || pipeline.Condition.Validate(null) )
				{
					if ( pipeline.Action!=null )
					{
						pipeline.Action.Perform(null);
					}

					stateMachine.ChangeState(pipeline.TargetState);
				}
			}

			return false;
		}
	}

	/// <summary>
	/// These are empty marker types used only as type keys for Trigger&lt;T&gt; and
	/// AddTransition&lt;T&gt;.
	/// </summary>
	public class TriggerOnKeyFrame : ITrigger {}
	public class TriggerOnUpdate : ITrigger {}
	public class TriggerOnAnimationEnded : ITrigger {}
}
