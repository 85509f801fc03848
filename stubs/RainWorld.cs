// Plain stand-in for the game Rain World and its On.* hooks: only the members that src/ uses.
// A hook added with += runs when the member is called, and its orig runs the original.
using UnityEngine;

namespace Noise { public class InGameNoise { } }
namespace RWCustom { public static class Custom { } }
namespace Menu { public class MenuObject { } }

public class RainWorld
{
    /// <summary>
    /// With no hook added this call does nothing, and each orig passed to hooks here is an empty
    /// lambda, unlike the game, where OnModsInit and every orig run the game's own code.
    /// </summary>
    public void OnModsInit() => On.RainWorld.OnModsInit?.Invoke(self => { }, this);
}
public class SlugcatStats { public class Name { } }
public class AbstractCreature { }
public class World { }
public class BodyChunk { }
public class PhysicalObject { public class Appendage { public class Pos { } } }
public class Creature : PhysicalObject
{
    public class DamageType
    {
        public static readonly DamageType Blunt = new DamageType(), Stab = new DamageType(), Bite = new DamageType(), Water = new DamageType(), Explosion = new DamageType(), Electric = new DamageType();
    }
}

namespace Watcher
{
    public class Barnacle : Creature
    {
        public bool hasShell = true;
        public Barnacle(AbstractCreature abstractCreature, World world) => On.Watcher.Barnacle.ctor?.Invoke((self, a, w) => { }, this, abstractCreature, world);
        public void Violence(BodyChunk source, Vector2? directionAndMomentum, BodyChunk hitChunk, PhysicalObject.Appendage.Pos onAppendagePos, DamageType type, float damage, float stunBonus) => On.Watcher.Barnacle.Violence?.Invoke((self, s, d, h, p, t, dm, sb) => { }, this, source, directionAndMomentum, hitChunk, onAppendagePos, type, damage, stunBonus);
        public void LoseShell() => hasShell = false;
    }
}

namespace On
{
    public static class RainWorld
    {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public delegate void hook_OnModsInit(orig_OnModsInit orig, global::RainWorld self);
        public static hook_OnModsInit OnModsInit;
    }
}
namespace On.Watcher
{
    public static class Barnacle
    {
        public delegate void orig_ctor(global::Watcher.Barnacle self, AbstractCreature abstractCreature, World world);
        public delegate void hook_ctor(orig_ctor orig, global::Watcher.Barnacle self, AbstractCreature abstractCreature, World world);
        public static hook_ctor ctor;
        public delegate void orig_Violence(global::Watcher.Barnacle self, BodyChunk source, Vector2? directionAndMomentum, BodyChunk hitChunk, PhysicalObject.Appendage.Pos onAppendagePos, Creature.DamageType type, float damage, float stunBonus);
        public delegate void hook_Violence(orig_Violence orig, global::Watcher.Barnacle self, BodyChunk source, Vector2? directionAndMomentum, BodyChunk hitChunk, PhysicalObject.Appendage.Pos onAppendagePos, Creature.DamageType type, float damage, float stunBonus);
        public static hook_Violence Violence;
    }
}
