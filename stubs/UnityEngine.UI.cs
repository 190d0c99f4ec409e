// Stand-in for Unity's UI components (UnityEngine.UI): only the members the game's scripts call,
// plus the dropdown's options for the host in example/ to show.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";

        /// <summary>Unity's default text colour until a script sets one.</summary>
        public Color color { get; set; } = new Color(0.196f, 0.196f, 0.196f, 1f);
    }

    public class InputField : MonoBehaviour
    {
        public string text { get; set; } = "";
    }

    public class Button : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Dropdown : MonoBehaviour
    {
        /// <summary>The options the dropdown shows, in order.</summary>
        public List<string> options { get; } = new List<string>();

        public void ClearOptions() => options.Clear();

        public void AddOptions(List<string> options) => this.options.AddRange(options);
    }
}
