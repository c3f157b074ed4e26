/*
 * Finds descendants of this object by name with a depth-first search: each child is checked before
 * its own children, so the first match in hierarchy order wins.
 */
using UnityEngine;

public class TransformChildFinder : MonoBehaviour
{
    /// <summary>
    /// 在该游戏对象下，根据名称查找子游戏对象
    /// </summary>
    /// <param name="name">子游戏对象</param>
    public GameObject GetObject(string name)
    {
        Transform tran = GetObject(transform, name);
        if (tran == null)
        {
            // A miss logs an error and returns null, and GetComp then returns the default for the
            // requested type.
            Debug.LogError("No object fount by name: " + name);
            return null;
        }
        return tran.gameObject;
    }

    public T GetComp<T>(string name)
    {
        GameObject go = GetObject(name);
        if (go != null)
            return go.GetComponent<T>();
        return default(T);
    }

    /// <summary>
    /// 递归查找子物体
    /// </summary>
    private Transform GetObject(Transform trans, string name)
    {
        // Only children are searched, so this object itself is never matched.
        for (int i = 0; i < trans.childCount; i++)
        {
            Transform childTran = trans.GetChild(i);
            if (childTran.name == name)
                return childTran;

            if (childTran.childCount > 0)
            {
                childTran = GetObject(childTran, name);
                if (childTran != null)
                    return childTran;
            }
        }
        return null;
    }
}
