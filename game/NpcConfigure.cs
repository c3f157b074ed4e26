/*
 * Editor-created asset of NPC definitions, each with an id, a name, a lifetime and a list of
 * states that each carry their own duration.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "Character-Info", menuName = "SO/Character", order = 100)]
public class NpcConfigure : ScriptableObject
{
    public NpcChar[] npcChar;
}



[System.Serializable]
public class NpcChar
{
    public int npcId;
    public NpcName npcName;
    public float lifeTime;
    public List<NpcStateChar> npcStateList;
}

[System.Serializable]
public class NpcStateChar
{
    public float durationTime;
    public NpcStateList state;
}
