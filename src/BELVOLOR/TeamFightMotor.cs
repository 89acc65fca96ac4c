/*
 * Orbits the local team's position while facing the enemy team, building on OrbitFixedMotor.
 * OnPrepare sets the starting heading from the team's room entrance toward the enemy and hands it
 * to SetTargetForward. OnUpdatePre then moves the shared anchor to the local team each frame and
 * pushes it toward the enemy by the configured look offset length. Teams come from
 * CameraManager.LookAtTeam and TeamManager. A missing team or missing position info makes each
 * step return early, leaving the previous anchor in place.
 */
using MMLib;
using UnityEngine;
namespace BELVOLOR
{
    public class TeamFightMotor : OrbitFixedMotor
    {
        protected BaseTeam m_LocalTeam;
        protected BaseTeam m_EnemyTeam;

        public override void OnPrepare()
        {
            base.OnPrepare();

            m_LocalTeam = CameraManager.Instance.LookAtTeam;
            m_EnemyTeam = TeamManager.Instance.GetEnemyTeam(m_LocalTeam);

            if (m_LocalTeam == null || m_EnemyTeam == null)
                return;

            CameraBlackBoard cameraBlackBoard = RigController.BlackBoard.GetInfo<CameraBlackBoard>("CameraBlackBoard");

            UTransform localInfo = m_LocalTeam.GetMeanInfoLocal();
            UTransform enemyInfo = m_EnemyTeam.GetMeanInfoLocal();

            if (enemyInfo == null || localInfo == null)
                return;

            var startPosition = RoomManager.Instance.CurrentRoom.CurrentEntrance;
            // A non-host local team starts from the opposite entrance of the current room.
            if (m_LocalTeam != TeamManager.Instance.HostTeam)
                startPosition = RoomManager.Instance.CurrentRoom.OppositeEntrance;

            Vector3 startVec = startPosition.ToVector();
            Vector3 toLook = enemyInfo.position.ToVector() - startVec;
            // toLook is normalized before flattening, so the flat vector is shorter than 1 when
            // the enemy is above or below: at 60 degrees of elevation its length is 0.5, which
            // halves the anchor offset set below.
            toLook.Normalize();

            Vector3 ProjectU = Vector3.Project(toLook, Vector3.up);
            Vector3 toLookFlat = toLook - ProjectU;
            Vector3 euler = Quaternion.LookRotation(toLookFlat).eulerAngles;

            //限制Yaw-Pitch俯仰
            if (euler.y > 180.0f)
            {
                euler.y = euler.y - 360;
            }
            else if (euler.y < -180.0f)
            {
                euler.y = euler.y + 360;
            }

            float yaw = euler.y;

            Anchor.Position = localInfo.position.ToVector();
            AnchorOffset = toLookFlat * cameraBlackBoard.Config.LookOffset.magnitude;
           
          
            Distance = cameraBlackBoard.Config.Distance;

            // Pitch comes from the config's AngleV and yaw from the entrance-to-enemy direction;
            // roll is zero.
            Vector3 dir = Quaternion.Euler(cameraBlackBoard.Config.AngleV, yaw, 0).Forward();
            SetTargetForward(dir, 0f, true);
        }

        public override void OnUpdatePre()
        {
            base.OnUpdatePre();

            CameraBlackBoard cameraBlackBoard = RigController.BlackBoard.GetInfo<CameraBlackBoard>("CameraBlackBoard");

            if (m_LocalTeam == null || m_EnemyTeam == null)
                return;

            UTransform localInfo = m_LocalTeam.GetMeanInfoLocal();
            UTransform enemyInfo = m_EnemyTeam.GetMeanInfoLocal();

            if (enemyInfo == null || localInfo == null)
                return;

            // Recomputed every frame from both teams' current positions, so the offset follows the
            // enemy.
            Vector3 toLook = (enemyInfo.position - localInfo.position).ToVector();

            toLook.Normalize();

            // Vector3.Normalize leaves a zero vector when the two positions coincide, and the
            // method stops before LookRotation gets it.
            if (toLook == Vector3.zero)
                return;

            Vector3 ProjectU = Vector3.Project(toLook, Vector3.up);
            Vector3 toLookFlat = toLook - ProjectU;
            Vector3 euler = Quaternion.LookRotation(toLookFlat).eulerAngles;

            //限制Yaw-Pitch俯仰
            if (euler.y > 180.0f)
            {
                euler.y = euler.y - 360;
            }
            else if (euler.y < -180.0f)
            {
                euler.y = euler.y + 360;
            }

            Anchor.Position = localInfo.position.ToVector();
            // Here the flat direction is normalized, so the offset length equals LookOffset's
            // magnitude whatever the elevation.
            AnchorOffset = toLookFlat.normalized * cameraBlackBoard.Config.LookOffset.magnitude;

            Debug.DrawRay(Anchor.Position + m_AnchorOffset, Vector3.up * 3, Color.white);
            Debug.DrawRay(Anchor.Position + m_AnchorOffset, toLookFlat, Color.black);
        }
        public override void OnUpdatePost()
        {
            base.OnUpdatePost();

            if (m_LocalTeam == null)
                return;

            // results stays true only while every member is logically dead or has no navigation
            // path; a null member ends the method at once.
            bool results = true;

            for (int i = 0; i < m_LocalTeam.Members.Count; i++)
            {
                Actor mem = m_LocalTeam.Members[i];

                if (mem == null)
                    return;

                results = results && (mem.IsLogicDeath() ||  !mem.Nav.HasNavPath());
            }
        }
    }
}
