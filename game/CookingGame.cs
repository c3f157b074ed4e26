/*
 * Groups scene Transforms under a stage name so a whole stage can be shown, hidden or messaged at
 * once. It also holds a loader component that frees unused assets when it starts, a drag event
 * argument carrying a draggable flag, and an empty marker component.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

#region Cook
[Serializable]
public class CookingStageObjectCollection
{
    public string stageName;
    public List<Transform> objectList;

    public CookingStageObjectCollection()
    {
        stageName = string.Empty;
        objectList = new List<Transform>();
    }

    public void AddObject(Transform element)
    {
        objectList.Add(element);
    }
    public void RemoveAllObjects()
    {
        // Removes from the front until the list is empty; the Transforms themselves stay in the
        // scene and are only dropped from the collection.
        while (objectList.Count > 0)
            objectList.RemoveAt(0);
    }
    public void SwitchAllObjects(bool state)
    {
        for (int i = 0; i < objectList.Count; i++)
        {
            // Null entries, such as destroyed objects still in the list, are skipped.
            if (objectList[i] != null)
                objectList[i].gameObject.SetActive(state);
        }
    }
    public void SendMessageToAllObjects(string msg)
    {
        for (int i = 0; i < objectList.Count; i++)
        {
            // DontRequireReceiver lets objects without a matching method ignore the message
            // without an error.
            objectList[i].SendMessage(msg, null, SendMessageOptions.DontRequireReceiver);
        }
    }
}
#endregion

#region Manager
public class LoadingManager : MonoBehaviour
{
    public static string nextSceneName = string.Empty;
    public string sceneName;
    public string defaultSceneName;

    public LoadingManager()
    {
        sceneName = string.Empty;
        defaultSceneName = "loading";
    }
    void Start()
    {
        Load();
    }
    public void Load()
    {
        Resources.UnloadUnusedAssets();
    }
    IEnumerator UntilLoadingDoneCoroutine(AsyncOperation ao)
    {
        // Waits one frame before letting the operation activate its scene.
        yield return null;
        ao.allowSceneActivation = true;
    }
}
#endregion

#region PlaneDragStartEventArgs
public class PlaneDragStartEventArgs : EventArgs
{
    bool draggable;
    public bool Draggaable { get { return draggable; } set { draggable = value; } }
}
#endregion

#region StageToHide
public class StageToHide : MonoBehaviour
{
}
#endregion
