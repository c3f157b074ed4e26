/*
 * Runs one bake cycle as a coroutine: wait for a click on the door, slide the tray in, close the
 * door, report progress each frame for bakeTime seconds, then reopen and set OperationCompleted
 * one second later. The isOpen flag keeps Open and CleanUp from moving the door and tray twice.
 * CleanUp stops the cycle and drops all Progress subscribers.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 烤箱: 开门拉出烤盘, 点击烤箱门后推回烤盘关门, 烘烤 bakeTime 秒并报告进度, 结束后开门拉出烤盘
/// </summary>
public class Oven : MonoBehaviour, IGeneralOperation
{
    public event EventHandler<ProgressEventArgs> Progress;
    public BakeBoxPan tray;
    public BakeBoxDoor door;
    // 提示关门
    public GameObject closeTour;
    public float bakeTime = 5f;
    public bool OperationCompleted { get; private set; }
    private bool isOpen;

    public void Open(bool animation = true)
    {
        if (isOpen)
            return;
        isOpen = true;
        if (animation)
        {
            door.OpenDoor();
            tray.MoveOut();
        }
        else
        {
            door.OpenDoorImmediate();
            tray.MoveOutImmediate();
        }
    }

    public void StartOperation()
    {
        OperationCompleted = false;
        StartCoroutine(Operation());
    }

    IEnumerator Operation()
    {
        // 等待玩家点击烤箱门
        while (!(Input.GetMouseButtonDown(0) && FFU.DoRaycastFromMouseAll(door.gameObject)))
            yield return null;
        closeTour.SetActive(false);
        bool moved = false;
        tray.MoveIn(() => moved = true);
        while (!moved)
            yield return null;
        door.CloseDoor();
        isOpen = false;
        // Progress runs from 0 up to just below 1, one report per frame, so the final value of 1
        // is sent after the loop. For example, with a bakeTime of 5, the report at 2.5 seconds is
        // 0.5.
        for (float t = 0f; t < bakeTime; t += Time.deltaTime)
        {
            Progress?.Invoke(this, new ProgressEventArgs(t / bakeTime));
            yield return null;
        }
        Progress?.Invoke(this, new ProgressEventArgs(1f));
        Open(true);
        yield return new WaitForSeconds(1f);
        OperationCompleted = true;
    }

    public void CleanUp()
    {
        StopAllCoroutines();
        closeTour.SetActive(false);
        OperationCompleted = false;
        Progress = null;
        if (isOpen)
        {
            isOpen = false;
            door.CloseDoor();
            tray.MoveIn();
        }
    }
}
