/*
 * Picks a node by two indices in a nested inspector array, activates it, and then starts the
 * node's APeriod with the given name as its only argument.
 */
using System;
using UnityEngine;

public class EatManager : KSingleton<EatManager>
{
    public int ID;
    public AnimatorNode[] animatorNode;
    public void Search(int ID,int node,string name)
    {
        animatorNode[ID].npde[node].node.SetActive(true);
        animatorNode[ID].npde[node].node.GetComponent<APeriod>().Begin(new[] {name});
    }
}
[Serializable]
public class AnimatorNode
    {
        public EatNode[] npde;
}
[Serializable]
public class EatNode
{
    public GameObject node;
}
