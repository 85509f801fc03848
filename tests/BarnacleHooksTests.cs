/*
 * Checks the barnacle hooks from outside: a static constructor starts the plugin and runs mod
 * init, ModuleOf reads a barnacle's module, and two tests check the starting hit count and which
 * damage types count.
 */
using System.Linq;
using BreakingBarnacles;
using Xunit;

public class BarnacleHooksTests
{
    static BarnacleHooksTests()
    {
        new Plugin().OnEnable();
        new RainWorld().OnModsInit();
        // Mod init runs twice, so the tests below pass only if a repeated init leaves each hit
        // counted once.
        new RainWorld().OnModsInit();
    }

    private static BarnacleModule ModuleOf(Watcher.Barnacle barnacle)
    {
        BarnacleHooks.moduleBarnacle.TryGetValue(barnacle, out BarnacleModule module);
        return module;
    }

    [Fact]
    public void NewShellTakesOneToNineHits()
    {
        // With 1000 barnacles, all nine counts from 1 to 9 are all but certain to appear.
        var hits = Enumerable.Range(0, 1000).Select(i => ModuleOf(new Watcher.Barnacle(null, null)).hitsToBreakShell);
        Assert.Equal(Enumerable.Range(1, 9), hits.Distinct().OrderBy(h => h));
    }

    [Fact]
    public void CountedHitsBreakTheShellAtTheLastOneAndExplosionsDoNotCount()
    {
        var barnacle = new Watcher.Barnacle(null, null);
        var counted = new[] { Creature.DamageType.Bite, Creature.DamageType.Electric, Creature.DamageType.Blunt, Creature.DamageType.Water, Creature.DamageType.Stab };
        ModuleOf(barnacle).hitsToBreakShell = counted.Length;
        foreach (var type in counted)
        {
            // An explosion before each counted hit must leave the shell whole, and with five
            // counted hits the fifth breaks it.
            barnacle.Violence(null, null, null, null, Creature.DamageType.Explosion, 1f, 0f);
            Assert.True(barnacle.hasShell);
            barnacle.Violence(null, null, null, null, type, 1f, 0f);
        }
        Assert.False(barnacle.hasShell);
    }
}
