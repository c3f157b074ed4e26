/*
 * Extension helpers for scene setup. Comma-separated text is parsed into Unity vectors, falling
 * back to zero on bad input. Transform hierarchies are searched or emptied, and condiment
 * animation components get their settings in one call. Tween components are built from XML child
 * nodes, optionally removing themselves or their object when they end, reusing the vector parser
 * for "from" and "to". Angles between points and their differences are computed in degrees, and
 * dish enum values map to name strings.
 */
using UnityEngine;

using System;
using System.Xml;
using DG.Tweening;
using System.Globalization;

public static  class CommonFunctions
{
	/// <summary>
	/// Expects at least four comma-separated numbers; extra fields are ignored. Any parse or index
	/// failure is logged and yields Vector4.zero instead of throwing. float.Parse uses the invariant
	/// culture, so a decimal comma locale reads the values the same.
	/// </summary>
	public static Vector4 ParseToVector4(this string txt)
    {
        char[] splitter =  {','};
        string[] splitResult = txt.Split(splitter);
        Vector4 temp;
        try
        {
            temp = new Vector4(float.Parse(splitResult[0], CultureInfo.InvariantCulture), float.Parse(splitResult[1], CultureInfo.InvariantCulture), float.Parse(splitResult[2], CultureInfo.InvariantCulture), float.Parse(splitResult[3], CultureInfo.InvariantCulture));
        }
        catch (Exception ex)
        {
            Debug.LogError("ParseVector4 (" + txt + ") error: " + ex.StackTrace);
            temp = Vector4.zero;
        }
        return temp;
    }
    
    /// <summary>
    /// Same scheme as ParseToVector4 but with three fields: "1,2,3" gives (1,2,3), while "1,2"
    /// throws an index error that is caught, logged, and turned into Vector3.zero.
    /// </summary>
    public static Vector3 ParseToVector3(this string txt)
    {
        char[] splitter =  {','};
        string[] splitResult = txt.Split(splitter);
        Vector3 temp;
        try
        {
            temp = new Vector3(float.Parse(splitResult[0], CultureInfo.InvariantCulture), float.Parse(splitResult[1], CultureInfo.InvariantCulture), float.Parse(splitResult[2], CultureInfo.InvariantCulture));
        }
        catch (Exception ex)
        {
            Debug.LogError("ParseVector3 (" + txt + ") error: " + ex.StackTrace);
            temp = Vector3.zero;
        }
        return temp;
    }
    
    /// <summary>
    /// Needs at least two fields; "0.5,2,9" yields (0.5,2) because the third field is never read.
    /// </summary>
    public static Vector2 ParseToVector2(this string txt)
    {
        char[] splitter =  {','};
        string[] splitResult = txt.Split(splitter);
        Vector2 temp;
        try
        {
            temp = new Vector2(float.Parse(splitResult[0], CultureInfo.InvariantCulture), float.Parse(splitResult[1], CultureInfo.InvariantCulture));
        }
        catch (Exception ex)
        {
            Debug.LogError("ParseVector2 (" + txt + ") error: " + ex.StackTrace);
            temp = Vector2.zero;
        }
        return temp;
    }
    
    /// <summary>
    /// Maps x,y,z,w straight to r,g,b,a with no scaling, so components are expected in the 0 to 1
    /// range rather than 0 to 255.
    /// </summary>
    public static Color ParseToColor(this Vector4 vec)
    {
        return new Color(vec.x,vec.y,vec.z,vec.w);
    }
    
    /// <summary>
    /// Depth-first search. Each child is compared before its own subtree is searched, so a match
    /// deep under an earlier child wins over a direct child further along. rootObj itself is never
    /// compared, and null means no match anywhere.
    /// </summary>
    public static Transform FindChildByName(this Transform rootObj,string name) {
        for (int i = 0; i < rootObj.childCount; i ++) {
            if(rootObj.GetChild(i).name == name) {
                return rootObj.GetChild(i);
            }
            if(rootObj.GetChild(i).childCount > 0) {
                Transform child=FindChildByName(rootObj.GetChild(i),name);
                if(child != null) {
                    return child;
                }
            }
        }
        return null;
    }

