// Stand-in for Unity's coroutine types: YieldInstruction, Coroutine, WaitForSeconds, WaitForEndOfFrame, WaitUntil, AsyncOperation, ResourceRequest.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        private readonly Func<bool> m_Predicate;

        public WaitUntil(Func<bool> predicate)
        {
            m_Predicate = predicate;
        }

        public override bool keepWaiting
        {
            get { return !m_Predicate(); }
        }
    }

    // A running coroutine: a stack of enumerators (a yielded IEnumerator runs nested) and what the top one waits for.
    public sealed class Coroutine : YieldInstruction
    {
        private enum Wait
        {
            NextFrame,
            Seconds,
            EndOfFrame,
            Other,
        }

        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Routine;
        private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        private Wait m_Wait;
        private int m_ResumeFrame;
        private float m_ResumeTime;
        private object m_WaitOn;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Routine = routine;
            m_Stack.Push(routine);
        }

        internal void Stop()
        {
            if (m_Done)
                return;
            m_Done = true;
            m_Stack.Clear();
            if (m_Owner.m_Coroutines != null)
                m_Owner.m_Coroutines.Remove(this);
        }

        internal bool WaitsForEndOfFrame
        {
            get { return m_Wait == Wait.EndOfFrame; }
        }

        // Whether the coroutine may go on in the current phase (normal phase after Update, or the end-of-frame phase).
        internal bool Ready(bool endOfFramePhase)
        {
            if (m_Done)
                return false;
            if (m_Owner.m_Destroyed)
            {
                Stop();
                return false;
            }
            int frame = Time.frameCount;
            switch (m_Wait)
            {
                case Wait.EndOfFrame:
                    return endOfFramePhase && frame >= m_ResumeFrame;
                case Wait.NextFrame:
                    return !endOfFramePhase && frame >= m_ResumeFrame;
                case Wait.Seconds:
                    return !endOfFramePhase && frame >= m_ResumeFrame && Time.time >= m_ResumeTime;
                default:
                    if (endOfFramePhase)
                        return false;
                    Coroutine c = m_WaitOn as Coroutine;
                    if (c != null)
                        return c.m_Done;
                    AsyncOperation op = m_WaitOn as AsyncOperation;
                    return op == null || op.isDone;
            }
        }

        // Runs the coroutine to its next yield.
        internal void Step()
        {
            while (!m_Done && m_Stack.Count > 0)
            {
                IEnumerator top = m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Stop();
                    EngineLoop.Report(e);
                    return;
                }
                if (m_Done)
                    return;
                if (!more)
                {
                    m_Stack.Pop();
                    continue;
                }
                object y = top.Current;
                IEnumerator nested = y as IEnumerator;
                if (nested != null)
                {
                    m_Stack.Push(nested);
                    continue;
                }
                SetWait(y);
                return;
            }
            Stop();
        }

        private void SetWait(object y)
        {
            int frame = Time.frameCount;
            m_WaitOn = null;
            if (y is WaitForEndOfFrame)
            {
                m_Wait = Wait.EndOfFrame;
                m_ResumeFrame = EngineLoop.InFrameBeforeEndOfFrame ? frame : frame + 1;
            }
            else if (y is WaitForSeconds)
            {
                m_Wait = Wait.Seconds;
                m_ResumeFrame = frame + 1;
                m_ResumeTime = Time.time + ((WaitForSeconds)y).m_Seconds;
            }
            else if (y is Coroutine || y is AsyncOperation)
            {
                m_Wait = Wait.Other;
                m_WaitOn = y;
            }
            else
            {
                m_Wait = Wait.NextFrame;
                m_ResumeFrame = frame + 1;
            }
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        private Action<AsyncOperation> m_Completed;
        private bool m_CompletedSent;

        public bool isDone { get; internal set; }

        public float progress { get; internal set; }

        public bool allowSceneActivation { get; set; } = true;

        // A handler added after the completion ran is called at once, as in Unity.
        public event Action<AsyncOperation> completed
        {
            add
            {
                if (m_CompletedSent)
                    value(this);
                else
                    m_Completed += value;
            }
            remove { m_Completed -= value; }
        }

        internal AsyncOperation()
        {
        }

        // Moves the operation on once per frame; returns true when it has finished.
        internal virtual bool Tick()
        {
            Finish();
            return true;
        }

        internal void Finish()
        {
            isDone = true;
            progress = 1f;
            if (m_CompletedSent)
                return;
            m_CompletedSent = true;
            Action<AsyncOperation> handlers = m_Completed;
            m_Completed = null;
            if (handlers != null)
            {
                try
                {
                    handlers(this);
                }
                catch (Exception e)
                {
                    EngineLoop.Report(e);
                }
            }
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        private readonly string m_Path;
        private readonly Type m_Type;
        private Object m_Asset;

        internal ResourceRequest(string path, Type type)
        {
            m_Path = path;
            m_Type = type;
        }

        public Object asset
        {
            get
            {
                if (!isDone)
                    Tick();
                return m_Asset;
            }
        }

        internal override bool Tick()
        {
            if (!isDone)
            {
                // The whole load happens on the first Tick, so the request is done as soon as it
                // is ticked; Unity loads in the background and may take several frames before
                // isDone turns true.
                m_Asset = Resources.Load(m_Path, m_Type);
                Finish();
            }
            return true;
        }
    }
}
