/*
 * Gives each Watcher barnacle a random number of qualifying hits it can take before it loses its
 * shell. The constructor hook creates a module for each barnacle and stores it in a weak table
 * keyed by that barnacle, so the entry goes away with the barnacle. The Violence hook looks up the
 * module, counts down on bite, electric, blunt, water or stab damage, and calls LoseShell once the
 * count reaches zero. It then runs the original damage handling.
 */
using Noise;
using RWCustom;
using System;
using Watcher;
using static BreakingBarnacles.BarnacleHooks;


namespace BreakingBarnacles
{
    public class BarnacleModule
    {
        private readonly WeakReference<Watcher.Barnacle> barnacleRef;
        public int hitsToBreakShell;
        public BarnacleModule(Watcher.Barnacle barnacle) 
        {
            this.barnacleRef = new WeakReference<Watcher.Barnacle>(barnacle);
            // Unity's integer Range excludes its upper bound, so the count is 1 to 9; with 2, the
            // second qualifying hit breaks the shell.
            this.hitsToBreakShell = UnityEngine.Random.Range(1, 10);
        }
    }
    public static class BarnacleHooks
    {
        public static System.Runtime.CompilerServices.ConditionalWeakTable<Watcher.Barnacle, BarnacleModule> moduleBarnacle = new System.Runtime.CompilerServices.ConditionalWeakTable<Watcher.Barnacle, BarnacleModule>();
        public static SlugcatStats.Name ChampionName { get; private set; }
        public static void Patch()
        {
            On.Watcher.Barnacle.ctor += HookDelegates.BarnacleCtorHook;
            On.Watcher.Barnacle.Violence += HookDelegates.BarnacleViolenceHook;
        }

        private static void Barnacle_ctor(On.Watcher.Barnacle.orig_ctor orig, Watcher.Barnacle self, AbstractCreature abstractCreature, World world)
        {
            BarnacleModule module = new BarnacleModule(self);
            moduleBarnacle.Add(self, module);
            orig(self, abstractCreature, world);
        }

        private static void Barnacle_Violence(On.Watcher.Barnacle.orig_Violence orig, Watcher.Barnacle self, BodyChunk source, UnityEngine.Vector2? directionAndMomentum, BodyChunk hitChunk, PhysicalObject.Appendage.Pos onAppendagePos, Creature.DamageType type, float damage, float stunBonus)
        {
            if (moduleBarnacle.TryGetValue(self, out BarnacleModule module))
            {
                if (module != null)
                    if (type == Creature.DamageType.Bite || type == Creature.DamageType.Electric || type == Creature.DamageType.Blunt || type == Creature.DamageType.Water || type == Creature.DamageType.Stab) 
                        { module.hitsToBreakShell--; }
                if (module != null)
                {
                    // This check runs on every hit, not only qualifying ones, so once the count is
                    // zero every later hit calls LoseShell again.
                    if (module.hitsToBreakShell <= 0)
                    {
                        self.LoseShell();
                    }
                }
            }

            // The original runs after the shell check, so the hit that breaks the shell is
            // processed with the shell already gone.
            orig(self, source, directionAndMomentum, hitChunk, onAppendagePos, type, damage, stunBonus);

        }

        private static class HookDelegates
        {
            public static On.Watcher.Barnacle.hook_ctor BarnacleCtorHook = Barnacle_ctor;
            public static On.Watcher.Barnacle.hook_Violence BarnacleViolenceHook = Barnacle_Violence;
        }
    }
}
