using BepInEx;
using Menu;
using System.Security.Permissions;
using static BreakingBarnacles.BarnacleHooks;

#pragma warning disable CS0618

namespace BreakingBarnacles
{
    //This is a BepInEx convention. read their github for more info
    [BepInPlugin("EvdaRel.BreakingBarnacles", "Breaking Barnacles", "0.1.0")]
    //Every plugin *has* to extend BaseUnityPlugin. It's just that way.
    public class Plugin : BaseUnityPlugin
    {
        public static bool AppliedAlready;

        //Awake gets called when the plugin is initialized.
        private void Awake()
        {
            // Log message
            Logger.LogInfo("Plugin  is loaded!");
        }

        public void OnEnable()
        {
            On.RainWorld.OnModsInit += Init;
        }

        private void Init(On.RainWorld.orig_OnModsInit orig, RainWorld self)
        {
            orig(self); //Runs the original OnModsInit!
            // If OnModsInit runs again, the flag keeps the hooks from being added twice, which
            // would decrement the counter twice per hit.
            if (!AppliedAlready) 
            {
                AppliedAlready = true;
                // Replaced before patching. Barnacles missing from it are skipped by the Violence
                // hook.
                moduleBarnacle = new System.Runtime.CompilerServices.ConditionalWeakTable<Watcher.Barnacle, BarnacleModule>();
                BarnacleHooks.Patch();
            }
        }
    }
}
