// Stand-in of UnityEngine.MonoBehaviour: coroutines and Invoke by method name (the stand-in's frame loop drives both).
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) { Debug.LogError("Coroutine routine is null"); return null; }
            if (destroyed || !gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{name}' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            EngineHost.coroutines.Add(c);
            c.Advance();
            return c;
        }

        public void StopCoroutine(IEnumerator routine) { foreach (var c in EngineHost.coroutines) if (c.owner == this && c.root == routine) c.Stop(); }
        public void StopAllCoroutines() { foreach (var c in EngineHost.coroutines) if (c.owner == this) c.Stop(); }

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0f);
        /// <summary>
        /// A repeat rate of zero or less gives a single call here, whereas Unity's InvokeRepeating
        /// rejects such a rate with an error.
        /// </summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            EngineHost.invokes.Add(new EngineHost.Invocation { owner = this, method = methodName, time = Time.timeD + time, repeat = repeatRate });

        public static void print(object message) => Debug.Log(message);
    }
}
