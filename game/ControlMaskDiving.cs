/*
 * Shows, moves, scales and fades a UI mask held in a child object named "Mask". Awake caches that
 * child, and every other method depends on it, so Awake must run first. The positioning methods
 * move this object's own RectTransform: one copies another RectTransform's anchors and position,
 * the others project a world point through the main camera into the parent Canvas's local space.
 * Each one activates the mask child and scales it. SetAlpha fades the mask and its direct children
 * together, and HideMask resets scale and alpha while deactivating the mask.
 */
using DG.Tweening;
using MVC;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ControlMaskDiving : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// 此脚本控制mask的显示和隐藏
    /// </summary>
    private GameObject maskObj;

    public Transform button;

    private static ControlMaskDiving instance;

    private void Awake()
    {
        // The child is looked up only if nothing is assigned yet. A plain name finds direct
        // children only, and if none is named "Mask" the .gameObject access throws.
        if (maskObj == null)
            maskObj = transform.Find("Mask").gameObject;
    }

    public static ControlMaskDiving Instance
    {
        get
        {
            // The result is cached. When no component is found, null is returned and the search
            // runs again on the next access.
            if (instance == null) instance = FindObjectOfType(typeof(ControlMaskDiving)) as ControlMaskDiving;
            return instance;
        }
    }

    /// <summary>
    /// 设置mask周边的透明度
    /// </summary>
    /// <param name="alpha"></param>
    public void SetAlpha(float alpha)
    {
        // Out-of-range input is pinned, for example 1.4 becomes 1 and -0.2 becomes 0.
        alpha = Mathf.Clamp(alpha, 0f, 1f);
        // Color is a struct, so it is copied, changed and written back. Assigning to .a on the
        // property directly would not compile.
        var c = maskObj.GetComponent<Image>().color;
        c.a = alpha;
        maskObj.GetComponent<Image>().color = c;

        // Only direct children are faded, and each must carry an Image or GetComponent returns
        // null and the loop throws.
        var n = maskObj.transform.childCount;
        for (var i = 0; i < n; i++)
        {
            var obj = maskObj.transform.GetChild(i).gameObject;
            var sc = obj.GetComponent<Image>().color;
            sc.a = alpha;
            obj.GetComponent<Image>().color = sc;
        }
    }

    /// <summary>
    /// 移动mask
    /// </summary>
    public void MaskVector2Pos(RectTransform anPos, float defaultScale = 1f)
    {
        maskObj.SetActive(true);
        var trans = transform as RectTransform;
        // Anchors are copied before anchoredPosition because anchoredPosition is measured from the
        // anchors' reference point.
        trans.anchorMin = anPos.anchorMin;
        trans.anchorMax = anPos.anchorMax;
        trans.anchoredPosition = anPos.anchoredPosition;
        // The scale goes on the mask child, while the position goes on this object.
        maskObj.transform.localScale = Vector3.one * defaultScale;
    }

    //此方法是利用世界坐标系的Transform定手指的位置
    public void MaskVector3Pos(Vector3 worldPoint, float scale = 1f)
    {
        maskObj.SetActive(true);
        //得到要显示Mask主图片的屏幕坐标
        var pos = Camera.main.WorldToScreenPoint(worldPoint);

        Vector2 anPos;

        //计算出相对于Canvas的坐标
        //上述三个参数：（要显示Mask的Canvas的RectTransform组件，屏幕空间的坐标，用哪个摄像机）,输出转换后的坐标（相对于屏幕自身中心位置）
        RectTransformUtility.ScreenPointToLocalPointInRectangle(
            GetComponentInParent<Canvas>().transform as RectTransform,
            pos, GetComponentInParent<Canvas>().worldCamera, out anPos);

        //给要显示的Mask的RectTransform坐标赋值
        var mask = transform as RectTransform;
        // anPos is measured from the Canvas pivot, so it lands on the projected point when this
        // object's anchor reference point coincides with that pivot.
        mask.anchoredPosition = anPos;
        maskObj.transform.localScale = new Vector3(scale, scale, scale);
    }

    public void MaskVector3Pos(Transform myTransform, Vector3 worldPoint, float scale = 1f)
    {
        maskObj.SetActive(true);
        //得到要显示Mask主图片的屏幕坐标
        var pos = Camera.main.WorldToScreenPoint(worldPoint);

        Vector2 anPos;

        //计算出相对于Canvas的坐标
        //上述三个参数：（要显示Mask的Canvas的RectTransform组件，屏幕空间的坐标，用哪个摄像机）,输出转换后的坐标（相对于屏幕自身中心位置）
        RectTransformUtility.ScreenPointToLocalPointInRectangle(
            GetComponentInParent<Canvas>().transform as RectTransform,
            pos, GetComponentInParent<Canvas>().worldCamera, out anPos);

        //给要显示的Mask的RectTransform坐标赋值
        var mask = transform as RectTransform;
        mask.anchoredPosition = anPos;
        maskObj.transform.localScale = new Vector3(scale, scale, scale);
    }

    /// <summary>
    /// 隐藏mask
    /// </summary>
    public void HideMask()
    {
        // Scale goes back to 1 and alpha back to 0.6, so the next show starts from these values
        // whatever SetAlpha set before.
        maskObj.transform.localScale = Vector3.one;
        maskObj.SetActive(false);
        SetAlpha(0.6f);
    }

    public void Update()
    {
        // Pressing F shows the mask at the button's world position shifted +0.2 on x (subtracting
        // -0.2), at scale 0.3.
        if (Input.GetKeyDown(KeyCode.F))
            MaskVector3Pos(button.position - new Vector3(-0.2f, 0, 0), 0.3f);
    }

    public void Search()
    {
    }
}
