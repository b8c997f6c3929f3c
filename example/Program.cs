// Plays the game's part: makes a pawn's hediffs the game's way, ticks the pawn and prints its hediffs.
using System;
using System.Linq;
using Verse;

// The first argument becomes the antidote's level (default 2) and the second the capsule's cure
// value (default 3); int.Parse throws on text that is not a whole number.
int level = args.Length > 0 ? int.Parse(args[0]) : 2, ticks = args.Length > 1 ? int.Parse(args[1]) : 3;
Pawn pawn = new Pawn();
// Goes through HediffMaker so comp-bearing defs get their comps built, then appends straight to
// the pawn's list; severity defaults to 0.
void Add(HediffDef def, float severity = 0f, bool old = false)
{
    Hediff hediff = HediffMaker.MakeHediff(def, pawn);
    hediff.Severity = severity;
    hediff.isOld = old;
    pawn.health.hediffSet.hediffs.Add(hediff);
}
HediffDef Bad(string label, Type type, bool tendable = false) =>
    new HediffDef { label = label, isBad = true, hediffClass = type, tendable = tendable };
Add(new HediffDef { label = "illness", isBad = true, makesSickThought = true, tendable = true }, 0.4f);
Add(Bad("bad condition", typeof(HediffWithComps)), 0.2f);
Add(Bad("injury", typeof(Hediff_Injury), true), 5f);
Add(Bad("old injury", typeof(Hediff_Injury), true), 3f, true);
Add(Bad("missing part", typeof(Hediff_MissingPart)));
Add(new HediffDef { label = "antidote", comps = { new HediffCompProperties_Antidote { AntidoteLevel = level } } });
// The value named ticks is passed as the capsule's cure efficiency.
Add(new HediffDef { label = "cure capsule", comps = { new HediffCompProperties_CureCapsule { CureEfficiency = ticks } } });

for (int tick = 1; tick <= 12; tick++)
{
    pawn.Tick();
    // Each line shows the hediffs left after that tick, in list order; a severity is printed only
    // when it is nonzero.
    Console.WriteLine($"tick {tick,2}: " + string.Join(", ", pawn.health.hediffSet.hediffs.Select(h => h.def.label
        + (h.IsTended ? $" (tended, quality {h.tendQuality:0.00})" : "") + (h.Severity != 0f ? $" severity {h.Severity:0.0}" : ""))));
}
