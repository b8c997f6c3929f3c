/*
 * Each tick, removes at most one hediff from the pawn, chosen by the configured level: level 1
 * removes the first hediff that causes a sick thought, and level 2 removes the first hediff that
 * is either bad but not an injury or missing part, or old. Any other level does nothing.
 */
using RimWorld;
namespace Verse
{
    public class HediffComp_Antidote : HediffComp
    {
        public HediffCompProperties_Antidote Props => (HediffCompProperties_Antidote)props;

        public override void CompPostTick(ref float severityAdjustment)
        {
            base.CompPostTick(ref severityAdjustment);
            if (AntidoteEfficiency() == 1)
            {
                RemoveIllness(this.Pawn);
            }
            if (AntidoteEfficiency() == 2)
            {
                RemoveBad(this.Pawn);
            }
        }
        private void RemoveBad(Pawn pawn)
        {
            for (int j = 0; j < pawn.health.hediffSet.hediffs.Count; j++)
            {
                // Compares the exact type name, so only hediffs whose class is named Hediff_Injury
                // or Hediff_MissingPart are spared here.
                if (pawn.health.hediffSet.hediffs[j].def.isBad && pawn.health.hediffSet.hediffs[j].def.hediffClass.Name != "Hediff_Injury" && pawn.health.hediffSet.hediffs[j].def.hediffClass.Name != "Hediff_MissingPart")
                {
                    pawn.health.RemoveHediff(pawn.health.hediffSet.hediffs[j]);
                    // Returning after one removal stops the loop from indexing the shrunken list;
                    // further hediffs go on later ticks.
                    return;
                }
                if (HediffUtility.IsOld(pawn.health.hediffSet.hediffs[j]))
                {
                    pawn.health.RemoveHediff(pawn.health.hediffSet.hediffs[j]);
                    return;
                }
            }
        }
        private void RemoveIllness(Pawn pawn)
        {
            for (int j = 0; j < pawn.health.hediffSet.hediffs.Count; j++)
            {
                if (pawn.health.hediffSet.hediffs[j].def.makesSickThought)
                {
                    pawn.health.RemoveHediff(pawn.health.hediffSet.hediffs[j]);
                    return;
                }   
            }
        }
        protected virtual int AntidoteEfficiency()
        {		
			return this.Props.AntidoteLevel;		
		}
    }
}
