// Stand-in for the Unity engine: an animator that keeps the state last played and its parameters.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        Dictionary<string, int> ints = new Dictionary<string, int>();
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        HashSet<string> triggers = new HashSet<string>();

        /// <summary>
        /// The state last played, for the host.
        /// </summary>
        public string State { get; private set; }

        public void Play(string stateName) { State = stateName; }

        public void SetInteger(string name, int value) { ints[name] = value; }
        public int GetInteger(string name) { int v; return ints.TryGetValue(name, out v) ? v : 0; }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
        public void SetTrigger(string name) { triggers.Add(name); }

        /// <summary>
        /// Whether a trigger has been set, for the host.
        /// </summary>
        public bool IsTriggered(string name) { return triggers.Contains(name); }

        internal override void OnCopied()
        {
            ints = new Dictionary<string, int>(ints);
            bools = new Dictionary<string, bool>(bools);
            triggers = new HashSet<string>(triggers);
        }

        public override string ToString()
        {
            return base.ToString() + " state " + (State ?? "-")
                + string.Concat(ints.Select(p => " " + p.Key + "=" + p.Value))
                + string.Concat(bools.Select(p => " " + p.Key + "=" + p.Value))
                + string.Concat(triggers.Select(t => " " + t + "!"));
        }
    }
}
