/*
 * Collects into a local blocker list the living friendly actors, other than the given actor, whose
 * radii overlap it. It then returns the target position it was passed.
 */
namespace BELVOLOR
{
    public class SmartSteer//标准行为的直接转向聚群控制器
    {
        public TrueSync.TSVector3 CalculateNewPosition(Actor actor, TrueSync.TSVector3 targetPosition)
        {
            TrueSync.TSVector3 targetPos = targetPosition;

            //这个AI单位身上有碰撞体的队友
            System.Collections.Generic.List<Actor> friends = MMLib.HUSingleton<ActorManager>.Instance.GetRoomActorsByTeam(actor, EUnitTargetTeam.Friendly);
            TrueSync.TSVector3 normalMove = TrueSync.TSVector3.zero;
            System.Collections.Generic.List<Actor> blockers = new System.Collections.Generic.List<Actor>();
            int nFriendsCount = friends.Count;
            for (int i = 0; i < nFriendsCount; i++)
            {
                Actor actorFriend = friends[i];
                //如果actorFriend不是自己且不是死亡的
                if (actorFriend != actor && !actorFriend.IsLogicDeath())
                {
                    var diff = actorFriend.Position - actor.Position;  // 方向向量
                    var range = actorFriend.Attr.Radius + actor.Attr.Radius;
                    // Compares squared distances to avoid a square root. Example: radii 0.5 and
                    // 0.7 give a range of 1.2, so friends whose offset has a sqrMagnitude below
                    // 1.44 count as blockers.
                    if (diff.sqrMagnitude < (TrueSync.FP)MathUtility.Squared(range))
                    {
                        blockers.Add(actorFriend);
                    }
                }
            }
            return targetPos;
        }
    }
}
