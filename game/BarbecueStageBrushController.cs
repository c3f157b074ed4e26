/*
 * Turns pointer drags into brushing. While the pointer is held, drag steps that move more sideways
 * than up or down start a left or right brush animation and restart a short countdown, and Update
 * ends the animation when that countdown runs out. Each drag step sends the new and previous
 * positions to the barbecue sub controller, which moves the brush. Pressing disables ingredient
 * free rotation and the collider, and releasing restores both, resets the brush position and ends
 * any running animation.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class BarbecueStageBrushController : SlideInputDetector
{
    private Animator brushAnimator;

    /// <summary>
    /// Seconds left before an idle stroke is ended. Each horizontal drag step resets it to 0.1, and
    /// it is only counted down while it is not negative.
    /// </summary>
    private float brushEndCountDown;

    private enum BrushDirection
    {
        init,
        left,
        right
    }

    private BrushDirection brushDirection;

    /// <summary>
    /// This is static, so the 0.4 second spacing of the brush sound is shared by every brush
    /// instance.
    /// </summary>
    private static float brushEffectSoundDuration = 0.4f;
    private static float lastBrushEffectSoundPlayTime;

    protected new void Awake()
    {
        base.Awake();
        brushAnimator = GetComponent<Animator>();
        if (GetComponent<BoxCollider>()==null)
        {
            gameObject.AddComponent<BoxCollider>();
        }
        GetComponent<BoxCollider>().center=new Vector3(0f,0.2f,0f);
        GetComponent<BoxCollider>().size = new Vector3(0.05f,0.4f,0.2f);

        transform.Find("shuazi").gameObject.SetActive(false);
    }

    protected new void Update()
    {
        //处理刷动结束的计时
        if (isPointerDown&&brushEndCountDown>=0)
        {
            // Once this goes below zero the countdown stops, so the end trigger fires only once
            // per stroke.
            brushEndCountDown -= Time.deltaTime;
            if (brushEndCountDown<0)
            {
                //一段时间内没有鼠标指针拖动，则停止刷动
                if (brushDirection==BrushDirection.left)
                {
                    brushDirection = BrushDirection.init;
                    brushAnimator.SetTrigger("EndLeftBrush");
                }
                else if(brushDirection == BrushDirection.right)
                {
                    brushDirection = BrushDirection.init;
                    brushAnimator.SetTrigger("EndRightBrush");
                }
            }
        }
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        if (!isPointerDown)
        {
            BarbecueStageSubController.instance.canIngredientFreeRotate = false;
            lastPointerPosition=eventData.position;
            isPointerDown = true;
            brushDirection = BrushDirection.init;
            // The collider stays off for the whole press and is turned back on in OnPointerUp.
            GetComponent<Collider>().enabled = false;
            // The position equals lastPointerPosition here, so this first call sets no direction
            // but still plays the sound and notifies the sub controller.
            OnDrag(eventData);
        }
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        if (isPointerDown)
        {
            BarbecueStageSubController.instance.canIngredientFreeRotate = true;
            isPointerDown = false;

            //复位初始位置
            transform.localPosition = new Vector3(0.034f,0f,0f);
            //提起手指时，检查一下，如果没有结束刷动的话，则结束刷动
            if (brushDirection!=BrushDirection.init)
            {
                if (brushDirection==BrushDirection.left)
                {
                    brushDirection = BrushDirection.init;
                    brushAnimator.SetTrigger("EndLeftBrush");
                }
                else if(brushDirection == BrushDirection.right)
                {
                    brushDirection = BrushDirection.init;
                    brushAnimator.SetTrigger("EndRightBrush");
                }
            }
            //重置碰撞器
            GetComponent<Collider>().enabled=true;
        }
    }

    public override void OnDrag(PointerEventData eventData)
    {
        if (isPointerDown)
        {
            //播放刷子音效，并根据左滑右滑切换动画
            if (Time.realtimeSinceStartup-lastBrushEffectSoundPlayTime>brushEffectSoundDuration)
            {
                DraveTia.AudioManager.Play("audio/sfx/CJ09_03");
                lastBrushEffectSoundPlayTime = Time.realtimeSinceStartup;
            }

            // Horizontal movement must outweigh vertical movement. From (100,50) to (90,52), dx is
            // -10 and dy is 2, so this is a left stroke. Steps that are mostly vertical neither
            // change direction nor refresh the countdown.
            if (Mathf.Abs(eventData.position.x-lastPointerPosition.x)>Mathf.Abs(eventData.position.y-lastPointerPosition.y))
            {
                if (eventData.position.x<lastPointerPosition.x)
                {
                    // The start trigger fires only when the direction changes, so switching from
                    // left to right sends StartRightBrush without an EndLeftBrush.
                    if (brushDirection!=BrushDirection.left)
                    {
                        brushDirection = BrushDirection.left;
                        brushAnimator.SetTrigger("StartLeftBrush");
                    }

                    brushEndCountDown = 0.1f;
                }
                else if(eventData.position.x>lastPointerPosition.x)
                {
                    if (brushDirection!=BrushDirection.right)
                    {
                        brushDirection = BrushDirection.right;
                        brushAnimator.SetTrigger("StartRightBrush");
                    }

                    brushEndCountDown = 0.1f;
                }
            }

            //通知子控制器调整刷子位置
            BarbecueStageSubController.instance.DragCondimentBrush(eventData.position, lastPointerPosition);

            //update position
            lastPointerPosition = eventData.position;
        }
    }

    public bool IsPointerDown()
    {
        return isPointerDown;
    }
}
