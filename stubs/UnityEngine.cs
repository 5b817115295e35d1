// A plain stand-in for Unity's UnityEngine: only the members that CCGFramework calls.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    /// <summary>
    /// Unlike Unity's Texture2D, this one has no size or pixels.
    /// </summary>
    public class Texture2D : Object
    {
    }
}
