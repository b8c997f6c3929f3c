// A plain stand-in for the game's own assembly, which these machines lack: only what the mod calls, and
// the game's part of making comps and ticking them. Not shipped.
using System;
using System.Collections.Generic;

namespace Verse
{
    public class HediffDef
    {
        public string label;
        public bool isBad, makesSickThought, tendable;
        public Type hediffClass = typeof(HediffWithComps);
        public List<HediffCompProperties> comps = new List<HediffCompProperties>();
    }

    public class HediffCompProperties { public Type compClass; }

    public class HediffComp
    {
        public HediffCompProperties props;
        public Hediff parent;
        public Pawn Pawn => parent.pawn;
        public virtual void CompPostTick(ref float severityAdjustment) { }
    }

    public class Hediff
    {
        public HediffDef def;
        public Pawn pawn;
        public float Severity, tendQuality;
        public bool isOld, IsTended;
        public bool TendableNow => def.tendable && !IsTended;

        public void Tended(float quality, int batchPosition) { IsTended = true; tendQuality = quality; }
    }

    public class HediffWithComps : Hediff { public List<HediffComp> comps = new List<HediffComp>(); }
    public class Hediff_Injury : Hediff { public void Heal(float amount) => Severity -= amount; }
    public class Hediff_MissingPart : Hediff { }

    public static class HediffMaker
    {
        // Each comp comes from its properties' compClass.
        public static Hediff MakeHediff(HediffDef def, Pawn pawn)
        {
            Hediff hediff = (Hediff)Activator.CreateInstance(def.hediffClass);
            hediff.def = def;
            hediff.pawn = pawn;
            foreach (HediffCompProperties props in def.comps)
            {
                HediffComp comp = (HediffComp)Activator.CreateInstance(props.compClass);
                comp.props = props;
                comp.parent = hediff;
                ((HediffWithComps)hediff).comps.Add(comp);
            }
            return hediff;
        }
    }

    public class Pawn
    {
        public bool Dead;
        public Pawn_HealthTracker health = new Pawn_HealthTracker();

        // One game tick, on a copy of the list that comps remove from.
        public void Tick()
        {
            float severityAdjustment = 0f;
            foreach (Hediff hediff in health.hediffSet.hediffs.ToArray())
                if (hediff is HediffWithComps withComps)
                    foreach (HediffComp comp in withComps.comps) comp.CompPostTick(ref severityAdjustment);
        }
    }

    public class Pawn_HealthTracker
    {
        public HediffSet hediffSet = new HediffSet();

        // The game's removal path; the stand-in has no removal hooks or caches to update.
        public void RemoveHediff(Hediff hediff) => hediffSet.hediffs.Remove(hediff);
    }
    public class HediffSet { public List<Hediff> hediffs = new List<Hediff>(); }

    public static class Rand
    {
        static readonly Random random = new Random();
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }
}

namespace RimWorld
{
    public static class HediffUtility { public static bool IsOld(Verse.Hediff hediff) => hediff.isOld; }
}
