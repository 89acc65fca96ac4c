/*
 * A value type that bundles everything needed to create one team: its members, transform kind,
 * room and battlefield, origin position and rotation, camp, AI switch, fortress skills, pet and
 * operation flag.
 */
using UnityEngine;

namespace BELVOLOR
{
    public struct CreateTeamParams
    {
        public ETeamType TeamType;
        public IActorInfo[] ActorInfoList;

        public ETeamMemberTransformType TransformType;
        public Room CurrentRoom;
        public EBattlefield Battlefield;

        public EOriginPosType OriginPosType;
        public TrueSync.TSVector3 TeamPosition;
        public TrueSync.TSQuaternion TeamRotation;

        public ECampType CampType;
        public bool bEnableAI;
        public ISkillInfo[] FortressSkills;

		public IPetInfo PetInfo;
		public bool bIsOperationTeam;
		/// <summary>
		/// This is nullable, so null means no multiple was given, which is not the same as 0.
		/// </summary>
		public int? AttributesDebuffMultiple;
	}
}
