/*
 * Per-NPC facade that passes requests to its assigned eat point, menu panel and Bezier mover, and
 * to the NpcRule, CoinsSpawnManager and GCameraControl singletons. The eat point and mover are
 * supplied after creation through IntialEatPoint and InitialBezier, and must be set before the
 * calls that use them. The timing lookups use the given int as an index into timeConfigure, so ids
 * must lie within the array.
 */
using System;
using UnityEngine;
public class NpcControl : MonoBehaviour
{
    public EatPoint eatNode;
    public ShowMenu showMenu;
    public BezierControl bezierControl;
    public FoodTimeMessage foodMeessage;
    public TimeConfigure[] timeConfigure;
    public void Awake()
    {
    }

    public void IntialEatPoint(EatPoint eatPoint)
    {
        eatNode = eatPoint;
    }

    public void InitialBezier(GameObject _bezierControl)
    {
        bezierControl = _bezierControl.GetComponent<BezierControl>();
    }

    public void WriteToEatPoint()
    {
        eatNode.WriteToConfigure(foodMeessage);
    }

    public void ShowEatFoodNode(string veg)
    {
        string[] foodInfo = new string[1] { veg };
        // Deactivating and then reactivating runs the object's disable and enable callbacks again,
        // so each call restarts the eat point before Begin receives the single-item array.
        eatNode.gameObject.SetActive(false);
        eatNode.gameObject.SetActive(true);
        eatNode.Begin(foodInfo);
    }

    public void InitialPanel()
    {
        showMenu.ResetPosition();
    }

    public void ShowUiPanel(int id, string[] str)
    {
        showMenu.ShowMessage(id, str);
    }

    public void ShowRefreshUiTag(int id, string[] str)
    {
        showMenu.ShowPlane(id, str);
    }
    public void ExitDining(int id)
    {
        showMenu.ExitDining(id);
    }
    public void HideEatedTag(int id, string[] data)
    {
        showMenu.EaterNameByTag(id, data);
    }

    /// <summary>
    /// When no CoinsSpawnManager instance exists, nothing is spawned and this method never invokes
    /// _completed itself.
    /// </summary>
    public void ShowMoneyCallBack(int id, Action _completed, string[] str = null)
    {
        if (CoinsSpawnManager.Instance != null)
        {
            Debug.Log("money earned: " + (str != null && str.Length > 0 ? str[0] : string.Empty));
            CoinsSpawnManager.Instance.SpawnCoinCallBack(id, _completed, str);
        }
    }

    public float GetEatTime(int id)
    {
        // The index is the array position, not the AnimalsType id field, and an id outside the
        // array throws.
        return timeConfigure[id].eatTime;
    }
    public float GetAngryTime(int id)
    {
        return timeConfigure[id].angryTime;
    }
    public float GetPayTime(int id)
    {
        return timeConfigure[id].payTime;
    }
    public float GetHappyTime(int id)
    {
        return timeConfigure[id].happyTime;
    }
    public float GetThrowTime(int id)
    {
        return timeConfigure[id].throwTime;
    }

    public void MoveToSeat(int charId, int id, Transform target,Action _complete)
    {
        bezierControl.MoveToSeat(charId, id, target, _complete);

    }
    public void MoveToLeave(int charId, int id, Transform target, Action _complete)
    {
        bezierControl.MoveToLeave(charId, id, target,_complete);
    }
    public bool IsBlock()
    {

        if (NpcRule.Instance != null)
        {
            return NpcRule.Instance.IsBlock;
        }else
        return false;
    }
    public void _SetPause(bool _isPause)
    {
        // The NpcRule setter ignores the value unless its current scene is the dining scene.
        NpcRule.Instance.IsPause = _isPause;
    }

    public bool IsSceneInDining()
    {
        string currentSceneName = NpcRule.Instance._sceneName;
        if (currentSceneName == SceneType.餐厅.ToString())
        {
            return true;
        }
        else
            return false;
    }

    public void StopPropInteractive(bool isStop)
    {
        GCameraControl.Instance.GMaskRayCast(isStop);
    }
    public void OnDestroy()
    {
        // The mover's GameObject belongs to this NPC and is destroyed with it.
        UnityEngine.Object.Destroy(bezierControl.gameObject);
    }
}
