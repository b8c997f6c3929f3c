/*
 * Configures HediffComp_CureCapsule with the tick count it waits before each treatment.
 */
namespace Verse
{
    public class HediffCompProperties_CureCapsule : HediffCompProperties
    {
        public int CureEfficiency;
        public HediffCompProperties_CureCapsule()
        {
            compClass = typeof(HediffComp_CureCapsule);
        }
    }
}
