/*
 * MonoBehaviour holding a protobuf Message plus three static Data lists that the area classes
 * share across all instances.
 */
using ProtoBuf;
using System.Collections.Generic;
using UnityEngine;
using static IDCreator;


public class DataMessage : MonoBehaviour {

    /// <summary>
    /// Static, so every DataMessage and every caller such as CFVegArea.Insert adds to the same
    /// list.
    /// </summary>
    public Message message;//protobuffer持久化类，不适宜加入过多额外的类和方法

    public static List<Data> _cookiesList = new List<Data>();
    public static List<Data> _chinaList = new List<Data>();
    public static List<Data> _foreignList = new List<Data>();
    public void AddChinaVeg(RecipeType _type)
    {
        // Every case breaks without action, so each call appends one empty Data to _cookiesList
        // whatever the type.
        switch (_type)
        {
            case RecipeType.waiGuo:
                break;
            case RecipeType.zhongGuo:
                break;
            case RecipeType.xiCan:
                break;
        }
        _cookiesList.Add(new Data());
    }

    public void RemoveChinaVeg()
    {

    }
}
