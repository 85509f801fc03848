// Plain stand-in for BepInEx, the mod loader: only the members that src/ uses.
using System;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// Arguments are ignored, unlike BepInEx, which keeps them.
        /// </summary>
        public BepInPlugin(string GUID, string Name, string Version) { }
    }
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected ManualLogSource Logger { get; } = new ManualLogSource();
    }
    public class ManualLogSource
    {
        public void LogInfo(object data) => Console.WriteLine(data);
    }
}
