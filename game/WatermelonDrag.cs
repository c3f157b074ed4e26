/*
 * Spins the food found through StirFryFoodCooking about its Y axis as the mouse circles obj's
 * screen position. Each frame over RotateFood, the angle swept between the previous and current
 * mouse vectors is added to angleAll, which sets the food's rotation. Past ten turns, it disables
 * the spin detector and itself, hides the effect and sends SpinOnCount.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

public class WatermelonDrag : MonoBehaviour
{
    public Transform obj;//把餐盒拖过来
    public Transform _FoodTransform;
    public float _speed=2;//切片转动速度
    public GameObject _rotateffect;
    private List<Vector3> posList;
    private bool isStart;
    private Vector3 startPos;
    private Vector3 prePos;
    private bool isComplete;//转动是否完成

    private float angleAll;//累计转动角度

    // Use this for initialization
    void Start()
    {
        // Read only once, so the centre stays fixed even if obj moves later.
        startPos = Camera.main.WorldToScreenPoint(obj.position);//获得obj的坐标
        _FoodTransform = FindObjectOfType<StirFryFoodCooking>().gameObject.transform;//找到食物rotatefood
        isStart = true;//开始进行rotate检测
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetMouseButtonDown(0))
        {
            // Resetting here keeps the first drag frame from measuring against where the previous
            // drag ended.
            prePos = Input.mousePosition;//初始化 先谢存一下 第一次的数据会出问题
            if (!_rotateffect.activeSelf)
            {
                _rotateffect.SetActive(true);//显示特效
            }
        }
        if (!isStart)
        {
            return;
        }
        if (Input.GetMouseButton(0))//点击鼠标
        {
            if(!_rotateffect.activeSelf)
            {
                _rotateffect.SetActive(true);//显示特效
            }
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit[] hits = Physics.RaycastAll(ray);
            foreach (RaycastHit hit in hits)
            {
                if (hit.collider.name.Contains("RotateFood"))
                {
                    Vector3 pos1 = prePos - startPos;//上一次鼠标坐标
                    Vector3 pos2 = Input.mousePosition - startPos;//当前鼠标坐标
                    float angle = Vector3.Angle(pos1, pos2);//两个坐标轴的夹角
                    //两个坐标轴相叉，判定我当前坐标轴正负，旋转角度叠加
                    Vector3 cross = Vector3.Cross(pos1, pos2);

                    // For example, going from pos1 (100,0) to pos2 (0,-100) gives an angle of 90
                    // and cross.z of -10000, so 90 is added; counterclockwise moves are ignored,
                    // not subtracted.
                    if (cross.z < 0)
                    { angleAll += angle; }

                    prePos = Input.mousePosition;//更新坐标
                }
            }
        }

        // Overwrites all three angles every frame, so X and Z are held at 0.
        _FoodTransform.localEulerAngles=new Vector3(0,angleAll*_speed,0);//食物转动

        //抬起手 特效不显示
        if (Input.GetMouseButtonUp(0))
        {
            _rotateffect.SetActive(false);
        }

        if ( angleAll > 3600)//转满十圈后发送通知
        {
            GetComponent<SpinGestureDetection>().enabled = false;//失效掉rotate的spin
            this.enabled = false;//本脚本失效
            _rotateffect.SetActive(false);//将特效隐藏
            GNotify.GAME.Send(MVC.Models.EGameEvent.Cook.SpinOnCount.ToString(), " ", null);
        }
    }
}
