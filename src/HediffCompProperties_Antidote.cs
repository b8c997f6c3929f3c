namespace Verse
{
    /// <summary>
    /// Antidote level comes from the def; only 1 and 2 have an effect.
    /// </summary>
    public class HediffCompProperties_Antidote : HediffCompProperties
    {
        public int AntidoteLevel; //Level 1 - remove illnesses, Level 2 - remove bad hediffs(do not affect injuries)
        public HediffCompProperties_Antidote()
        {
            compClass = typeof(HediffComp_Antidote);
        }
    }
}
