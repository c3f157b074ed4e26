/*
 * Persistent singleton that spawns NPCs into seat slots on a timer and tracks pause and block
 * flags for the dining scene. Update counts down timeInterval while capacity remains and then
 * calls CreatNpc. CreatNpc picks the next prefab in rotation, gets the seating type from
 * DropFAareaManage, and sets the seat count and the next interval from it. Scene and pause
 * notifications flip the flags, move the object away and pause or resume tweens.
 * OnDestroyEveryThing unregisters the watchers and clears Instance.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using Args = DraveTia.Event.Notifier.Args;
public class NpcRule : MonoBehaviour
{
    public bool IsWalk = false;

    /// <summary>
    /// Base delay for the next spawn, which CreatNpc sets to 0 for type 1 and to 11 otherwise.
    /// </summary>
    public float t = 6f;
    [Tooltip("设置个数")]

    public int seatNum = 1;

    public bool ispause,isBlock;
    [Tooltip("当前选择的类型")]
    public int currentType =0;

    public float timeInterval;


    public Transform originPos;
    public Transform endPos;
    public GameObject[] seatPlace;
    public KeyValueConfigure keyValueConfigure;

    public NpcConfigure charConfigure;
    /// <summary>
    /// Index of the next charList prefab, which CreatNpc advances by one modulo the list size.
    /// </summary>
    int random = 0;
    public List<GameObject> charList;
    public void InitialPosition()
    {
        transform.position= Vector3.zero;
        ispause = false;
        isBlock = false;
        DOTween.PlayAll();
        GNotify.GAME.Send("关闭所有声音", "1");
    }

    public void InitialState()
    {
        transform.position = Vector3.zero;
    }

    public void StopPosition()
    {
        isBlock = true;
        ispause = true;
        // Pauses only the tweens whose ids are 0 to 3 and 6 to 8.
        DOTween.Pause(0);
        DOTween.Pause(1);
        DOTween.Pause(2);
        DOTween.Pause(3);
        DOTween.Pause(6);
        DOTween.Pause(7);
        DOTween.Pause(8);
    }

    public void FarFromPosition()
    {
        // Moves this object and its children to (1000, 1000, 1000).
        transform.position = Vector3.one * 1000;

        isBlock = true;
        ispause = true;
        DOTween.Pause(0);
        DOTween.Pause(1);
        DOTween.Pause(2);
        DOTween.Pause(3);
        DOTween.Pause(6);
        DOTween.Pause(7);
        DOTween.Pause(8);
        GNotify.GAME.Send("关闭所有声音", "0");
    }

    public bool IsPause
    {
        get
        {
            return ispause;
        }
        set
        {
            string currentSceneName = this._sceneName;
            if (currentSceneName == SceneType.餐厅.ToString())
            {
                ispause = value;
            }
        }
    }

    public bool IsBlock{
        get
        {
            return isBlock;
        }
        set {
            isBlock = true;
        }
    }
    public static NpcRule Instance;

    public static bool isFirstEnter = true;
    // 判断是否是首次启动


    public string _sceneName =  SceneType.餐厅.ToString();
    // 当前场景

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            // Without the saved Guild.Finsh key the first spawn uses charList index 3, so the list
            // needs at least four entries; otherwise a random start index is chosen.
            if (!PlayerPrefs.HasKey(Guild.Finsh.ToString()))
            {
                random = 3;
            }
            else
            {
                random = UnityEngine.Random.Range(0, charList.Count);

            }
            GNotify.GAME.Watch("暂停", this.PauseTime);
            GNotify.GAME.Watch("切换场景", this.ReplaceScene);
            
            DontDestroyOnLoad(gameObject);
            return;
        }
        else if (Instance != this)
        {
            Destroy(gameObject);
        }
    }

    public void ReplaceScene(Args sceneName)
    {
        
        this._sceneName = sceneName.sender as string;
        string currentSceneName = this._sceneName;
        if (currentSceneName == SceneType.餐厅.ToString())
        {
            this.InitialPosition();
            
        }
        else
            this.FarFromPosition();
    }

    public void PauseTime(Args data)
    {
        string state = data.sender as string;
        // Any sender other than the string "0", including a non-string, pauses spawning.
        if (state != "0")
        {
            ispause = true;
        }
        else
        {
            ispause = false;
        }
    }

    public bool isCapacityFull()
    {
        int num = 0;
        foreach (var item in seatPlace)
        {
            if (item.transform.childCount >= 1) { num++; };
        }

        // Counts the seats that have at least one child; with seatNum 2 and two occupied seats
        // this returns true.
        return num >= seatNum;
    }

    public bool IsAllSeatEmpty()
    {
        int num = 0;
        foreach (var item in seatPlace)
        {
            if (item.transform.childCount == 0) { num++; };
        }

        // True only when exactly three seats have no children.
        return num == 3;
    }


    public GameObject GetAnimal()
    {
        return this.charList[random];
    }
    public GameObject GetParentObject( out int seatId)
    {
        GameObject parentObj = null;
        seatId = 0;
        foreach (var item in seatPlace)
        {
            // seatId is one-based, so a free seat at index 0 gives 1; with no free seat the method
            // returns null and seatId equals the seat count.
            seatId++;
            if (item.transform.childCount == 0) { parentObj = item; break; };
        }
        return parentObj;
    }
    public GameObject GetParentObjectById(int id)
    {
        return seatPlace[id];

    }
    public Vector3 GetVectorPos()
    {
        Vector3 localPos = Vector3.zero;
        foreach (var item in seatPlace)
        {
            if (item.transform.childCount == 0) {

                localPos = item.transform.position; break; };
        }
        // Falls back to Vector3.zero when every seat is occupied.
        return localPos;
    }
    public int GetSeatPos()
    {
        int id = -1;
        for (int i=0;i<seatPlace.Length;i++)
        {
            if (seatPlace[i].transform.childCount == 0) {
                id = i; break; };
        }
        return id;
    }


    public void CreatNpc()
    {
        int seatId =0;
        int randomNum = this.random;
        // Example: with four prefabs and random at 3, this spawn uses 3 and the next spawn uses 0.
        this.random = ++this.random % charList.Count;
        Transform parent =GetParentObject(out seatId).transform;
        int currentType = 1;
        
        DropFAareaManage.Instance.SetNpcRule(out currentType);
        if (currentType == 1)
        {
            // A type-1 spawn goes ahead only if the previous type was also 1 or every seat is
            // empty, and it always uses seat index 1 with one-based seatId 2.
            if (this.currentType != currentType && !IsAllSeatEmpty())
                return;
            t = 0;
            seatNum = 1;
            seatId = 2;
            parent = GetParentObjectById(1).transform;
        }
        else if (currentType == 2)
        {
            t = 11;
            seatNum = 2;
        }
        else
        {
            t = 11;
            seatNum = 3;
        }
        this.currentType = currentType;
        GameObject npc = Instantiate(GetAnimal());
        npc.transform.parent = parent;// 坐位  包含位置和donate的一些数据
        npc.transform.position = originPos.position;
        npc.transform.eulerAngles = originPos.eulerAngles;
        Npc npcComponent = npc.GetComponent<Npc>();
        npcComponent.MoveToTarget(parent,seatId, randomNum,endPos);
        // Range(t+0.1, t+2) gives 0.1 to 2 for type 1 and 11.1 to 13 for the other types.
        timeInterval = UnityEngine.Random.Range(t+0.1f, t+2f);
    }

    public void NpcLeaveNotifier()
    {
    }
    private void Update()
    {
        if (!isCapacityFull()&&!ispause)
        {
            timeInterval -= Time.deltaTime;
            // With all seats empty, 9 more is subtracted each frame, so a remaining interval of 5
            // goes negative on the first frame and a spawn follows at once.
            if (IsAllSeatEmpty())
                timeInterval -= 9;
            if (timeInterval < 0)
            {
                this.CreatNpc();
            } 
        }
    }


    public void OnDestroyEveryThing()
    {
        NpcData.Instance.StopAllIdSound();
        GNotify.GAME.Unwatch("暂停", this.PauseTime);
        GNotify.GAME.Unwatch("切换场景", this.ReplaceScene);
        Destroy(gameObject);
        // Clearing Instance lets a later NpcRule register itself in Awake.
        Instance = null;
    }
}
