/*
 * Lets the player drag an ingredient onto the current toothpick with pointer events. Pointer down
 * records the starting position and a hold depth of 80% of the camera-to-ingredient distance,
 * notifies the stage sub-controller, plays the ingredient's voice and runs one drag update. Each
 * drag update places the ingredient at the pointer's screen point at that depth and casts a ray
 * against the current toothpick's collider. A hit ends the drag for good, notifies the
 * sub-controller, fires the animator trigger and plays a sound. Releasing without a hit puts the
 * ingredient back where it started. The camera and sub-controller singletons must already exist.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DraveTia;


/// <summary>
/// 牙签阶段食材控制器类
/// </summary>
public class ToothPickStageIngredientController :SlideInputDetector
{
    /// <summary>
    /// 关联的语音key
    /// </summary>
    public string voiceKey;
    /// <summary>
    /// 关联的语音时长
    /// </summary>
    public float voiceLength;
    /// <summary>
    /// 作为当前菜品子模型的孩子模型
    /// </summary>
    public Transform subModel;
    /// <summary>
    /// 动画组件
    /// </summary>
    public Animator animator;
    /// <summary>
    /// 触发和接触的动画键
    /// </summary>
    public string animatorTriggerKey;
    /// <summary>
    /// 与镜头之间的距离
    /// </summary>
    private float distanceToCamera;
    /// <summary>
    /// 拖拽之前原始的坐标
    /// </summary>
    private Vector3 originalPosition;
    /// <summary>
    /// 是否允许拖拽
    /// </summary>
    public bool canDrag = true;
    /// <summary>
    /// 唤醒函数
    /// </summary>
    protected void Awake()
    {
        base.Awake();
        //获取动画组件
        animator = GetComponent<Animator>();
        //隐藏掉子模型
        subModel.gameObject.SetActive(false);
        // Sets the hidden sub-model's "_Degree" shader value to 0 on its renderer's material. In
        // Unity, `Renderer.material` gives this renderer its own material instance, so other
        // objects sharing the material are not changed. subModel must be assigned, or this throws.
        subModel.GetComponent<Renderer>().material.SetFloat("_Degree", 0);
    }
    /// <summary>
    /// 是否正在拖拽状态
    /// </summary>
    private bool isDragging;
    /// <summary>
    /// 按下事件
    /// </summary>
    /// <param name="eventData">参数信息</param>
    public override void OnPointerDown(PointerEventData eventData)
    {
        //如果不是拖拽状态
        if (!isDragging&&canDrag)
        {
            //标记为拖拽状态
            isDragging = true;
            //计算距离主镜头的距离
            distanceToCamera = (ToothPickCameraController.instance.transform.position - transform.position).magnitude * 0.8f;
            //记录拖拽之前电原始坐标
            originalPosition = transform.position;
            // The sub-controller is told about this ingredient before the voice plays and before
            // the first drag update moves it.
            ToothPickStageSubConroller.instance.OnDragFoodPointerDown(transform);
            //播放按键语音
            ToothPickStageSubConroller.instance.PlayVoice(voiceKey, voiceLength, 0f);
            //拖拽更新
            OnDrag(eventData);
        }
        
    }
    /// <summary>
    /// 抬起事件
    /// </summary>
    /// <param name="eventData">参数信息</param>
    public override void OnPointerUp(PointerEventData eventData)
    {
        // After a toothpick hit, isDragging is already false, so release does nothing and the
        // ingredient stays where it touched instead of returning.
        if (isDragging)
        {
            //标记为非拖拽状态
            isDragging = false;
            //更新位置
            transform.position = originalPosition;
            // This is reached only when the drag ends without touching the toothpick.
            ToothPickStageSubConroller.instance.OnDragFoodPointerUp();
        }
    }
    /// <summary>
    /// 拖拽事件
    /// </summary>
    /// <param name="eventData">参数信息</param>
    public override void OnDrag(PointerEventData eventData)
    {
        //如果正在拖拽状态
        if (isDragging)
        {
            //设置位置
            transform.position = ToothPickCameraController.instance.mCamera.
                ScreenToWorldPoint(new Vector3(eventData.position.x, eventData.position.y, distanceToCamera));
            //获取射线起点
            var ray = ToothPickCameraController.instance.mCamera.
                ScreenPointToRay(new Vector3(eventData.position.x, eventData.position.y, 
                ToothPickCameraController.instance.mCamera.farClipPlane));
            //判断是否和待插入物体有碰撞
            RaycastHit hit;
            // The ray is tested only against the current toothpick's collider, up to the far clip
            // distance. If the toothpick has no collider, no hit can happen and dragging goes on.
            // With the camera 10 units away, the ingredient is held 8 units deep.
            if (ToothPickStageSubConroller.instance.currentToothpick.GetComponent<Collider>()!=null&&
                ToothPickStageSubConroller.instance.currentToothpick.GetComponent<Collider>().
                Raycast(ray,out hit,ToothPickCameraController.instance.mCamera.farClipPlane))
            {
                //标记为非拖拽状态
                isDragging = false;
                //标记为不可拖拽
                canDrag = false;
                // canDrag is now false, so later presses on this ingredient are ignored.
                ToothPickStageSubConroller.instance.OnDrggedIngredientTouchesToothpick(transform);
                //播放碰撞的动画
                animator.SetTrigger(animatorTriggerKey);
                //播放一个钩牙签的声音
                AudioManager.Play("audio/sfx/CJ09_01", AudioPlayMode.Multiple, false, 0f);
            }

        }
    }
}
