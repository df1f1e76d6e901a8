// Stand-in for Unity's UI module (UnityEngine.UI): the components src/ uses, each holding its state.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour { }

    public class InputField : Behaviour
    {
        public string text { get; set; } = "";
    }
}
