/*
 * The component that woke most recently becomes Ins, and OnDestroy clears Ins only if it is still
 * the current one. Ins goes through UnityEngine.Object's null check, so a destroyed instance reads
 * as null.
 */
using UnityEngine;

namespace Talmenix.Uno
{
    /// <summary>
    /// 场景中的单例组件，未创建或已销毁时Ins为null
    /// </summary>
    public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
    {
        private static T _ins;

        public static T Ins
        {
            get { return _ins != null ? _ins : null; }
        }

        protected virtual void Awake()
        {
            _ins = (T)this;
        }

        protected virtual void OnDestroy()
        {
            if (_ins == this) _ins = null;
        }
    }
}
