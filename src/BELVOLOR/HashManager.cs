/*
 * Precomputes Animator hashes for each EAnimType: trigger names, speed-parameter names and full
 * "Base Layer" state paths, kept in three arrays indexed by the enum value. Initialize must run
 * before Trigger, SpeedParam, State or GetAnimationName, which only index these arrays.
 * GetAnimationName reverses the state lookup by a linear search.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
	public class HashManager : HUSingleton<HashManager>
	{
		//动画参数
		protected int[] m_TriggerArray;
		protected int[] m_SpeedParamArray;
		protected int[] m_StateArray;

		public bool IsInitialized { get; private set; }
		/// <summary>
		/// Allocates fresh arrays before filling them, so a second call rebuilds every entry;
		/// IsInitialized is set only after all three are filled.
		/// </summary>
		public void Initialize()
		{
			//动作数组
			m_TriggerArray = new int[18];
			// All three arrays hold 18 entries, so any EAnimType value passed to the Add or lookup
			// methods must be below 18, or the array access throws IndexOutOfRangeException.
			m_SpeedParamArray = new int[18];
			m_StateArray = new int[18];

			InitTrigger();
			InitSpeedParam();
			InitState();

			IsInitialized = true;
		}

		/// <summary>
		/// State hashes use the full layer path, the same form as AnimatorStateInfo.fullPathHash.
		/// </summary>
		protected void InitState()
		{
			AddState(EAnimType.Idle, "Base Layer.idle");
			AddState(EAnimType.Run, "Base Layer.run");
			AddState(EAnimType.Cast_1, "Base Layer.cast_1");
			AddState(EAnimType.Cast_2, "Base Layer.cast_2");
			AddState(EAnimType.Attack_1, "Base Layer.attack_1");
			AddState(EAnimType.Attack_2, "Base Layer.attack_2");
			AddState(EAnimType.Critical, "Base Layer.critical");
			AddState(EAnimType.Dead, "Base Layer.dead");
			AddState(EAnimType.Fly, "Base Layer.fly");
			AddState(EAnimType.Kicked, "Base Layer.kicked");
			AddState(EAnimType.Stuned, "Base Layer.stuned");
			AddState(EAnimType.Cast_3, "Base Layer.cast_3");
			AddState(EAnimType.Cast_4, "Base Layer.cast_4");
			AddState(EAnimType.Walk, "Base Layer.walk");
			AddState(EAnimType.Reborn, "Base Layer.reborn");
			AddState(EAnimType.Show, "Base Layer.show");
			AddState(EAnimType.ShowAction_1, "Base Layer.showaction_1");
			AddState(EAnimType.ShowAction_2, "Base Layer.showaction_2");
		}
		protected void InitTrigger()
		{
			AddTrigger(EAnimType.Idle, "TIdle");
			AddTrigger(EAnimType.Run, "TRun");
			AddTrigger(EAnimType.Cast_1, "TCast1");
			AddTrigger(EAnimType.Cast_2, "TCast2");
			AddTrigger(EAnimType.Attack_1, "TAttack1");
			AddTrigger(EAnimType.Attack_2, "TAttack2");
			AddTrigger(EAnimType.Critical, "TCirtical");
			AddTrigger(EAnimType.Dead, "TDead");
			AddTrigger(EAnimType.Fly, "TFly");
			AddTrigger(EAnimType.Kicked, "TKicked");
			AddTrigger(EAnimType.Stuned, "TStuned");
			AddTrigger(EAnimType.Cast_3, "TCast3");
			AddTrigger(EAnimType.Cast_4, "TCast4");
			AddTrigger(EAnimType.Walk, "TWalk");
			AddTrigger(EAnimType.Reborn, "TReborn");
			AddTrigger(EAnimType.Show, "TShow");
			AddTrigger(EAnimType.ShowAction_1, "TShowAction1");
			AddTrigger(EAnimType.ShowAction_2, "TShowAction2");
		}
		protected void InitSpeedParam()
		{
			AddSpeedParam(EAnimType.Idle, "SpeedIdle");
			AddSpeedParam(EAnimType.Run, "SpeedRun");
			AddSpeedParam(EAnimType.Cast_1, "SpeedCast1");
			AddSpeedParam(EAnimType.Cast_2, "SpeedCast2");
			AddSpeedParam(EAnimType.Attack_1, "SpeedAttack1");
			AddSpeedParam(EAnimType.Attack_2, "SpeedAttack2");
			AddSpeedParam(EAnimType.Critical, "SpeedCirtical");
			AddSpeedParam(EAnimType.Dead, "SpeedDead");
			AddSpeedParam(EAnimType.Dead, "SpeedDead");
			AddSpeedParam(EAnimType.Fly, "SpeedFly");
			AddSpeedParam(EAnimType.Kicked, "SpeedKicked");
			AddSpeedParam(EAnimType.Stuned, "SpeedStuned");
			AddSpeedParam(EAnimType.Cast_3, "SpeedCast3");
			AddSpeedParam(EAnimType.Cast_4, "SpeedCast4");
			AddSpeedParam(EAnimType.Walk, "SpeedWalk");
			AddSpeedParam(EAnimType.Reborn, "SpeedReborn");
			AddSpeedParam(EAnimType.Show, "SpeedShow");
			AddSpeedParam(EAnimType.ShowAction_1, "SpeedShowAction1");
			AddSpeedParam(EAnimType.ShowAction_2, "SpeedShowAction2");
		}

		/// <summary>
		/// Animator.StringToHash gives the int id that Animator calls accept in place of the name;
		/// writing the same enum value again overwrites the earlier entry.
		/// </summary>
		protected void AddTrigger(EAnimType animType, string name)
		{
			m_TriggerArray[(int)animType] = Animator.StringToHash(name);
		}
		protected void AddSpeedParam(EAnimType animType, string name)
		{
			m_SpeedParamArray[(int)animType] = Animator.StringToHash(name);
		}
		protected void AddState(EAnimType animType, string name)
		{
			m_StateArray[(int)animType] = Animator.StringToHash(name);
		}

		/// <summary>
		/// An entry that was never added returns 0, since new int arrays start zeroed.
		/// </summary>
		public int Trigger(EAnimType animType)
		{
			return m_TriggerArray[(int)animType];
		}
		public int SpeedParam(EAnimType animType)
		{
			return m_SpeedParamArray[(int)animType];
		}
		public int State(EAnimType animType)
		{
			return m_StateArray[(int)animType];
		}

		/// <summary>
		/// Calls to it are kept only when UNITY_EDITOR is defined. When not initialized, it
		/// initializes the singleton and logs an error.
		/// </summary>
		[System.Diagnostics.Conditional("UNITY_EDITOR")]
		protected void CheckInitInternal()
		{
			if (!IsInitialized)
			{
				HUSingleton<HashManager>.Instance.Initialize();
				UnityEngine.Debug.LogError("HashManager未初始化！！！");
			}
		}

		/// <summary>
		/// Returns the EAnimType name of the first of the 18 state hashes that matches, or
		/// "Unknown" if none does; for example, the hash of "Base Layer.run" yields "Run".
		/// </summary>
		public string GetAnimationName(int hash)
		{
			for (int i = 0; i < 18; ++i)
			{
				if (m_StateArray[i] == hash)
				{
					return System.Enum.GetName(typeof(EAnimType), i);
				}
			}
			return "Unknown";
		}
	}
}