    //摧毁Transform trans下所有子节点
    public static void DestroyAllChildren(this Transform trans)
    {
        Transform def = null;

        while (trans.childCount > 0)
        {
            def = trans.GetChild(0);
            // Unity defers Destroy until the end of the frame. Detaching first makes childCount
            // drop now; without it the loop would keep getting the same child and never end.
            def.parent = null;
            GameObject.Destroy(def.gameObject);
        }
    }

    /// <summary>
    /// 新版调料函数
    /// </summary>
    public static void Reset(
         this CondimentV2Animation cond,
         Collider targetCollider,
         float zOffsetAmount,
         Vector3 effectLocalRotation,
         Vector3 flyOffVector,
         float completeDuration)
    {
        // Only copies values onto the component. pouringParticles must already be assigned, or
        // setting its rotation throws.
        cond.targetCollider = targetCollider;
        cond.zOffset = zOffsetAmount;
        cond.pouringParticles.transform.localEulerAngles = effectLocalRotation;
        cond.flyOffOffset = flyOffVector;
        cond.completeDuration = completeDuration;
    }

    public static void Reset(
        this CondimentV2Rotate cond,
        Collider targetCollider,
        Vector3 rotateAngles,
        float zOffsetAmount,
        Vector3 effectLocalRotation,
        Vector3 flyOffVector,
        float completeDuration)
    {
        // Same as the CondimentV2Animation overload, plus rotateAngles.
        cond.targetCollider = targetCollider;
        cond.rotateAngles = rotateAngles;
        cond.zOffset = zOffsetAmount;
        cond.pouringParticles.transform.localEulerAngles = effectLocalRotation;
        cond.flyOffOffset = flyOffVector;
        cond.completeDuration = completeDuration;
    }

    /// <summary>
    /// 根据xml文件，往当前物体上添加简单的LDFWTween动画组件。
    /// </summary>
    /// <param name="go">要添加组件的物体</param>
    /// <param name="parentNode">含有属性的xml文件结点</param>
    /// <param name="autoStart">是否自动开始</param>
    public static LDFWTweenBase[] AddBasicLDFWTweeners(this GameObject go, XmlNode parentNode, bool autoStart)
    {
        // Each of the three tween child nodes is optional. A node that exists needs "from", "to",
        // "time" and "delay" attributes: a missing one makes the indexer return null and .Value
        // throw. "time" and "delay" are parsed with the invariant culture.
        if (parentNode.SelectSingleNode("LDFWTweenPosition") != null)
        {
            LDFWTweenPosition tweenPosition = go.AddComponent<LDFWTweenPosition>();
            tweenPosition.Init(ParseToVector3(parentNode.SelectSingleNode("LDFWTweenPosition").Attributes["from"].Value),
                                ParseToVector3(parentNode.SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value),
                                float.Parse(parentNode.SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture),
                                float.Parse(parentNode.SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture), autoStart);
        }

        if (parentNode.SelectSingleNode("LDFWTweenScale") != null)
        {
            LDFWTweenScale tweenScale = go.AddComponent<LDFWTweenScale>();
            tweenScale.Init(ParseToVector3(parentNode.SelectSingleNode("LDFWTweenScale").Attributes["from"].Value),
                            ParseToVector3(parentNode.SelectSingleNode("LDFWTweenScale").Attributes["to"].Value),
                            float.Parse(parentNode.SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture),
                            float.Parse(parentNode.SelectSingleNode("LDFWTweenScale").Attributes["delay"].Value, CultureInfo.InvariantCulture), autoStart);
        }

        if (parentNode.SelectSingleNode("LDFWTweenRotation") != null)
        {
            LDFWTweenRotation tweenRotation = go.AddComponent<LDFWTweenRotation>();
            tweenRotation.Init(ParseToVector3(parentNode.SelectSingleNode("LDFWTweenRotation").Attributes["from"].Value),
                                ParseToVector3(parentNode.SelectSingleNode("LDFWTweenRotation").Attributes["to"].Value),
                                float.Parse(parentNode.SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture),
                                float.Parse(parentNode.SelectSingleNode("LDFWTweenRotation").Attributes["delay"].Value, CultureInfo.InvariantCulture), autoStart);
        }

        // Returns every LDFWTweenBase on the object, which can include tweens added before this
        // call, not just the ones created here.
        return go.GetComponents<LDFWTweenBase>();
    }

