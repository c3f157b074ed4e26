/*
 * Runs queued actions one at a time, with a fixed gap between them. AddQueue stores an action
 * together with a character object. On each Update, if the queue holds an entry and no gap is
 * running, the head is dequeued and its action invoked at once. _IsBlock then stays true until
 * BlockTime seconds have passed, so at most one action starts per interval.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class QueueManager : KSingleton<QueueManager>
{
    #region - 데이터成员 -
    /// <summary>
    /// Seconds after a started action before the next may run; with 3, three queued actions start
    /// at about 0, 3 and 6 seconds.
    /// </summary>
    float _blockTime = 3;           //阻塞3S后，下一个Command开始执行
    public Queue<EnterQueue> queue = new Queue<EnterQueue>();
    public bool _IsBlock;
    #endregion

    #region - ExposedFunc -
    /// <summary>
    /// 阻塞时间
    /// </summary>
    public float BlockTime
    {
        set { _blockTime = value; }
        get { return _blockTime; }
    }

    /// <summary>
    /// 向队列中添加一个行为
    /// </summary>
    /// <param name="action"></param>
    public void AddQueue(GameObject character, System.Action _complete)
    {
        queue.Enqueue(new EnterQueue { _charater = character, _action = _complete });
    }
    #endregion

    #region - ImplicitFunc -
    protected override void OnDestroy()
    {

    }

    /// <summary>
    /// 判断是否阻塞
    /// </summary>
    /// <returns></returns>
    public bool IsBlock()
    {
        // True whenever any action is waiting, independent of the _IsBlock gap timer.
        return queue.Count == 0 ? false : true;
    }

    /// <summary>
    /// 调用队头行为，如果不阻塞，执行该行为清空队头，并为阻塞栈加入新阻塞行为，该行为在阻塞时间到后出栈
    /// </summary>
    public void Update()
    {
        if (IsBlock() && !_IsBlock)
        {
            EnterQueue _head = queue.Dequeue();
            _head._action.Invoke();
            // Set before the timer starts, so Update in the following frames does not dequeue
            // again until the delay elapses.
            _IsBlock = true;
            this.InvokeWaitForSeconds(() =>
            {
                _IsBlock = false;
            }, _blockTime);
        }
    }
    #endregion
}
public class EnterQueue
{
    public GameObject _charater;
    public System.Action _action;
}
