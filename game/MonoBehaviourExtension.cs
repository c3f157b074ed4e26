using System;
using System.Collections;
using UnityEngine;
/// <summary>
/// MonoBehaviour拓展类
/// </summary>
public static class MonoBehaviourExtension
{

    /// <summary>
    /// Runs `action` once after `waitTime` seconds, by starting a coroutine on the given
    /// MonoBehaviour.
    /// </summary>
    public static void InvokeWaitForSeconds(this MonoBehaviour monobehaviour, Action action, float waitTime)
    {
        monobehaviour.StartCoroutine(ActionCoroutine(action, new WaitForSeconds(waitTime)));
    }

    /// <summary>
    /// The coroutine stops with its host, and a null action is skipped.
    /// </summary>
    public static IEnumerator ActionCoroutine(Action action, YieldInstruction instruction)
    {
        yield return instruction;
        if (action != null)
            action();
    }
}
