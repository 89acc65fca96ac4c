/*
 * Passive aura that raises one attribute, as a ratio, on each same-camp, non-invoked member of the
 * owner's side. m_FriendList records exactly who holds the bonus, so nobody is buffed twice and
 * removal only touches buffed actors. Team members are scanned on activation and owner reborn.
 * Newly born allies are added through the actor-born event, and dying allies lose the bonus. The
 * owner's death or deactivation strips the bonus from everyone recorded.
 */
using FrameSync;
using MMLib;
using System;
using System.Collections.Generic;
namespace BELVOLOR
{
  public class SkillTemplateIncressTeamDefence : BaseSkill
  {
    /// <summary>
    /// Every actor in this list currently carries the bonus. Adding an actor without the Contains
    /// check would stack the bonus on it.
    /// </summary>
    protected List<Actor> m_FriendList = new List<Actor>();
    protected AttriType m_AttriType;
    protected float m_fIncreaseValue;

    public override void OnActivate()
    {
      base.OnActivate();
      HUSingleton<ActorManager>.Instance.OnActorBornEvent += new Action<Actor>(this.OnActorBornHandler);
      HUSingleton<ActorManager>.Instance.OnActorDeathEvent += new Action<Actor>(this.OnActorDeathHandler);
      // ValueIntArray[0] is a percent, so 10 gives 0.1, applied as a ratio with no flat part.
      // ValueIntArray[1] is the attribute type.
      this.m_fIncreaseValue = (float) this.Config.ValueIntArray[0] * 0.01f;
      this.m_AttriType = (AttriType) this.Config.ValueIntArray[1];
      List<Actor> members = this.m_Owner.Team != null ? this.m_Owner.Team.Members : (List<Actor>) null;
      this.m_FriendList.Clear();
      int num = members != null ? members.Count : 0;
      for (int index = 0; index < num; ++index)
      {
        Actor actor = members[index];
        if (actor != null && actor.UnitTargetType != EUnitTargetType.Invoked && (actor.CampType == this.m_Owner.CampType && !this.m_FriendList.Contains(actor)))
        {
          actor.Attr.SetAttribute(this.m_AttriType, 0, this.m_fIncreaseValue);
          this.m_FriendList.Add(actor);
        }
      }
    }

    public override void OnDeactivate()
    {
      base.OnDeactivate();
      HUSingleton<ActorManager>.Instance.OnActorBornEvent -= new Action<Actor>(this.OnActorBornHandler);
      HUSingleton<ActorManager>.Instance.OnActorDeathEvent -= new Action<Actor>(this.OnActorDeathHandler);
      int count = this.m_FriendList.Count;
      for (int index = 0; index < count; ++index)
      {
        Actor friend = this.m_FriendList[index];
        if (friend != null)
          friend.Attr.SetAttribute(this.m_AttriType, 0, -this.m_fIncreaseValue);
      }
      this.m_FriendList.Clear();
    }

    protected void OnActorBornHandler(Actor actor)
    {
      // No new ally is buffed while the owner is dead; OnOnwerReborn rescans the team instead.
      if (actor.CampType != this.m_Owner.CampType || actor.UnitTargetType == EUnitTargetType.Invoked || (this.m_Owner.IsLogicDeath() || this.m_FriendList.Contains(actor)))
        return;
      actor.Attr.SetAttribute(this.m_AttriType, 0, this.m_fIncreaseValue);
      this.m_FriendList.Add(actor);
    }

    protected void OnActorDeathHandler(Actor actor)
    {
      // Actors that never received the bonus are left untouched.
      if (!this.m_FriendList.Contains(actor))
        return;
      actor.Attr.SetAttribute(this.m_AttriType, 0, -this.m_fIncreaseValue);
      this.m_FriendList.Remove(actor);
    }

    public override void OnOnwerReborn()
    {
      base.OnOnwerReborn();
      List<Actor> members = this.m_Owner.Team != null ? this.m_Owner.Team.Members : (List<Actor>) null;
      int num = members != null ? members.Count : 0;
      for (int index = 0; index < num; ++index)
      {
        Actor actor = members[index];
        if (actor != null && actor.UnitTargetType != EUnitTargetType.Invoked && (actor.CampType == this.m_Owner.CampType && !this.m_FriendList.Contains(actor)))
        {
          actor.Attr.SetAttribute(this.m_AttriType, 0, this.m_fIncreaseValue);
          this.m_FriendList.Add(actor);
        }
      }
    }

    public override void OnOwnerDeath(bool bAttack)
    {
      base.OnOwnerDeath(bAttack);
      // Removes the bonus from every recorded ally, so the aura stays off until the owner is
      // reborn or the skill is reactivated.
      int count = this.m_FriendList.Count;
      for (int index = 0; index < count; ++index)
      {
        Actor friend = this.m_FriendList[index];
        if (friend != null)
          friend.Attr.SetAttribute(this.m_AttriType, 0, -this.m_fIncreaseValue);
      }
      this.m_FriendList.Clear();
    }
  }
}