    public static LDFWTweenBase[] AddBasicLDFWTweenersAutoDestroyComponent(this GameObject go, XmlNode parentNode, bool autoStart)
    {
        LDFWTweenBase[] tweenBases = go.AddBasicLDFWTweeners(parentNode, autoStart);

        foreach(LDFWTweenBase tween in tweenBases)
        {
            // The foreach variable is scoped per iteration, so each listener destroys the tween it
            // was added to. Tweens already on the object before the call also get this listener.
            tween.tweenEndEvent.AddListener(
                () =>
                {
                    GameObject.Destroy(tween);
                });
        }
        return tweenBases;
    }

    public static LDFWTweenBase[] AddBasicLDFWTweenersAudoDestroyGO(this GameObject go, XmlNode parentNode, bool autoStart)
    {
        LDFWTweenBase[] tweenBases = go.AddBasicLDFWTweeners(parentNode, autoStart);

        foreach (LDFWTweenBase tween in tweenBases)
        {
            // The first tween to finish destroys the whole GameObject, taking any still-running
            // tweens with it.
            tween.tweenEndEvent.AddListener(
                () =>
                {
                    GameObject.Destroy(tween.gameObject);
                });
        }
        return tweenBases;
    }

    /// <summary>
    /// Returns the direction of the vector start minus end, in degrees from the +x axis. For
    /// example, start (0,0) and end (1,1) gives atan(1)=45, and both differences are negative, so
    /// 180 is added for 225. Identical points fall into the first branch and return 270.
    /// </summary>
    public static float CalculateAngleBasedOnTwoPoints(Vector2 start, Vector2 end)
    {
        float angle1;
        if (start.x == end.x)
        {
            if (start.y > end.y)
            {
                return 90;
            }
            else
            {
                return 270;
            }
        }
        if (start.y == end.y)
        {
            if (start.x > end.x)
            {
                return 0;
            }
            else
            {
                return 180;
            }
        }
        
        // Atan only covers -90 to 90, so the 180 shift below corrects cases where x decreases.
        // When x rises and y falls, the result stays negative: start (1,0), end (0,1) gives -45.
        angle1 = Mathf.Atan((start.y - end.y) / (start.x - end.x)) * Mathf.Rad2Deg;

        if (((start.y - end.y) > 0 && (start.x - end.x) < 0) || ((start.y - end.y) < 0 && (start.x - end.x) < 0))
        {
            angle1 += 180;
        }
        return angle1;
    }
    public static float CalculateDifferenceBetweenTwoAngles(float angle1, float angle2)
    {
        // angle1 is brought into 0 to 360 by repeated steps, while angle2 gets at most one step
        // each way. The later wrap of angleDif still brings the result into range.
        while (angle1 < 0)
            angle1 += 360;
        while (angle1 > 360)
            angle1 -= 360;
        if (angle2 < 0)
            angle2 += 360;
        if (angle2 > 360)
            angle2 -= 360;

        float angleDif = angle1 - angle2;

        // Wrapping into -180 to 180 gives the shortest way around the circle. For example, 350 and
        // 10 give 340, which becomes -20, so the result is 20; it is always between 0 and 180.
        while (angleDif > 180)
            angleDif -= 360;
        while (angleDif < -180)
            angleDif += 360;

        return Mathf.Abs(angleDif);
    }

    public static string DishTypeToString(this DishesType type)
    {
        switch (type)
        {
            case DishesType.chaodan:
                return "XiHongShiChaoDan";
            case DishesType.chunjuan:
                return "ChunJuan";
            case DishesType.doufu:
                return "MaPoDouFu";
            case DishesType.dunfentiao:
                return "ZhuRouDunFenTiao";
            case DishesType.quqi:
                return "KeKeQuQi";
            case DishesType.shaokao:
                return "ShaoKao";
            case DishesType.shousi:
                return "ShouSi";
            case DishesType.yancongtan:
                return "FaShiYangCongTang";
            case DishesType.yerongqiu:
                return "HuangJinYeRongQiu";
            case DishesType.yidalimian:
                return "NaiYouPeiGenYiMian";
            // Enum values without a case return their own identifier, such as the enum member's
            // name, unchanged.
            default:
                return type.ToString();
        }
    }
}
