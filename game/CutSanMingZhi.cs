/*
 * Cuts the parent assembly in two along a vertical plane on the first slide whose drag has
 * positive x. That slide builds left and right holders and derives the plane from the tip and end
 * transforms. It splits the parent mesh and those of its last nine children that carry a
 * ShatterTool, puts the pieces into the holders, and then moves the holders apart on z. Pointer
 * releases after the cut hide this object and reveal DragUI.
 */
using DG.Tweening;
using DraveTia;
using UnityEngine;

public class CutSanMingZhi : MonoBehaviour
{

    /// <summary>
    /// These are the two ends of the cutting line; together with the downward direction they fix
    /// the split plane.
    /// </summary>
    public Transform ingredientTipTransform;
    public Transform ingredientEndTransform;
    /// <summary>
    /// Set by the first qualifying slide; it blocks a second cut and gates OnPointUpInputReceived.
    /// </summary>
    private bool isCut = false;
    GameObject sanmingzhi;
    GameObject left;
    GameObject right;
    Plane splitPlane;
    /// <summary>
    /// Hides this object and makes a holder named sanmingzhi under the great-grandparent at a fixed
    /// local position. Its left and right children collect the two halves.
    /// </summary>
    private void CreateParent()
    {
        this.gameObject.SetActive(false);
        sanmingzhi = new GameObject();
        sanmingzhi.name = "sanmingzhi";
        //设置位置
        sanmingzhi.transform.parent = this.transform.parent.parent.parent;
        sanmingzhi.transform.localPosition = new Vector3(-0.384f, 0.524f, 2.346f);
        //创建两个子物体
        left = new GameObject();
        left.name = "left";
        left.transform.parent = sanmingzhi.transform;

        right = new GameObject();
        right.name = "right";
        right.transform.parent = sanmingzhi.transform;
    }
    public void OnSliderInputReceived(SlideInputReceiver inputReceiver)
    {
        
        // Only a drag with positive x triggers, and only while nothing has been cut yet.
        if (inputReceiver.lastDragDistance.x > 0 && !isCut)
        {
            Debug.Log("transform=" + transform);
            CreateParent();
            isCut = true;
            Debug.Log("向下滑动");
            //创建ingredient单独渲染                                 
            Vector3 side1 = ingredientTipTransform.position - ingredientEndTransform.position;
            // The normal is perpendicular to both the cutting line and straight down, so the plane
            // is vertical and contains that line. For example, side1 (0,0,1) gives
            // cross((0,0,1),(0,-1,0)) = (1,0,0), a plane facing x through the tip.
            splitPlane = new Plane(Vector3.Normalize(Vector3.Cross(side1, Vector3.down)), ingredientTipTransform.position);
            AudioManager.Play("audio/sfx/CJ03_02", AudioPlayMode.Multiple);
            // SplitBottom hides every child of the parent, and SplitOther shows them again before
            // splitting them, so this order must be kept.
            SplitBottom();
            SplitOther();
            //关闭上一个步骤的实例
            for (int i = 0; i < this.transform.parent.parent.childCount; i++)
            {
                if(this.transform.parent.parent.GetChild(i).name== "ShaLa(Clone)")
                this.transform.parent.parent.GetChild(i).gameObject.SetActive(false);
            }
            this.transform.parent.Find("MMCT@1CC_bokai_dj_yezi").gameObject.SetActive(false);
            this.transform.parent.Find("MMCT@1CC_bokai_dj_yezi (1)").gameObject.SetActive(false);
            // Two copies of the cai prefab go into left and right at fixed world poses, so they
            // move with the halves.
            var cai1 = Instantiate(Resources.Load<Transform>("Kitchen/BowlFillingStage/sanmingzhi/cai"));
            cai1.parent = left.transform;
            cai1.position = new Vector3(-0.396f, 0.46347f, 2.457f);
            cai1.rotation = Quaternion.Euler(5, -7, 111);
            cai1.localScale = new Vector3(0.6f,0.6f, 0.6f);
            var cai2 = Instantiate(Resources.Load<Transform>("Kitchen/BowlFillingStage/sanmingzhi/cai"));
            cai2.parent = right.transform;
            cai2.position = new Vector3(-0.399f, 0.46347f, 2.352f);
            cai2.rotation = Quaternion.Euler(5, 186.643f, 111);
            cai2.localScale = new Vector3(0.574f, 0.574f, 0.574f);
            // Both holders start at the holder root's position. Setting their world z to -0.007
            // and +0.007 after filling them carries every piece along and leaves the halves 0.014
            // apart on z.
            left.transform.position = new Vector3(0, 0, -0.007f);
            right.transform.position = new Vector3(0, 0, 0.007f);
            this.transform.parent.parent.Find("tusipian2(Clone)").GetComponent<LDFWTweenRotation>().Play();

           AudioManager.Play("audio/sfx/CJ03_03", AudioPlayMode.Multiple,true);


        }
    }

