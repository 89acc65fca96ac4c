/*
 * Runs an adventure boss fight as a dungeon-style gameplay: it wires the dungeon state sequence
 * with AdventureOtherStateEnterRoom as the enter-room state, and reports the result to the game
 * server. Both outcomes hand their server request to StartBulletTime as a callback. A win is
 * reported as a loss when the anti-cheat check flags the fight. Otherwise the host heroes are
 * split into dead and remaining lists for the boss win request.
 */
using FrameSync;
using MMLib;
using System;
using System.Collections.Generic;
namespace BELVOLOR
{
  public class GameplayAdventureBoss : GameplayDungeon
  {
    public override EFightTag FightTag
    {
      get
      {
        return EFightTag.AdvFight;
      }
    }

    public GameplayAdventureBoss()
    {
      this.GameplayType = EGameplayType.AdvenrureBoss;
    }

    public override FightModule CurFightModule
    {
      get
      {
        return FightModule.ADVENTURE;
      }
    }

    /// <summary>
    /// Success and failure both use a settlement state; only the enter-room state and the win
    /// request differ from GameplayAdventureMonster.
    /// </summary>
    protected override void SetupStates()
    {
      this.State = new GameplayDungeon.States();
      this.State.Activate = this.InitGameplayState((GameplayState) new GameplayStateActivate());
      this.State.EnterRoom = this.InitGameplayState((GameplayState) new AdventureOtherStateEnterRoom());
      this.State.FightPre = this.InitGameplayState((GameplayState) new DungeonStateFightPre());
      this.State.Fight = this.InitGameplayState((GameplayState) new DungeonStateFight());
      this.State.FightSuccess = this.InitGameplayState((GameplayState) new GameplayStateSettlement());
      this.State.FightFailure = this.InitGameplayState((GameplayState) new GameplayStateSettlement());
      this.State.ReturnMain = this.InitGameplayState((GameplayState) new DungeonStateReturnMain());
    }

    protected override void OnEnterFightSuccess()
    {
      base.OnEnterFightSuccess();
      HUSingleton<ChronosManager>.Instance.StartBulletTime((Action) (() =>
      {
        if (HUSingleton<AntiCheatManager>.Instance.IsCheatInFight())
        {
          CS2GSHandler.ReqAdvFightLose();
        }
        else
        {
          // Heroes that are logically dead and not fake-dead go in the first list, and living or
          // fake-dead heroes go in the second. Null team slots are skipped, so the two lists
          // together hold one id per non-null member.
          List<int> intList1 = new List<int>(5);
          List<int> intList2 = new List<int>(5);
          foreach (Actor member in HUSingleton<TeamManager>.Instance.HostTeam.Members)
          {
            if (member != null)
            {
              if (member.IsLogicDeath() && !member.IsFakeDeath())
                intList1.Add(member.nUserHeroId);
              else
                intList2.Add(member.nUserHeroId);
            }
          }
          CS2GSHandler.ReqAdvBossFightWin(intList1.ToArray(), intList2.ToArray());
        }
      }), 1f, 0.05f);
    }

    protected override void OnEnterFightFailure()
    {
      base.OnEnterFightFailure();
      HUSingleton<ChronosManager>.Instance.StartBulletTime((Action) (() =>
      {
        CS2GSHandler.ReqAdvFightLose();
      }), 1f, 0.05f);
    }
  }
}
