/*
 * Sets up the barbecue cooking stage and keeps only one instance. It holds a hidden copy of the
 * ingredients passed to ReceiveIngredients. On StartStage it builds the sub controller and
 * attaches a camera controller to the main camera. It then gives the sub controller those
 * ingredients, or a copy of testIngredientPrefab if none were received.
 */
using UnityEngine;

public class BarbecueStageMainController : CookingStageMainControllerBase
{
    public static BarbecueStageMainController instance;

    private GameObject ingredients;
    public GameObject testIngredientPrefab;
    void Awake()
    {
        if (instance!=null)
        {
            // A later duplicate destroys its own game object, so the first instance stays.
            Destroy(gameObject);
            return;
        }

        instance = this;

        zoomOutCamera.transform.position = new Vector3(-1.265f,2.397f,1.393f);
        zoomInCamera.transform.position = new Vector3(-1.265f,2.397f,1.393f);
    }


    public void ReceiveIngredients(GameObject ingre)
    {
        if (ingredients!=null)
        {
            // Only one ingredient copy is kept, and each new call replaces the previous one.
            Destroy(ingredients);
        }
        ingredients =   Instantiate(ingre);
       
        ingredients.SetActive(false);
    }




    public override void StartStage(DishesType type, int stepIndex, UnityEngine.Events.UnityAction OnCompleteCallBack)
    {
        

        //禁掉环境中隐藏的物体
        DisableHiddenObjects();

        //生成子控制器并放置到相对机器的位置
        GameObject goodController = Instantiate(Resources.Load("Kitchen/BarbecueStage/SubController"), Vector3.zero, Quaternion.identity) as GameObject;
        goodController.transform.parent = transform;
          goodController.transform.localPosition = new Vector3(-1.049f, 0.9418f, -0.2139f);
        goodController.transform.localEulerAngles = Vector3.zero;

        //初始化和配置相机控制器
        var cameraController = Camera.main.gameObject.AddComponent<BarbecueCameraController>();
        cameraController.zoomOutCamera = this.zoomOutCamera;
        cameraController.zoomInCamera = this.zoomInCamera;
        cameraController.JumpToZoomOutCamera();

        //初始化子控制器
        subController = goodController.GetComponent<BarbecueStageSubController>();
        //传递食材
        if (ingredients!=null)
        {
            ((subController) as BarbecueStageSubController).ingredients = ingredients;
        }
        else
        {
            ((subController) as BarbecueStageSubController).ingredients = Instantiate(testIngredientPrefab);
        }
        ((subController) as BarbecueStageSubController).ingredients.SetActive(false);

        // Hidden objects are disabled again after the caller's completion callback has run.
        base.StartStage(type, stepIndex, () =>
        {
            OnCompleteCallBack();

            //禁掉环境中隐藏的物体
            DisableHiddenObjects();
        });
    }
}
