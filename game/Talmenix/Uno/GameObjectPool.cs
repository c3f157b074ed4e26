/*
 * Keeps returned objects deactivated on a stack and hands out the most recently returned one
 * first. Objects destroyed while idle are skipped, and an empty pool creates a new bare
 * GameObject.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Talmenix.Uno
{
    /// <summary>
    /// GameObject缓存池：回收的对象隐藏起来，下次Get时重新启用
    /// </summary>
    public class GameObjectPool
    {
        private readonly Stack<GameObject> _idle = new Stack<GameObject>();

        public GameObject Get()
        {
            while (_idle.Count > 0)
            {
                var go = _idle.Pop();
                // Unity's overloaded null check also catches destroyed objects still on the stack.
                if (go != null)
                {
                    go.SetActive(true);
                    return go;
                }
            }
            return new GameObject();
        }

        public void Set(GameObject go)
        {
            go.SetActive(false);
            _idle.Push(go);
        }

        public void DisposeObject(GameObject go)
        {
            Object.Destroy(go);
        }
    }
}
