/*
 * Plain bundle of fields with no behaviour; AttributesDebuffMultiple is nullable, so null can mean
 * it is not set.
 */
namespace BELVOLOR
{
    public class CreateActorParams
    {
        public EActorCategory ActorCategory;
        public FightAttri ExtendFightAttriPet;
        public IActorInfo[] ActorInfoList;
        public ECampType CampType;
        public bool bIsOperationTeam;

        public int? AttributesDebuffMultiple;
    }
}
