/*
 * Editor-created asset listing VegConmand entries, each linking an id, a menu type and an index
 * id.
 */
using UnityEngine;
using static VegConmand;

[CreateAssetMenu(fileName = "VegType-info", menuName = "SO/VegType", order = 101)]
public class VegConfigure:ScriptableObject
{
    public VegConmand[] vegCommand;
}
[System.Serializable]
public class VegConmand {
    public int Id;
    public MenuType ChooseType;
    public int indexId;
}