    private void SplitBottom()
    {
        //让子物体的mesh渲染没了      
        for (int i = 0; i < transform.parent.childCount; i++)
        {
            transform.parent.GetChild(i).gameObject.SetActive(false);
        }
        var originalParent = transform.parent.parent;
        var originalLocalPos = transform.parent.localPosition;       
        // A single plane splits the parent's mesh; a null result leaves both holders empty.
        var newIngredients = transform.parent.GetComponent<ShatterTool>().SplitIngredient(new Plane[] { splitPlane });
        if (newIngredients == null)
        {
            Debug.Log("list is null");
            return;
        }
        int z = 0;
        foreach (var newIngredient in newIngredients)
        {
            // Pieces are named C1, C2 and so on, and placed under the grandparent at the parent's
            // old local position.
            z++;
            newIngredient.name = "C" + z;
            newIngredient.transform.parent = originalParent;
            newIngredient.transform.localPosition = originalLocalPos;            
        }

        //把生成的物体赋值到左右两个父物体上
        newIngredients[0].transform.parent = left.transform;
        newIngredients[1].transform.parent = right.transform;

        //只保留桶的轮廓
        for (int i = 0; i < newIngredients[0].transform.childCount; i++)
        {
            Destroy(newIngredients[0].transform.GetChild(i).gameObject);
            Destroy(newIngredients[1].transform.GetChild(i).gameObject);
        }
    }
    private void SplitOther()
    {
        //打开没切的物体
        for (int i = 0; i < transform.parent.childCount; i++)
        {
            // Every child except DragUI and sanmingzhi is shown again.
            if (transform.parent.GetChild(i).name != "DragUI" && transform.parent.GetChild(i).name != "sanmingzhi")
            {
                transform.parent.GetChild(i).gameObject.SetActive(true);
            }

            //tusipian的gameobject不打开，但是这是个协程，开启协程的方式如下
            if (transform.parent.GetChild(i).name == "tusipian" && transform.parent.GetChild(i).GetComponent<TuSiPianDragging>() != null)
            {
                Debug.Log("transform=" + transform);
                Debug.Log(transform.parent.GetChild(i).gameObject.activeSelf);
                Debug.Log(transform.parent.GetChild(i).GetComponent<TuSiPianDragging>());
                transform.parent.GetChild(i).GetComponent<TuSiPianDragging>().StartCoroutine();
            }
        }

        //把调料都拆成两份
        for (int j = transform.parent.childCount - 1; j >= transform.parent.childCount - 9; j--)
        {
            GameObject[] newIngredients = null;
            var ingredient = transform.parent.GetChild(j);
            var originalPos = ingredient.position;
            var originalRot = ingredient.rotation;
            Debug.Log("ingredient=" + ingredient);
            if (ingredient.GetComponent<ShatterTool>() != null)
            {
                newIngredients = ingredient.GetComponent<ShatterTool>().SplitIngredient(new Plane[] { splitPlane });
                if (newIngredients == null)
                {
                    Debug.Log("list is null");
                    continue;
                }

                //把生成的物体赋值到左右两个父物体上
                if (newIngredients.Length == 2)
                {
                    newIngredients[0].transform.parent = left.transform;
                    newIngredients[1].transform.parent = right.transform;
                }
                else if (newIngredients.Length == 1)
                {
                    if (ingredient.tag == "Ingredient")
                    {
                        newIngredients[0].transform.parent = right.transform;
                    }
                    else
                    {
                        newIngredients[0].transform.parent = left.transform;
                    }
                }

                // Pieces take the source's world position and rotation, replacing whatever pose
                // the split gave them.
                int z = 0;
                foreach (var newIngredient in newIngredients)
                {
                    z++;
                    newIngredient.name = "C" + z;
                    newIngredient.transform.position = originalPos;
                    newIngredient.transform.rotation = originalRot;
                }
            }



        }
    }

    public void OnPointUpInputReceived()
    {
        // A release before any cut does nothing; after the cut, this object hides and the DragUI
        // sibling appears.
        if (isCut)
        {
            this.gameObject.SetActive(false);
            this.transform.parent.Find("DragUI").gameObject.SetActive(true);
        }
    }
}
