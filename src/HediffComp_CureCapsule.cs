/*
 * Counts ticks on a living pawn. Once the count passes the configured threshold, it tends the
 * first tendable non-old hediff with random quality, or else heals one point on the first injury.
 * A negative threshold disables treatment.
 */
using RimWorld;
namespace Verse
{
    public class HediffComp_CureCapsule : HediffComp
    {
        public HediffCompProperties_CureCapsule Props => (HediffCompProperties_CureCapsule)props;
        private int tick;
        public override void CompPostTick(ref float severityAdjustment)
        {
            base.CompPostTick(ref severityAdjustment);
			if (this.Pawn.Dead)
			{
				return;
			}
            tick++;
            if (CureTickMtb() >= 0 && tick > CureTickMtb())
            {
                for (int j = 0; j < this.Pawn.health.hediffSet.hediffs.Count; j++)
                {
                    if (this.Pawn.health.hediffSet.hediffs[j].TendableNow && !HediffUtility.IsOld(this.Pawn.health.hediffSet.hediffs[j]))
                    {
                        this.Pawn.health.hediffSet.hediffs[j].Tended(Rand.Range(0.1f, 1.9f), 0);
						// Halving rather than zeroing brings the next tend sooner: with threshold
						// 100, tick 101 becomes 50.
						tick = tick / 2;
						return;
                    }                	
                }
                for (int j = 0; j < this.Pawn.health.hediffSet.hediffs.Count; j++)
                {
                    Hediff_Injury current = this.Pawn.health.hediffSet.hediffs[j] as Hediff_Injury;
					if (current != null)
					{
						current.Heal(1f);
						break;
					}
                }
            }
			// Resets after a heal, and every tick when the threshold is negative.
			if (tick > CureTickMtb())
			{
				tick = 0;
			}
        }
		protected virtual int CureTickMtb()
		{		
			return this.Props.CureEfficiency;		
		}
    }
}
