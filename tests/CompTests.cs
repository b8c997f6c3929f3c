/*
 * Exercises the antidote and cure capsule comps through the stub pawn: each test builds hediffs
 * with Add, ticks the pawn a set number of times, then checks which hediffs remain in list order,
 * or which were tended or healed. xUnit makes a new instance for each test, so every test starts
 * with an empty pawn, while the static defs are shared.
 */
using System.Collections.Generic;
using Verse;
using Xunit;

public class CompTests
{
    static readonly HediffDef Illness = new HediffDef { isBad = true, makesSickThought = true, tendable = true };
    static readonly HediffDef Bad = new HediffDef { isBad = true };
    static readonly HediffDef Injury = new HediffDef { isBad = true, tendable = true, hediffClass = typeof(Hediff_Injury) };

    readonly Pawn pawn = new Pawn();
    List<Hediff> Hediffs => pawn.health.hediffSet.hediffs;

    Hediff Add(HediffDef def, bool old = false)
    {
        Hediff hediff = HediffMaker.MakeHediff(def, pawn);
        // Every hediff starts at severity 5, so the healing test can count down 5, 4, 3.
        hediff.Severity = 5f;
        hediff.isOld = old;
        Hediffs.Add(hediff);
        return hediff;
    }

    Hediff Antidote(int level) => Add(new HediffDef { comps = { new HediffCompProperties_Antidote { AntidoteLevel = level } } });
    Hediff Capsule(int cure) => Add(new HediffDef { comps = { new HediffCompProperties_CureCapsule { CureEfficiency = cure } } });

    void Tick(int times)
    {
        for (int i = 0; i < times; i++) pawn.Tick();
    }

    [Fact]
    public void AntidoteLevel1TakesOneIllnessATick()
    {
        // Level 1 expects one illness flagged with makesSickThought removed on the first tick and
        // the other by the third, while the unflagged bad condition stays.
        Hediff bad = Add(Bad), first = Add(Illness), second = Add(Illness), antidote = Antidote(1);
        Tick(1);
        Assert.Equal(new[] { bad, second, antidote }, Hediffs);
        Tick(2);
        Assert.Equal(new[] { bad, antidote }, Hediffs);
    }

    [Fact]
    public void AntidoteLevel2TakesOneBadConditionATickButNoFreshInjuryOrMissingPart()
    {
        Hediff injury = Add(Injury), missing = Add(new HediffDef { isBad = true, hediffClass = typeof(Hediff_MissingPart) });
        // Level 2 expects the plain bad condition to go first and the old injury by the third
        // tick, leaving the fresh injury, the missing part and the antidote.
        Hediff bad = Add(Bad), old = Add(Injury, true), antidote = Antidote(2);
        Tick(1);
        Assert.Equal(new[] { injury, missing, old, antidote }, Hediffs);
        Tick(2);
        Assert.Equal(new[] { injury, missing, antidote }, Hediffs);
    }

    [Fact]
    public void CureCapsuleTendsOnceItsCounterPassesTheCureTicksAndAgain51TicksLater()
    {
        // With a cure value of 100, the first tend is expected after 101 ticks and the next 51
        // ticks after that. The old injury comes first in the list but is never tended.
        Hediff old = Add(Injury, true), first = Add(Injury), second = Add(Injury), capsule = Capsule(100);
        Tick(100);
        Assert.False(first.IsTended);
        Tick(1);
        Assert.True(first.IsTended);
        Tick(50);
        Assert.False(second.IsTended);
        Tick(1);
        Assert.True(second.IsTended && !old.IsTended);
    }

    [Fact]
    public void CureCapsuleHealsAnInjuryWhenNothingIsTendable()
    {
        Hediff injury = Add(Injury), capsule = Capsule(1);
        // Marking the only injury tended leaves nothing tendable, so the capsule is expected to
        // lower severity by 1 every two ticks.
        injury.IsTended = true;
        Tick(2);
        Assert.Equal(4f, injury.Severity);
        Tick(2);
        Assert.Equal(3f, injury.Severity);
    }

    [Fact]
    public void NothingHappensForAnotherLevelANegativeCureValueOrADeadPawn()
    {
        Hediff illness = Add(Illness), bad = Add(Bad), injury = Add(Injury), antidote = Antidote(3), capsule = Capsule(-1);
        Tick(20);
        Assert.Equal(new[] { illness, bad, injury, antidote, capsule }, Hediffs);
        Assert.False(injury.IsTended);
        // A dead pawn gets a capsule with a cure value of 0, and the injury is still expected to
        // stay untended.
        pawn.Dead = true;
        Capsule(0);
        Tick(5);
        Assert.False(injury.IsTended);
    }
}
