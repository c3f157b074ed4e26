// Stand-in of UnityEngine.RuntimeAnimatorController: an asset name; the stand-in's own members say which state an
// Animator starts in and which StateMachineBehaviours hear its state changes (what the real asset would hold).
using System.Collections.Generic;

namespace UnityEngine
{
    public class RuntimeAnimatorController : Object
    {
        public string defaultState = "";
        public List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
    }
}
