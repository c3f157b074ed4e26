// Stand-in of UnityEngine.RuntimeAnimatorController: an asset name; the stand-in's own members say what the real
// asset would hold: which state an Animator starts in, which StateMachineBehaviours hear its state changes, the
// float parameters that multiply some states' speed, its clips' events (a function sent to the animator's object
// when the state's normalized time passes time) and its transitions (from a state, "" for any state, to another
// once trigger is set, "" for none, and the state's normalized time reaches exitTime).
using System.Collections.Generic;

namespace UnityEngine
{
    public class RuntimeAnimatorController : Object
    {
        public string defaultState = "";
        public List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
        public List<(string state, string parameter)> speedParameters = new List<(string, string)>();
        public List<(string state, float time, string function)> events = new List<(string, float, string)>();
        public List<(string from, string to, string trigger, float exitTime)> transitions = new List<(string, string, string, float)>();
    }
}
