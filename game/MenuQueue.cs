/*
 * Keeps a FIFO queue of plate ids. `IsBlock` always returns false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MenuQueue : KSingleton<MenuQueue>
{
    Queue<int> _PlateQueue = new Queue<int>();

    public void AddToQueue(int id)
    {
        _PlateQueue.Enqueue(id);
    }

    public bool IsBlock()
    {
        return false;
    }

    public void RemoveQueue()
    {
        // `Dequeue` on an empty queue throws `InvalidOperationException`.
        _PlateQueue.Dequeue();
    }
}
