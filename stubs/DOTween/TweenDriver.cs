// Stand-in of DOTween's hidden component: steps every live tween once a frame. Destroying it drops all tweens.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    internal sealed class TweenDriver : MonoBehaviour
    {
        static TweenDriver instance;
        internal static readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween t)
        {
            if (instance == null)
            {
                tweens.Clear();
                var go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<TweenDriver>();
            }
            tweens.Add(t);
        }

        void Update()
        {
            float dt = Time.deltaTime, udt = Time.unscaledDeltaTime;
            // Every tween is stepped in Update only; DOTween's late, fixed and manual update types
            // have no counterpart here.
            foreach (var t in tweens.ToArray())
                if (t.active && !t.inSequence) t.Advance(t.unscaled ? udt : dt);
            tweens.RemoveAll(t => !t.active || t.inSequence);
        }

        void OnDestroy()
        {
            if (instance != this) return;
            tweens.Clear();
            instance = null;
        }
    }
}
