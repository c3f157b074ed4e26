/*
 * Button handler that instantiates the iap_canvas_v2 prefab only while the stored instance is
 * null, which Unity also reports for a destroyed object.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPEntranceV2 : MonoBehaviour {

	private GameObject iapCanvas;


	private void Start(){
		this.GetComponent<Button> ().onClick.AddListener (this.OnButtonClick);
	}

	private void OnButtonClick(){
		if (this.iapCanvas == null) {
			GameObject objContainer = Resources.Load<GameObject>("iap_canvas_v2");
			this.iapCanvas = GameObject.Instantiate(objContainer);
		}
	}
}
