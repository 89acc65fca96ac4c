/*
 * Manages floating combat text. CreateText takes a TextEntity from a pool queue, or instantiates
 * the prefab when the pool is empty, and AddText gives it a start delay when other fresh texts
 * share its owner. OnUpdate walks the active list backwards: it counts down delays, captures a
 * start position on the first active frame, moves each text by its move type, applies scale and
 * alpha curves, and recycles finished entries. Up texts turn into a Down phase with half the
 * duration before they finish. PreloadResource fills the pool in advance, and OnDestroy releases
 * every instance in the list and the pool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using MMLib;
using FrameSync;

namespace BELVOLOR
{
	/// <summary>
	/// Per-text state. Reset clears only timing, speed and the finish flags; CreateText and AddText
	/// set the owner, move type, start flag and delay.
	/// </summary>
	public class TextEntity
	{
		public Actor Owner;
		public GameObject GameObj;
		public TextMeshProUGUI Text;

		public float fFontSize;
		public float fDuration;
		public float fElapsedTimer;
		public float fSpeed;
		public float fAcceSpeed;
		public Vector3 LastPos;
		public ETextMoveType MoveType;
		public float fDelayTimer;
		public bool bFinish;
		public bool bStart;
		public Vector3 posInUGUI;
		/// <summary>
		/// True while the entity sits in the pool queue; RecycleToPool checks it so the same entity
		/// is never queued twice.
		/// </summary>
		public bool IsPool = false;
		public bool ForceStop = false;   // 强制结束

		public void Reset()
		{
			fFontSize = 0;
			fDuration = 0;
			fElapsedTimer = 0;
			fSpeed = 0;
			fAcceSpeed = 0;
			bFinish = false;
			ForceStop = false;
		}
	}

	public class StatusText
	{
		protected enum ECurveType
		{
			None,
			EaseIn,
			EaseOut,
		}

		protected float Timescale { get { return HUSingleton<FrameSyncManager>.Instance.Timescale; } }
		/// <summary>
		/// Frame time scaled by the frame-sync timescale, so text slows down or pauses along with
		/// the game.
		/// </summary>
		protected float DeltaTime { get { return Time.deltaTime * Timescale; } }

		protected List<TextEntity> m_TextList = new List<TextEntity>(15);
		protected Queue<TextEntity> m_TextPoolQueue = new Queue<TextEntity>();

		/// <summary>
		/// Scratch values shared by all entities, overwritten for each entity in each pass before
		/// they are read.
		/// </summary>
		protected ECurveType m_AlphaCurveType = ECurveType.None;
		protected ECurveType m_ScaleCurveType = ECurveType.None;

		private Transform transform;

		public StatusText(Transform parent)
		{
			transform = parent;
		}

		public void OnUpdate()
		{
			// Iterates backwards so that RemoveAt(i) inside the loop does not skip the next entry.
			for (int i = m_TextList.Count - 1; i >= 0; i--)
			{
				TextEntity t = m_TextList[i];

				if (t.bFinish) continue;

				// Elapsed time does not advance until the delay has run out, so delayed texts stay
				// parked.
				if (t.fDelayTimer > 0)
				{
					t.fDelayTimer -= DeltaTime;
					continue;
				}

				t.fElapsedTimer += DeltaTime;
				if (t.fElapsedTimer > t.fDuration || t.ForceStop)
				{
					// The Up phase flows into a Down phase with half its duration: a 1.0 s rise is
					// followed by a 0.5 s fall that starts from LastPos.
					if (t.MoveType == ETextMoveType.Up)
					{
						t.MoveType = ETextMoveType.Down;
						t.fDuration *= 0.5f;
						t.fElapsedTimer = 0;
					}
					else
					{
						t.Owner = null;
						t.bFinish = true;
						t.GameObj.SetActive(false);
						RecycleToPool(t);
						this.m_TextList.RemoveAt(i);
					}
				}
				else
				{
					// Texts that track an owner are dropped once it is gone; Hover, Center and Top
					// keep running without one.
					if (t.MoveType != ETextMoveType.Hover && t.MoveType != ETextMoveType.Center && t.MoveType != ETextMoveType.Top && t.Owner == null)
					{
						t.Owner = null;
						t.bFinish = true;
						t.GameObj.SetActive(false);
						RecycleToPool(t);
						this.m_TextList.RemoveAt(i);
					}
					else
					{
						if (!t.bStart)
						{
							// The start position is captured once, on the first undelayed frame,
							// so later owner movement does not move the text.
							if (t.Owner != null)
							{
								if (t.MoveType == ETextMoveType.Up)
								{
									t.posInUGUI = UIManager.Instance.ConvertWorldPos2UGUI(t.Owner.Position.ToVector());
								}
								else if (t.MoveType == ETextMoveType.Hover)
								{
									t.posInUGUI = UIManager.Instance.ConvertWorldPos2UGUI(t.Owner.Position.ToVector());
								}
								else
								{
									t.posInUGUI = UIManager.Instance.ConvertWorldPos2UGUI(t.Owner.GetControlPointRender("CPHit"));
								}
							}
							t.bStart = true;
						}

						// Progress stays within (0, 1] here, because larger elapsed times took the
						// finishing branch above.
						float number = t.fElapsedTimer / t.fDuration;

                        switch (t.MoveType)
                        {
                            case ETextMoveType.Up:
                                {
                                    Vector3 position = t.posInUGUI;
                                    // Rise is speed·t + acc·t², without a ½ factor. With speed
                                    // 100, acc 50 and t 0.5, the rise is 50 + 12.5 = 62.5.
                                    float changeY = t.fSpeed * t.fElapsedTimer + t.fAcceSpeed * t.fElapsedTimer * t.fElapsedTimer;
                                    position.y += changeY;
                                    t.GameObj.transform.position = position;
                                    t.LastPos = position;

                                    m_AlphaCurveType = ECurveType.None;
                                    m_ScaleCurveType = ECurveType.EaseIn;
                                }
                                break;
                            case ETextMoveType.Down:
                                {
                                    // The fall starts from the last Up position, which is why the
                                    // Up case stores LastPos.
                                    Vector3 position = t.LastPos;
                                    float changeY = t.fSpeed * t.fElapsedTimer + t.fAcceSpeed * t.fElapsedTimer * t.fElapsedTimer;
                                    position.y -= changeY;
                                    t.GameObj.transform.position = position;

                                    m_AlphaCurveType = ECurveType.EaseOut;
                                    m_ScaleCurveType = ECurveType.None;
                                }
                                break;
                            case ETextMoveType.LeftParabola:
                                {
                                    Vector3 position = t.posInUGUI;
                                    float temp = t.fSpeed * t.fElapsedTimer + t.fAcceSpeed * t.fElapsedTimer * t.fElapsedTimer;
                                    // Arc height is -1.5·s·(s-1) for horizontal travel s: zero at
                                    // s = 0 and s = 1, peaking at 0.375 when s = 0.5, and below
                                    // the start once s passes 1.
                                    float changeY = -1.5f * temp * (temp - 1);
                                    position.x -= temp;
                                    position.y += changeY;
                                    t.GameObj.transform.position = position;

                                    // During the last 20% of the duration the text fades and
                                    // shrinks together.
                                    if (number > 0.8f)
                                    {
                                        m_AlphaCurveType = ECurveType.EaseOut;
                                        m_ScaleCurveType = ECurveType.EaseOut;

                                    }
                                    else
                                    {
                                        m_AlphaCurveType = ECurveType.None;
                                        m_ScaleCurveType = ECurveType.None;
                                    }
                                }
                                break;
                            case ETextMoveType.RightParaola:
                                {
                                    Vector3 position = t.posInUGUI;
                                    float temp = t.fSpeed * t.fElapsedTimer + t.fAcceSpeed * t.fElapsedTimer * t.fElapsedTimer;
                                    float changeY = -1.5f * temp * (temp - 1);
                                    position.x += temp;
                                    position.y += changeY;
                                    t.GameObj.transform.position = position;

                                    if (number > 0.8f)
                                    {
                                        m_AlphaCurveType = ECurveType.EaseOut;
                                        m_ScaleCurveType = ECurveType.EaseOut;

                                    }
                                    else
                                    {
                                        m_AlphaCurveType = ECurveType.None;
                                        m_ScaleCurveType = ECurveType.None;
                                    }
                                }
                                break;
                            case ETextMoveType.Hover:
                                {
                                    Vector3 position = t.posInUGUI;

                                    t.GameObj.transform.position = position;
                                    t.LastPos = position;

                                    m_ScaleCurveType = ECurveType.None;
                                    m_AlphaCurveType = ECurveType.None;
                                }
                                break;
                            case ETextMoveType.Center:
                                {
                                    // Recomputed each frame from a fixed scene point, so the owner
                                    // plays no part in positioning.
                                    Vector3 position = UIManager.Instance.ConvertScenePos2GUI(new Vector3(0.5f, 0.5f, 7));

                                    t.GameObj.transform.position = position;
                                    t.LastPos = position;

                                    // Center and Top texts stay fully opaque for the first 35% of
                                    // the duration, then fade.
                                    if (number > 0.35f)
                                    {
                                        m_ScaleCurveType = ECurveType.None;
                                        m_AlphaCurveType = ECurveType.EaseOut;
                                    }
                                    else
                                    {
                                        m_ScaleCurveType = ECurveType.None;
                                        m_AlphaCurveType = ECurveType.None;
                                    }
                                }
                                break;
                            case ETextMoveType.Top:
                                {
                                    Vector3 position = UIManager.Instance.ConvertScenePos2GUI(new Vector3(0.2f, 0.95f, 7));

                                    t.GameObj.transform.position = position;
                                    t.LastPos = position;

                                    if (number > 0.35f)
                                    {
                                        m_ScaleCurveType = ECurveType.None;
                                        m_AlphaCurveType = ECurveType.EaseOut;
                                    }
                                    else
                                    {
                                        m_ScaleCurveType = ECurveType.None;
                                        m_AlphaCurveType = ECurveType.None;
                                    }
                                }
                                break;
                        }

						if(m_ScaleCurveType == ECurveType.EaseIn)
						{
							// EaseIn scales the text from 0 up to full size as progress goes from
							// 0 to 1.
							t.Text.transform.localScale = number * Vector3.one;
						}
						else if (m_ScaleCurveType == ECurveType.EaseOut)
						{
							t.Text.transform.localScale = (1 - number) * Vector3.one;
						}

						if(m_AlphaCurveType == ECurveType.EaseIn)
						{
							Color color = t.Text.color;
							color.a = number * 0.5f;
							if(color.a > 1)
							{
								color.a = 1;
							}
							t.Text.color = color;
						}
						else if (m_AlphaCurveType == ECurveType.EaseOut)
						{
							Color color = t.Text.color;
							// EaseOut alpha falls from 1 toward 0.5 over the phase; for example,
							// progress 0.6 gives alpha 0.7.
							color.a = 1 - number * 0.5f;
							if(color.a < 0.1f)
							{
								color.a = 0;
							}
							t.Text.color = color;
						}
					}
				}
			}
		}

		public TextEntity CreateText(string strText, Actor owner, Color color, int fFontSize, float fSpeed, float fAcceleration, float duration, ETextMoveType eMoveType)
		{
			TextEntity text = GetTextEntityFromPool();
			text.Text.text = strText;
			text.Text.fontSize = (float)fFontSize;
			text.Text.color = color;
			text.Owner = owner;
			text.fDuration = duration;
			text.fElapsedTimer = 0;
			text.fSpeed = fSpeed;
			text.fAcceSpeed = fAcceleration;
			text.MoveType = eMoveType;
			text.bFinish = false;
			text.bStart = false;
			// Parks the text far to the left until OnUpdate first positions it, so it does not
			// show during its delay.
			text.GameObj.transform.localPosition = Vector3.left * 999;

			AddText(text);

			return text;
		}

		public TextEntity GetTextEntityFromPool()
		{
			TextEntity result = null;
			if (m_TextPoolQueue.Count > 0)
			{
				result = m_TextPoolQueue.Dequeue();
				// A reused entity has its scale restored, because an EaseOut curve may have shrunk
				// it before recycling.
				result.Reset();
				result.GameObj.SetActive(true);
				result.GameObj.transform.localScale = Vector3.one;
			}
			else
			{
				result = new TextEntity();
				GameObject gameObj = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UI/Misc/TextEntity.prefab", UIManager.Instance.FightUIRoot) as GameObject;
				if (gameObj != null)
				{
					result.GameObj = gameObj;
					result.Text = result.GameObj.GetComponentInChildren<TextMeshProUGUI>();
					// Created under the fight UI root and then moved under the transform given to
					// the constructor, at zero offset.
					result.GameObj.transform.SetParent(transform);
					result.GameObj.transform.localPosition = Vector3.zero;
					result.GameObj.transform.localScale = Vector3.one;
				}
			}

			if(result!=null)
			{
				result.IsPool = false;
			}

			return result;
		}

		public void RecycleToPool(TextEntity entity)
		{
			if (entity.IsPool)
				return;

			// The object is hidden and its owner dropped so pooled entries hold no reference to an
			// actor.
			entity.GameObj.SetActive(false);
			entity.Owner = null;
			entity.IsPool = true;
			m_TextPoolQueue.Enqueue(entity);
		}

		/// <summary>
		/// 重新设置延迟
		/// </summary>
		/// <param name="entity"></param>
		protected void AddText(TextEntity entity)
		{
			// Counts same-owner texts still within their first 0.15 s; entries still in their
			// delay have zero elapsed time and count too. Two such texts give a 0.3 s delay. Texts
			// without an owner are never delayed.
			int cnt = m_TextList.Count;
			int count = 0;

			for (int i = 0; i < cnt; i++)
			{
				TextEntity text = m_TextList[i];

				if (text.Owner == null || entity.Owner == null)
					continue;

				if (text.Owner.nInstanceID != entity.Owner.nInstanceID)
					continue;

				if (text.fElapsedTimer > 0.15f)
					continue;

				count++;
			}

			entity.fDelayTimer = count * 0.15f;

			m_TextList.Add(entity);
		}

		/// <summary>
		/// 预加载创建
		/// </summary>
		/// <param name="nAmount"></param>
		public void PreloadResource(int nAmount)
		{
			for(int i = 0; i < nAmount; ++i)
			{
				// Each preloaded entity goes straight into the pool; one whose instantiation fails
				// is dropped.
				TextEntity result = new TextEntity();
				GameObject gameObj = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UI/Misc/TextEntity.prefab", UIManager.Instance.FightUIRoot) as GameObject;
				if (gameObj != null)
				{
					result.GameObj = gameObj;
					result.Text = result.GameObj.GetComponentInChildren<TextMeshProUGUI>();
					result.GameObj.transform.SetParent(transform);
					result.GameObj.transform.localPosition = Vector3.zero;
					result.GameObj.transform.localScale = Vector3.one;
					RecycleToPool(result);
				}
			}
		}

		public void OnDestroy()
		{
			TextEntity m_TextEntity = null;
			// Releases both active and pooled instances, leaving the list and the queue empty.
			for (int i=m_TextList.Count - 1; i >= 0; i--)
            {
				m_TextEntity = m_TextList[i];
				if(m_TextEntity.GameObj != null)
                {
					MMSingleton<ObjectManager>.Instance.ReleaseObject(m_TextEntity.GameObj);
					m_TextEntity.GameObj = null;
				}
            }
			m_TextList.Clear();

            while (m_TextPoolQueue.Count > 0)
            {
				m_TextEntity = m_TextPoolQueue.Dequeue();
				if (m_TextEntity.GameObj != null)
				{
					MMSingleton<ObjectManager>.Instance.ReleaseObject(m_TextEntity.GameObj);
					m_TextEntity.GameObj = null;
				}
			}
		}
	}
}
