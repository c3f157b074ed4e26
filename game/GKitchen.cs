/*
 * Singleton for the kitchen scene. On Awake it caches its SceneLoader and shows a bottom banner
 * ad. It looks up cameras by name through a child finder, and loads another scene by name after a
 * 0.2 s delay.
 */
using UnityEngine;
using System.Collections;
using Talmenix.Product;

public class GKitchen : KSingleton<GKitchen>
{
    [SerializeField]
    TransformChildFinder cameraSet;
    public SceneLoader sceneLoader { get; private set; }

    protected override void Awake()
    {
        base.Awake();
        sceneLoader = GetComponent<SceneLoader>();
        BannerAD.Show(ADPosition.AdBottom);
    }

    public Camera GetCamera(string cameraName)
    {
        return cameraSet.GetComp<Camera>(cameraName);
    }

    public void GoToDiningRoom()
    {
        StartCoroutine(GoToDiningRoomCoroutine());
    }

    IEnumerator GoToDiningRoomCoroutine()
    {
        yield return new WaitForSeconds(0.2f);
        sceneLoader.LoadSceneName("餐厅");
    }
}
