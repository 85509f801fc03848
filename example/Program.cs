// Does the game's part: starts the plugin as BepInEx and Unity do, runs mod init, then builds a barnacle and hits it.
using System;
using System.Reflection;
using BreakingBarnacles;

var plugin = new Plugin();
// Unity calls the non-public Awake before OnEnable, hence reflection.
typeof(Plugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin, null);
plugin.OnEnable();
new RainWorld().OnModsInit();

var barnacle = new Watcher.Barnacle(null, null);
BarnacleHooks.moduleBarnacle.TryGetValue(barnacle, out BarnacleModule module);
Console.WriteLine($"The barnacle's shell takes {module.hitsToBreakShell} hits");
foreach (string name in args)
{
    // Each argument must exactly name a DamageType field, such as Stab; any other name throws.
    var type = (Creature.DamageType)typeof(Creature.DamageType).GetField(name).GetValue(null);
    barnacle.Violence(null, null, null, null, type, 1f, 0f);
    Console.WriteLine($"{name}: the shell {(barnacle.hasShell ? "holds" : "is broken")}");
}
