// Stand-in for the Unity engine: a UI label, drawn by whoever runs the scene.
namespace UnityEngine.UI
{
    public class Text
    {
        public string text { get; set; }
    }
}
