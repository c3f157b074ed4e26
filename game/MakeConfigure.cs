/*
 * Editor-created asset listing make entries, each a name paired with a procedure count.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Make-info", menuName = "SO/MakeConfigure", order = 101)]
public class MakeConfigure :ScriptableObject
{
    public MakeMessage[] makeList;
}

[System.Serializable]
public class MakeMessage {
    public string name;
    public int procedureTimes;
}
