/*
 * Shows a tap hint on the knife until it is tapped, counts taps, and brings the hint back after 5
 * s without another tap.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp]
public class CuttingBoardKnifeModelController : MonoBehaviour {

    //Variables
    public Transform tapEffect;
    public TapInputReceiver tapInputReceiver;
    float tapEffectHideCountDown;
    public float tapCount;

    //General Functions
    // Awake is called when the script instance is being loaded
    void Awake()
    {
        transform.Find("TapInputReceiver").GetComponent<Canvas>().worldCamera = CuttingBoardCameraController.instance.mCamera;
        SwitchTapEffect(true);
        // A large value so the hint is not re-shown before the first tap.
        tapEffectHideCountDown = 10000f;
        tapCount = 0;
    }

    // Update is called once per frame
    void Update()
    {
        tapEffectHideCountDown -= Time.deltaTime;
        if (tapEffectHideCountDown < 0)
        {
            SwitchTapEffect(true);
            // Resetting to the large value stops Update from re-showing the hint every frame.
            tapEffectHideCountDown = 10000f;
        }
    }

    public void OnTapInputReceived()
    {
        tapCount++;
        SwitchTapEffect(false);
        tapEffectHideCountDown = 5f;
    }

    private void SwitchTapEffect(bool state)
    {
        tapEffect.gameObject.SetActive(state);
    }
}
