/*
 * Pet attributes whose Level is the tamer level from PetInfo. It falls back to 1 when the owner
 * isn't a Pet, has no info, or has a non-positive level.
 */
namespace BELVOLOR
{
    public class ComponentAttr_Pet : ComponentAttr
    {
        public override int Level { get { return GetTamerLevel(); } }
        public ComponentAttr_Pet(Actor owner) : base(owner)
        { }
        public int GetTamerLevel()
        {
            Pet pet = m_Owner as Pet;
            if (pet == null || pet.PetInfo == null || pet.PetInfo.TamerLevel <= 0)
                return 1;
            return pet.PetInfo.TamerLevel;
        }
    }
}
