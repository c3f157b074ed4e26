/*
 * Editor-created asset with three separate lists of Data entries for dishes.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "Message", menuName = "SO/Messages", order = 101)]
public class Message : ScriptableObject
{
    public List<Data> cdishes;
    public List<Data> dishes;
    public List<Data> fdishes;
}
