// Stand-in for the Unity engine (not the engine): the UI components that src/ uses.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; } = "";
    }

    public class InputField : Component
    {
        public string text { get; set; } = "";
    }

    public class Slider : Component
    {
        public float value { get; set; }
    }
}
