/*
 * Separates raw pointer input from the code that reacts to it. BaseInput holds four event
 * delegates (down, up, move, stationary) and virtual queries for position, drag state and UI hits;
 * MouseInput fills these in from Unity's left mouse button. A caller polls OnUpdate once per
 * frame, which reads the button state and calls the matching Trigger method with pointer index 0.
 * Handlers can then call GetPosition, GetLastPosition or IsDrag to learn where the pointer is and
 * whether the press has become a drag.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

//输入逻辑分离出来，这样才能及时修改输入方式，而不用修改人物逻辑，或者突破人物逻辑
//鼠标输入控制
//	B抽象
//		抽象按下
//		抽象抬起
//		抽象移动
//		抽象静止
//	C实现(MouseInput)
//		鼠标按下
//		鼠标移动(抬起控制，比较移动距离)
//		鼠标静止

public class BaseInput
{
	public const float MOVE_TOLERANCE=100.0f;
	public const float MAX_CANCEL_TIME=1.0f;//超过这个时间依然没有移动

	/// <summary>
	/// Each handler receives the input that fired it and the pointer index; the constructor sets
	/// every delegate to a no-op, so a new instance can fire events before anyone subscribes.
	/// </summary>
	public Action<BaseInput, int> OnDown;
	public Action<BaseInput, int> OnUp;
	public Action<BaseInput, int> OnMove;
	public Action<BaseInput, int> OnStationary;

	public BaseInput()
	{
		OnDown = NoOp;
		OnUp = NoOp;
		OnMove = NoOp;
		OnStationary = NoOp;
	}
    private void NoOp(BaseInput input, int nIndex)
    {

    }

	/// <summary>
	/// The base version does nothing; a subclass reads its device here and fires the Trigger
	/// methods.
	/// </summary>
	public virtual void OnUpdate()
	{
	}

    public virtual void TriggerDownEvent(int nIndex)
    {
        if (OnDown != null)
        {
            OnDown(this, nIndex);
        }
    }

    public virtual void TriggerUpEvent(int nIndex)
    {
        if (OnUp != null)
        {
            OnUp(this, nIndex);
        }
    }

    public virtual void TriggerMoveEvent(int nIndex)
    {
        if (OnMove != null)
        {
            OnMove(this, nIndex);
        }
    }

    public virtual void TriggerStationaryEvent(int nIndex)
    {
        if (OnStationary != null)
        {
            OnStationary(this, nIndex);
        }
    }

    public virtual bool IsDrag(int nIndex)
    {
        return false;
    }

    public virtual Vector2 GetLastPosition(int nIndex)
    {
        return Vector2.zero;
    }

    public virtual Vector2 GetPosition(int nIndex)
    {
        return Vector2.zero;
    }

    public virtual bool IsPointerOnUI(int nIndex)
    {
        return false;
    }
}

public class MouseInput:BaseInput
{
    public override void OnUpdate()
    {
        // A press and release in one frame send Down then Up. Held runs only on frames with
        // neither, so the release frame sends only Up, never a final Move.
        if (Input.GetMouseButtonDown(0))
        {
            // Drag state and press origin are reset before Down fires, so a Down handler already
            // sees them; m_LastPosition is set after, so GetLastPosition inside Down still returns
            // the previous value.
            m_bIsDrag = false;
            m_DownPosition = GetPosition(0);
            TriggerDownEvent(0);

            m_LastPosition = m_DownPosition;
        }
        if (Input.GetMouseButtonUp(0))
        {
            TriggerUpEvent(0);
        }
        else if (!Input.GetMouseButtonDown(0) && Input.GetMouseButton(0))
        {
            // Uses the squared distance from the press origin, so the threshold is 10 pixels: a
            // move of (6, 8) gives 36 + 64 = 100, which is not below 100 and counts as a drag.
            if ((GetPosition(0) - m_DownPosition).sqrMagnitude < 100)
            {
                TriggerStationaryEvent(0);
            }
            else
            {
                // Once set, the drag flag stays true until the next press, even if the pointer
                // comes back within range and Stationary fires again.
                m_bIsDrag = true;
                TriggerMoveEvent(0);
            }

            // Updated after the handler runs, so within Move or Stationary GetLastPosition gives
            // the previous frame's position and GetPosition the current one.
            m_LastPosition = GetPosition(0);
        }
    }

    public override Vector2 GetPosition(int nIndex)
    {
        return Input.mousePosition;
    }

    public override bool IsDrag(int nIndex)
    {
        return m_bIsDrag;
    }

    public override Vector2 GetLastPosition(int nIndex)
    {
        return m_LastPosition;
    }
    public override bool IsPointerOnUI(int nIndex)
    {
        // Raycasts through every raycaster of the current EventSystem at the mouse position; any
        // hit counts as over UI, and nIndex is not used.
        UnityEngine.EventSystems.PointerEventData pointer = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        pointer.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        List<UnityEngine.EventSystems.RaycastResult> list = new List<UnityEngine.EventSystems.RaycastResult>();
        UnityEngine.EventSystems.EventSystem.current.RaycastAll(pointer, list);
        //判断射线是否命中UI物体  
        return list.Count > 0;
    }

    Vector2 m_DownPosition=Vector2.zero;
    Vector2 m_LastPosition=Vector2.zero;
    bool m_bIsDrag=false;
} 
