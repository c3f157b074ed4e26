/*
 * A write-only text property. Each assignment runs ArabicFixer.Fix and stores the result on the
 * sibling Text, which is looked up every time.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Talmenix.Uno
{
    /// <summary>
    /// 挂在UI Text旁：阿拉伯文按从右到左排好后写入Text
    /// </summary>
    [RequireComponent(typeof(Text))]
    public class BabyArabianTextSupport : MonoBehaviour
    {
        public string text
        {
            set { GetComponent<Text>().text = ArabicSupport.ArabicFixer.Fix(value); }
        }
    }
}
