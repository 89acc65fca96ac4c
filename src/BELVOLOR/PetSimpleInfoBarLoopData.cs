namespace BELVOLOR
{
    public class PetSimpleInfoBarLoopData : UnityEngine.UI.LoopScrollBaseData
    {
        public PetInfo PetData;

        public override float GetSize()
        {
            // Fixed cell size of 211 used by the loop scroll to lay out every bar; it must match
            // the prefab's size.
            return 211;
        }

        public PetSimpleInfoBarLoopData(PetInfo pet)
        {
            PetData = pet;
        }
    }
}
