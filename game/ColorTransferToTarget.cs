/*
 * Each frame copies this object's Image color onto the material of a Renderer found by name under
 * the stir stage ingredient container, or onto the Renderers of its direct children; Start removes
 * the component when no match exists.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class ColorTransferToTarget : MonoBehaviour {
    public string nameToFind;
    public bool toChildren;
    Image helperImage;
    Transform target;
	// Use this for initialization
	void Start () {
        for(int i=0; i< StirStageSubMainController.instance.containerIngredientParent.childCount; i++)
        {
            Debug.Log(StirStageSubMainController.instance.containerIngredientParent.GetChild(i).name);
        }

        target = StirStageSubMainController.instance.containerIngredientParent.Find(nameToFind);
        if(target == null)
        {
            // Destroy(this) removes only this component, so Update never runs against a null
            // target.
            Destroy(this);
            Debug.Log("can't find target");
            return;
        }

        helperImage = GetComponent<Image>();

	}
	
	// Update is called once per frame
	public void Update () {
        var col = helperImage.color;
        //只修改颜色其他的不做改变赋值
        if (toChildren) {
            // Only direct children are visited; deeper descendants keep their color.
            for (int i = 0; i < target.childCount; i++) {
                var t = target.GetChild(i);
                var r = t.GetComponent<Renderer>();
                if (r != null) {
                    r.material.color = col;
                }
            }
        }
        else {
            var r = target.GetComponent<Renderer>();
            if (r != null) {
                r.material.color = col;
            }
        }
        
       

	}
}
