// Stand-in for the Unity engine's components that hold state for the scripts (Animator, Animation,
// AudioSource, LineRenderer, Renderer) and the asset types the scripts only name. Nothing is drawn
// or played: the host reads the state.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }

        // The flags that are on, in the order they were first set.
        public IEnumerable<string> On
        {
            get { foreach (var b in bools) if (b.Value) yield return b.Key; }
        }

        internal override void CloneState() { bools = new Dictionary<string, bool>(bools); }
    }

    public class Animation : Behaviour
    {
        // The clip playing, or null.
        public string playing { get; private set; }

        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
    }

    public class LineRenderer : Component
    {
        Vector3[] positions = new Vector3[2];

        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
        public Vector3 GetPosition(int index) { return positions[index]; }

        internal override void CloneState() { positions = (Vector3[])positions.Clone(); }
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();

        internal override void CloneState() { material = new Material { color = material.color }; }
    }

    public class Mesh : Object
    {
    }
}

namespace UnityEngine.UI
{
    // Placeholder: the scripts import this namespace and use nothing from it.
    public class Text : Behaviour
    {
    }
}
