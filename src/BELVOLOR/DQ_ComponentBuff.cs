/*
 * Keeps an actor's buffs and runs them each tick and at each step of damage, healing, cooldown and
 * skill-cost calculation. New buffs wait in a cache list and delayed stack starts wait in their
 * own queue. On the next key frame, unless the owner is logically dead, the cache moves into the
 * active list, the queued stacks start, and every active buff is ticked; a buff that reports false
 * is removed and returned to BuffManager's pool. Most hooks walk the active list from the end and
 * either add each buff's delta to the input or pass the value through each buff in turn, clamping
 * the result at 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
  //技能UI
  public class EffectUIItem
  {
    public BaseBuff Buff;
    public int nStackInstanceID;
    /// <summary>
    /// The effect shown for this stack: the buff's own bound effect for the first stack, or a newly
    /// started effect for an extra Tiled stack.
    /// </summary>
    public BaseEffect BindEffect;
    /// <summary>
    /// True when this item started BindEffect itself and must stop it on removal; false means it
    /// only borrows the buff's effect and merely hides it.
    /// </summary>
    public bool ControlRelease;//是否控制释放
  }

  /// <summary>
  /// Pairs a buff with the stack data that OnStartBuff receives on the next key frame.
  /// </summary>
  public class BuffDelayStartItem
  {
    public BaseBuff Buff;
    public BuffStackData Stack;
  }

  public class ComponentBuff : BaseComponent
  {
    protected const float BUFF_EFFECT_SPACING = 0.2f;//Buff特效的间隔

    /// <summary>
    /// Reset at the start of every OnTakeDamagePost call, so it keeps nothing between calls.
    /// </summary>
    protected TakeDamageOutputMixer m_TakeDamageOutputMixer = new TakeDamageOutputMixer();
    protected TakeDamgeSequenceMixer m_TakeDamageSequenceMixer = new TakeDamgeSequenceMixer();

    /// <summary>
    /// Subscribed to OnBuffChangeHandler in the constructor; OnDeactivate sets it to null, which
    /// removes every subscriber, including outside ones.
    /// </summary>
    public Action<BaseBuff, BuffStackData> OnBuffChangeEvent;

    /// <summary>
    /// Active buffs: the only list that is ticked and read by the damage and modifier hooks.
    /// </summary>
    protected List<BaseBuff> m_BuffList = new List<BaseBuff>();
    public List<EffectUIItem> m_EffectUIList = new List<EffectUIItem>(10);
    protected List<BuffDelayStartItem> m_DelayStartList = new List<BuffDelayStartItem>(10);
    /// <summary>
    /// AddBuff puts buffs here and never touches the active list directly; key frames move them
    /// across.
    /// </summary>
    protected List<BaseBuff> m_CacheBuffList = new List<BaseBuff>(10);
    public int BuffCount => m_BuffList.Count;

    public ComponentBuff(Actor owner) : base(owner)
    {
      this.OnBuffChangeEvent += this.OnBuffChangeHandler;
    }

    /// <summary>
    /// Returns the first active buff with this ID; the cache is not searched.
    /// </summary>
    public BaseBuff GetBuffByID(int nBuffID)
    {
      int nCount = m_BuffList.Count;
      for (int i = 0; i < nCount; i++)
      {
        var baseBuff = m_BuffList[i];
          
        if (baseBuff.Config.ID == nBuffID)
        {
          return baseBuff;
        }
      }

      return null;
    }

    // 获取缓存中的buff
    public BaseBuff GetCacheBuffByID(int nBuffID)
    {
      int nCount = m_CacheBuffList.Count;
      for (int i = 0; i < nCount; i++)
      {
        var baseBuff = m_CacheBuffList[i];
          
        if (baseBuff.Config.ID == nBuffID)
        {
          return baseBuff;
        }
      }

      return null;
    }

    /// <summary>
    /// Only queues the buff; it becomes active, and visible to GetBuffByID, on the next key frame
    /// that runs while the owner is not logically dead.
    /// </summary>
    public void AddBuff(BaseBuff baseBuff)
    {
      m_CacheBuffList.Add(baseBuff);
    }

    /// <summary>
    /// Defers OnStartBuff for this stack to the next key frame; several entries may name the same
    /// buff, which GetDelayBuffCount counts.
    /// </summary>
    public void AddDelayStartItem(BaseBuff buff, BuffStackData buffStackData)
    {
      m_DelayStartList.Add(new BuffDelayStartItem(){ Buff = buff, Stack = buffStackData });
    }

    /// <summary>
    /// With bIncludeCache, a buff added this frame but not yet moved to the active list also
    /// counts.
    /// </summary>
    public bool HasBuff(int nBuffID, bool bIncludeCache = false)
    {
      bool bHasBuff = this.GetBuffByID(nBuffID) != null;
      if (!bHasBuff && bIncludeCache)
      {
        bHasBuff = this.GetCacheBuffByID(nBuffID) != null;
      }
      return bHasBuff;
    }

    public bool HasBuff(BaseBuff buff)
    {
      return m_BuffList.Contains(buff);
    }

    public override void OnUpdate()
    {
      // Iterating from the end means that removing the current entry does not shift the entries
      // still to be visited.
      for (int i = m_BuffList.Count - 1; i >= 0; --i)
      {
        var buff = m_BuffList[i];
        buff.OnUpdate();
      }
    }

    public override void OnKeyFrame(int nFrameDelta)
    {
      // While the owner is logically dead, nothing is moved, started or ticked; cached and delayed
      // buffs wait until this check passes or until RemoveAllBuff or cleanup clears them.
      if (m_Owner.IsLogicDeath()) return;

      // Cached buffs are appended in reverse order of addition: a cache of [A, B] adds B, then A.
      for (int i = this.m_CacheBuffList.Count - 1; i >= 0; --i)
      {
        BaseBuff buff = this.m_CacheBuffList[i];
        this.m_BuffList.Add(buff);
        this.m_CacheBuffList.RemoveAt(i);
      }

      for (int i = this.m_DelayStartList.Count - 1; i >= 0; --i)
      {
        BuffDelayStartItem item = this.m_DelayStartList[i];
        // A delayed buff that is not yet active goes back through AddBuff, so it starts now but
        // only joins the active list, and is ticked, on the following key frame.
        if (!this.m_BuffList.Contains(item.Buff))
        {
          this.AddBuff(item.Buff);
        }
        item.Buff.OnStartBuff(item.Stack);
        this.m_DelayStartList.RemoveAt(i);
      }

      // A buff whose OnKeyFrame returns false is finished: it gets OnRemoveBuff, leaves the list,
      // then goes to the pool, in that order.
      for (int i = this.m_BuffList.Count - 1; i >= 0; --i)
      {
        var buff = this.m_BuffList[i];
        var value = buff.OnKeyFrame(nFrameDelta);
        if (!value)
        {
          buff.OnRemoveBuff();
          m_BuffList.RemoveAt(i);
          BuffManager.Instance.RecycleToPool(buff);
        }
      }
    }

    //造成伤害（防御力修正之前）
    public void OnDealDamagePre(Actor caster, Actor target, EHurtType hurtType, EHurtBy hurtBy)
    {
      for (int n = this.m_BuffList.Count - 1; n >= 0; --n)
      {
        BaseBuff buff = this.m_BuffList[n];
        if (buff != null)
        {
          buff.OnDealDamagePre(caster, target, hurtType, hurtBy);
        }
      }
    }

    //造成伤害（防御力修正之后）
    public int OnDealDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
    {
      // Each buff returns a delta, not a new value: an input of 100 with deltas +20 and -50 gives
      // 70, and any total at or below 0 gives 0.
      int nResult = 0;
      for (int n = this.m_BuffList.Count - 1; n >= 0; --n)
      {
        BaseBuff buff = this.m_BuffList[n];
        if (buff != null)
        {
          nResult += buff.OnDealDamagePost(caster, target, nHurtValue, hurtType, hurtBy);
        }
      }
      nResult += nHurtValue;
      if (nResult <= 0)
      {
        return 0;
      }
      return nResult;
    }

    //受到伤害（防御力修正之前）
    public void OnTakeDamagePre(Actor caster, Actor target, EHurtType hurtType, EHurtBy hurtBy)
    {
      for (int n = this.m_BuffList.Count - 1; n >= 0; --n)
      {
        BaseBuff buff = this.m_BuffList[n];
        if (buff != null)
        {
          buff.OnTakeDamagePre(caster, target, hurtType, hurtBy);
        }
      }
    }

    //受到伤害（防御力修正之后）
    public int OnTakeDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
    {
      // Unlike the deal-damage hook, each buff's result is an output tagged with its source buff,
      // and the mixer combines these before nHurtValue is added.
      m_TakeDamageOutputMixer.Reset();

      for (int n = this.m_BuffList.Count - 1; n >= 0; --n)
      {
        BaseBuff buff = this.m_BuffList[n];
        if (buff != null)
        {
          TakeDamageOutput output = buff.OnTakeDamagePost(caster, target, nHurtValue, hurtType, hurtBy);
          
          if (output != null)
          {
            output.SourceBuff = buff;
            m_TakeDamageOutputMixer.AddOutput(output);
          }
        }
      }

      int nResult = m_TakeDamageOutputMixer.GetValue();

      nResult += nHurtValue;
      if (nResult <= 0)
      {
        return 0;
      }
      return nResult;
    }

    public int OnTakeDamageFinnal(Actor caster, Actor target, int nFinalHurtValue, EHurtType hurtType, EHurtBy hurtBy)
    {
      // Each active buff is added to the sequence mixer in reverse list order, and the mixer
      // computes the final damage, which is then floored at 0.
      m_TakeDamageSequenceMixer.Reset();
      for (int n = this.m_BuffList.Count - 1; n >= 0; --n)
      {
        BaseBuff buff = this.m_BuffList[n];
        m_TakeDamageSequenceMixer.Add(buff);
      }

      nFinalHurtValue = m_TakeDamageSequenceMixer.ProcessFrame(caster, target, nFinalHurtValue, hurtType, hurtBy);
      
      if (nFinalHurtValue <= 0)
      {
        return 0;
      }

      return nFinalHurtValue;
    }

    //此函数将修改后的值交给上游所有的BUFF以及方法 由于基础属性防御力是刚被设置进来的 buff产生的属性修改的调用顺序不会存在冲突 这里只是为了方法统一进行了存储 实际上可直接返回相应的属性 任何时候需要访问相应的属性都应通过本方法才能获得最终的相应属性值
    public int OnModifyTargetDefense(Actor caster, Actor target, int nCurrentDefense, EHurtType hurtType)
    {
      int nResult = 0;

      for (int n = this.m_BuffList.Count - 1; n >= 0; --n)
      {
        BaseBuff buff = this.m_BuffList[n];
        if (buff != null)
        {
          nResult += buff.OnModifyTargetDefense(caster, target, nCurrentDefense, hurtType);
        }
      }

      nResult += nCurrentDefense;
      if (nResult <= 0)
      {
        return 0;
      }
      return nResult;
    }

    public int OnModifyTargetAddHP(Actor caster, Actor target, int nCurrentAddHP, EHurtType hurtType)
    {
      int nResult = 0;
      for (int n = this.m_BuffList.Count - 1; n >= 0; --n)
      {
        BaseBuff buff = this.m_BuffList[n];
        if (buff != null)
        {
          nResult += buff.OnModifyTargetAddHP(caster, target, nCurrentAddHP, hurtType);
        }
      }
      nResult += nCurrentAddHP;
      if (nResult <= 0)
      {
        return 0;
      }
      return nResult;
    }

    public int OnModifyCasterAddHP(Actor caster, Actor target, int nCurrentAddHP, EHurtType hurtType)
    {
      int nResult = 0;
      for (int n = this.m_BuffList.Count - 1; n >= 0; --n)
      {
        BaseBuff buff = this.m_BuffList[n];
        if (buff != null)
        {
          nResult += buff.OnModifyCasterAddHP(caster, target, nCurrentAddHP, hurtType);
        }
      }
      nResult += nCurrentAddHP;
      if (nResult <= 0)
      {
        return 0;
      }
      return nResult;
    }

    public int OnModifySkillCooldown(Actor caster, Actor target, int nCurrentCD)
    {
      int nResult = 0;
      for (int n = this.m_BuffList.Count - 1; n >= 0; --n)
      {
        BaseBuff buff = this.m_BuffList[n];
        if (buff != null)
        {
          nResult += buff.OnModifySkillCooldown(caster, target, nCurrentCD);
        }
      }
      nResult += nCurrentCD;
      if (nResult <= 0)
      {
        return 0;
      }
      return nResult;
    }

    public int OnModifySkillCost(Actor caster, Actor target, int nCurrentValue)
    {
      int nResult = 0;
      for (int n = this.m_BuffList.Count - 1; n >= 0; --n)
      {
        BaseBuff buff = this.m_BuffList[n];
        if (buff != null)
        {
          nResult += buff.OnModifySkillCost(caster, target, nCurrentValue);
        }
      }
      nResult += nCurrentValue;
      if (nResult <= 0)
      {
        return 0;
      }
      return nResult;
    }

    /// <summary>
    /// Unlike OnModifySkillCost, each buff receives the running value and returns its replacement,
    /// so order matters: from 10, doubling then adding 3 gives 23, while adding 3 then doubling
    /// gives 26.
    /// </summary>
    public int OnModifySkillCostFinal(Actor caster, Actor target, int nCurrentValue)
    {
      int nResult = nCurrentValue;
      for (int n = this.m_BuffList.Count - 1; n >= 0; --n)
      {
        BaseBuff buff = this.m_BuffList[n];
        if (buff != null)
        {
          nResult = buff.OnModifySkillCostFinal(caster, target, nResult);
        }
      }
      if (nResult <= 0)
      {
        return 0;
      }
      return nResult;
    }

    /// <summary>
    /// The cache and delay queue are emptied without calling OnRemoveBuff or OnStartBuff on their
    /// buffs.
    /// </summary>
    public void RemoveAllBuff()
    {
      for (int i = m_BuffList.Count - 1; i >= 0; --i)
      {
        var buff = m_BuffList[i];
        if (buff != null)
        {
          buff.OnRemoveBuff();
          m_BuffList.RemoveAt(i);
          BuffManager.Instance.RecycleToPool(buff);
        }
      }
      this.m_CacheBuffList.Clear();
      this.m_DelayStartList.Clear();
    }

    /// <summary>
    /// Membership is not checked, so the buff is notified and pooled whether or not it was in the
    /// active list.
    /// </summary>
    public void RemoveBuff(BaseBuff removeBuff)
    {
      if (removeBuff != null)
      {
        removeBuff.OnRemoveBuff();
        m_BuffList.Remove(removeBuff);
        BuffManager.Instance.RecycleToPool(removeBuff);
      }
    }

    /// <summary>
    /// Removes every active buff with this ID, not just the first.
    /// </summary>
    public void RemoveBuff(int nBuffID)
    {
      for (int i = m_BuffList.Count - 1; i >= 0; --i)
      {
        var buff = m_BuffList[i];
        if (buff != null && buff.Config.ID == nBuffID)
        {
          buff.OnRemoveBuff();
          m_BuffList.Remove(buff);
          BuffManager.Instance.RecycleToPool(buff);
        }
      }
    }

    public BaseBuff FindBuffByID(int nBuffID)
    {
      int nCount = m_BuffList.Count;
      for (int i = 0; i < nCount; i++)
      {
        var baseBuff = m_BuffList[i];
        if (baseBuff != null && baseBuff.Config.ID == nBuffID)
        {
          return baseBuff;
        }
      }

      return null;
    }

    /// <summary>
    /// An index out of range returns null instead of throwing.
    /// </summary>
    public BaseBuff GetBuffByIndex(int nIndex)
    {
      if (nIndex < m_BuffList.Count && nIndex >= 0)
      {
        return m_BuffList[nIndex];
      }

      return null;
    }
    
    /// <summary>
    /// Active buffs get OnDestroy but stay in the list and are not pooled; only the cache and the
    /// delay queue are cleared.
    /// </summary>
    public override void OnDestroy()
    {
      base.OnDestroy();

      for (int i = m_BuffList.Count - 1; i >= 0; --i)
      {
        var buff = m_BuffList[i];
        if (buff != null)
        {
          buff.OnDestroy();
        }
      }

      this.m_CacheBuffList.Clear();
      this.m_DelayStartList.Clear();
    }

    public override bool OnDeactivate(BaseComponent newComponent)
    {
      this.OnBuffChangeEvent = null;
      return true;
    }

    /// <summary>
    /// Keeps m_EffectUIList in step with stack changes, but only for buffs whose bound effect is an
    /// EffectUI; a stopped stack removes its item.
    /// </summary>
    protected void OnBuffChangeHandler(BaseBuff buff, BuffStackData buffStackData)
    {
      if (buff == null || buff.BindEffect == null)
      {
        return;
      }

      if (buff.BindEffect is EffectUI)
      {
        if (buffStackData.bStop)
        {
          this.RemoveEffectUIItem(buff, buffStackData.nInstanceID);
          return;
        }
        EffectUIItem uiItem = new EffectUIItem();
        uiItem.nStackInstanceID = buffStackData.nInstanceID;
        uiItem.Buff = buff;
        // The first stack reuses the buff's own effect; later stacks get an effect of their own
        // only when the arrangement is Tiled, and otherwise no item is recorded for them.
        if (buff.StackCount == 1)
        {
          uiItem.BindEffect = buff.BindEffect;
          uiItem.ControlRelease = false;
          this.m_EffectUIList.Add(uiItem);
        }
        else
        {
          if (buff.EffectArrangement() == EEffectArrangement.Tiled)
          {
            BaseEffect effect = EffectManager.Instance.StartEffect(buff.Owner,buff.Owner,buff.Config.EffectID);
            uiItem.BindEffect = effect;
            uiItem.ControlRelease = true;
            this.m_EffectUIList.Add(uiItem);
          }
        }
      }
    }

    protected EffectUIItem GetEffectUIItem(BaseBuff buff, int nStackInstanceID)
    {
      for (int i = this.m_EffectUIList.Count - 1; i >= 0; --i)
      {
        var item = this.m_EffectUIList[i];
        if (item.Buff == buff && item.nStackInstanceID == nStackInstanceID)
        {
          return item;
        }
      }

      return null;
    }

    protected void RemoveEffectUIItem(BaseBuff buff, int nStackInstanceID)
    {
      EffectUIItem item = this.GetEffectUIItem(buff, nStackInstanceID);
      if (item == null)
      {
        return;
      }

      // Effects started for Tiled stacks are stopped; the shared buff effect is only hidden, and
      // not even hidden when the arrangement is Overlay.
      if (item.ControlRelease)
      {
        if (item.BindEffect != null)
        {
          item.BindEffect.OnStopEffect();
          item.BindEffect = null;
        }
      }
      else
      {
        if (item.BindEffect != null)
        {
          if (buff.EffectArrangement() != EEffectArrangement.Overlay)
          {
            item.BindEffect.ShowModel(false);
          }
        }
      }

      m_EffectUIList.Remove(item);
    }

    /// <summary>
    /// Adds up the counts returned by every active buff with this ID, not just the first.
    /// </summary>
    public int ForceStopBuffStackData(int nBuffID, Actor source)
    {
      int n = 0;
      for (int i = m_BuffList.Count - 1; i >= 0; --i)
      {
        var buff = m_BuffList[i];
        if (buff != null && buff.Config.ID == nBuffID)
        {
          n += buff.ForceStopBuffStackData(source);
        }
      }
      return n;
    }

    public int GetBuffStackDataCount(int nBuffID, Actor source)
    {
      int n = 0;
      for (int i = m_BuffList.Count - 1; i >= 0; --i)
      {
        var buff = m_BuffList[i];
        if (buff != null && buff.Config.ID == nBuffID)
        {
          n += buff.GetBuffStackDataCount(source);
        }
      }
      return n;
    }

    public override void OnCleanup(ECleanupReason reason)
    {
      base.OnCleanup(reason);
      // Only Settlement and Clear empty the buff lists; any other cleanup reason leaves all three
      // lists as they are.
      if (reason == ECleanupReason.Settlement || reason == ECleanupReason.Clear)
      {
        this.m_DelayStartList.Clear();
        this.m_CacheBuffList.Clear();
        for (int i = m_BuffList.Count - 1; i >= 0; --i)
        {
          var buff = m_BuffList[i];
          buff.OnRemoveBuff();
          BuffManager.Instance.RecycleToPool(buff);
          this.m_BuffList.RemoveAt(i);
        }
      }
    }

    public override void RefreshStatusForEditor(Hashtable data)
    {
      data.Add("BuffCount", BuffCount);
      for (int i = 0; i < m_BuffList.Count; ++i)
      {
        var buff = m_BuffList[i];

        Hashtable barFrameHashtable = new Hashtable();

        data.Add("Index_" + i, barFrameHashtable);

        barFrameHashtable.Add("Type", buff.GetType() + ": " + buff.Config.ID);
        barFrameHashtable.Add("Status", buff.Config.BuffStatus.ToString("F"));
        barFrameHashtable.Add("IgnoreStatus", buff.Config.IgnoreStatus.ToString("F"));

        barFrameHashtable.Add("StackCount", buff.StackCount.ToString());

        int nCount = buff.BuffStackDataList != null ? buff.BuffStackDataList.Count : 0;
        barFrameHashtable.Add("BuffStackLength", nCount);
        for (int j = 0; j < buff.BuffStackDataList.Count; ++j)
        {
          var item = buff.BuffStackDataList[j];

          Hashtable stackHashtable = new Hashtable();
          barFrameHashtable.Add("Index_" + j, stackHashtable);

          string strTimeInfo = (item.bStop ? "stop" : "working") + " time=" + item.nElapsedTimer + "/" + buff.GetRealLifeTime(item);
          // Base life time is the config value plus the stack's extra life-time parameter plus
          // SpecialityLifeTimePlus, then scaled by the owner's toughness ratio: 3000 + 500 + 0 at
          // a ratio of 0.8 shows 2800.
          int baseValue = buff.Config.LifeTime + item.GetExtraParam(EStackIntParam.nLifeTime) + buff.SpecialityLifeTimePlus;
          int realLifeValue = MathUtility.RoundToInt(buff.Owner.Attr.GetBuffToughnessRatioMutiAnti(buff.Config.BuffStatus) *  baseValue);
          strTimeInfo += string.Format ( ";  (基础:{0}, 韧性减免后:{1})",  baseValue, realLifeValue);
          stackHashtable.Add("StackTimeInfo", strTimeInfo);

          string strOtherInfo = item.Source.nInstanceID + " -> " + buff.Owner.nInstanceID;
          stackHashtable.Add("StackOtherInfo", strOtherInfo);

          string strImpactInfo = buff.ToDescription(item);
          stackHashtable.Add("StackImpactInfo", strImpactInfo);
        }

        barFrameHashtable.Add("BuffOverlay", ((EBuffOverlay)buff.Config.BuffOverlay).ToString());

        barFrameHashtable.Add("Descroption", buff.ToDescription());
      }
    }

    /// <summary>
    /// Counts the queue entries for this buff, one for each stack still waiting to start.
    /// </summary>
    public int GetDelayBuffCount(BaseBuff buff)
    {
      int nCount = 0;
      for (int i = m_DelayStartList.Count - 1; i >= 0; --i)
      {
        if (m_DelayStartList[i].Buff == buff)
        {
          nCount += 1;
        }
      }
      return nCount;
    }

    #region backdoor

    /// <summary>
    /// Matches buffs whose DispelType is at most Strong and whose status shares any flag with
    /// status; this only calls OnRemoveBuff on them and, unlike RemoveBuff, neither takes them off
    /// the list nor pools them.
    /// </summary>
    public void StrongDispelBuffByStatus(EBuffStatus status)
    {
      for (int i = m_BuffList.Count - 1; i >= 0; --i)
      {
        var buff = m_BuffList[i];
        if (buff != null && buff.Config.DispelType <= EDispelType.Strong)
        {
          if ((buff.Config.BuffStatus & status) != 0)
          {
            buff.OnRemoveBuff();
          }
        }
      }
    }

    public void StrongDispelBuffByType<T>()
    {
      for (int i = m_BuffList.Count - 1; i >= 0; --i)
      {
        var buff = m_BuffList[i];
        if (buff != null && buff.Config.DispelType <= EDispelType.Strong)
        {
          if (buff is T)
          {
            buff.OnRemoveBuff();
          }
        }
      }
    }

    public void StrongDispelControlDebuff()
    {
      for (int i = m_BuffList.Count - 1; i >= 0; --i)
      {
        var buff = m_BuffList[i];
        if (buff != null && buff.Config.DispelType <= EDispelType.Strong)
        {
          if (BuffUtility.IsControl(buff.Config.BuffStatus))
          {
            buff.OnRemoveBuff();
          }
        }
      }
    }

    /// <summary>
    /// A buff counts as positive when its BuffStatus has no Debuff flag.
    /// </summary>
    public void StrongDispelPositiveBuff()
    {
      for (int i = m_BuffList.Count - 1; i >= 0; --i)
      {
        var buff = m_BuffList[i];
        if (buff != null && buff.Config.DispelType <= EDispelType.Strong)
        {
          if ((buff.Config.BuffStatus & EBuffStatus.Debuff) == 0)
          {
            buff.OnRemoveBuff();
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// Only active buffs are notified; cached and delayed buffs are not.
    /// </summary>
    public void OnOwnerDeath()
    {
      for (int i = m_BuffList.Count - 1; i >= 0; --i)
      {
        var buff = m_BuffList[i];
        if (buff != null)
        {
          buff.OnOwnerDeath();
        }
      }
    }
  }
}
