/*
 * Serves as a cooking stage that hands the work to a prefab loaded from Resources. StartStage
 * instantiates it, copies the final-stage flag and forwards the same dish, step and callback;
 * CleanUp destroys the instance.
 */
using UnityEngine;
using DraveTia;
using DG.Tweening;
using XLua;

[Hotfix]
public class CookieStage:MonoBehaviour,CookingStageInterface
{

    public GameObject _Qq;
    public bool isFinalStage { get; set; }

    public void StartStage(DishesType type, int stepIndex, UnityEngine.Events.UnityAction OnCompleteCallBack)
    {
        GameObject queQiao = Resources.Load <GameObject>("Kitchen/CookiesStage/Cookies");
        _Qq = Instantiate(queQiao);
        // The flag is set before StartStage is forwarded, so the inner stage already has it when
        // it starts.
        _Qq.GetComponent<CookingStageInterface>().isFinalStage = isFinalStage;
        _Qq.GetComponent<CookingStageInterface>().StartStage(type,stepIndex,OnCompleteCallBack);
    }

    public void CleanUp()
    {
        Destroy(_Qq);
    }

}
