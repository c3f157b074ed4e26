/*
 * On Awake, shows the arabics objects and hides thingsToHide when the language is "ar", and does
 * the reverse otherwise.
 */
using UnityEngine;

public class IAPArabicSpecial : MonoBehaviour
{
    public GameObject[] arabics;
    public GameObject[] thingsToHide;

    private void Awake()
    {
        var isArabic = Talmenix.Uno.BasicEntryInternalExt.GetLanguage(Talmenix.Uno.LazyEasyAccess<Talmenix.Uno.BasicEntry>.Ins) == "ar";
        foreach (var item in arabics)
        {
            item.SetActive(isArabic);
        }

        foreach (var item in thingsToHide)
        {
            item.SetActive(!isArabic);
        }
    }
}
