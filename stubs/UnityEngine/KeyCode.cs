// Stand-in for the Unity engine: the keys that the game reads.
namespace UnityEngine
{
    /// <summary>
    /// These values differ from Unity's.
    /// </summary>
    public enum KeyCode
    {
        None,
        Space,
        Return,
        Alpha0,
        Alpha1,
        Alpha2,
        Alpha3,
        M,
    }
}
