// Plain stand-in for the Unity engine: only the members that src/ uses.
namespace UnityEngine
{
    public class MonoBehaviour { }
    /// <summary>
    /// No x or y here, unlike Unity's Vector2.
    /// </summary>
    public struct Vector2 { }
    public static class Random
    {
        private static readonly System.Random random = new System.Random();
        // max is exclusive, as in Unity: Range(1, 10) gives 1 to 9.
        public static int Range(int min, int max) => random.Next(min, max);
    }
}
