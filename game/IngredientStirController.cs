/*
 * Tracks one stir gesture against a container collider. Awake caches named children. RestartStir
 * casts the mouse ray onto the MainContainer collider and, on a hit, shows the moving sphere at
 * that point and marks stirring active. OnStir then adds scaled input to a stored XZ position, but
 * only while stirring is active, and EndStir clears the flag and hides the sphere. Pause and
 * resume are empty virtual hooks for subclasses.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class IngredientStirController : MonoBehaviour
{
    #region ---------------------Stir 搅拌过程---------------------
    /// <summary>
    /// 这个参数相当于会有放大缩小
    /// </summary>
    public Vector2 stirDistanceMultiplier = Vector2.zero;
    public IngredientStirController()
    {
    }

    #region ----------------------- 字段 -----------------------
    private Transform container;
    private Transform stirToolParent;
    private Transform stirTargetParent;
    private Transform stirResultParent;
    private Transform mainContainer;
    private Transform movingSphere;
    private StirrerBaseController movingSphereScript;
    /// <summary>
    /// Set only by a successful raycast in RestartStir and cleared in EndStir; OnStir does nothing
    /// while it is false.
    /// </summary>
    private bool isCurrentlyStiring;
    // moving sphere's position on XZ plane
    private Vector3 movingSpherePosition = Vector3.zero;
    #endregion

    #region ----------------------- 搅拌 -----------------------

    protected void Awake()
    {
        // Find returns null when a named child is missing, and the MainContainer lookup and
        // GetComponent below would then throw, so the object must contain these children.
        container = transform.Find("Container");
        stirToolParent = transform.Find("StirToolParent");
        stirTargetParent = transform.Find("StirTargetParent");
        stirResultParent = transform.Find("StirResultParent");

        mainContainer = container.Find("MainContainer");
        movingSphere = transform.Find("MovingSphere");//移动球
        movingSphereScript = movingSphere.GetComponent<StirrerBaseController>();
    }
    protected void Start()
    {
    }

    protected void Update()
    {
    }

    /// <summary>
    /// 重启搅拌
    /// </summary>
    /// <param name="startingWorldPosition">Starting world position.</param>
    public virtual void RestartStir(Vector3 startingWorldPosition)
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // Collider.Raycast tests only this one collider, out to the main camera's far clip
        // distance; a miss leaves the previous stirring state unchanged.
        if (mainContainer.GetComponent<Collider>().Raycast(ray, out hit, Camera.main.farClipPlane))
        {
            isCurrentlyStiring = true;
            movingSphere.gameObject.SetActive(true);
            movingSphere.position = hit.point;
            // Seeds the stored position from the hit, so later OnStir deltas start at the touch
            // point.
            movingSpherePosition = movingSphere.position;
        }
        else
        {
            Debug.Log("No hit");
        }
    }

    public virtual void OnStir(float verticalDistance, float horizontalDistance)
    {
        if (isCurrentlyStiring)
        {
            movingSpherePosition += new Vector3(horizontalDistance * stirDistanceMultiplier.x, 0, verticalDistance * stirDistanceMultiplier.y);
        }
    }

    public virtual void EndStir(Vector3 endingWorldPosition)//结束搅拌
    {
        isCurrentlyStiring = false;
        movingSphere.gameObject.SetActive(false);
    }

    // pause and resume should be implemented by subclass
    public virtual void PauseStir()//暂停搅拌
    {
    }

    public virtual void ResumeStir()//继续搅拌
    {
    }
    #endregion
    #endregion

}
