/*
 * Shows the question as the two factors in a UI Text, written as "aXb=".
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Description:ParentVerifier的Question显示类
/// </summary>
public class PVTextQuestionDisplay : MonoBehaviour, IPVQuestionDisplay
{
    private const string QUESTION_FORMAT = "{0}X{1}=";

    [SerializeField]
    private Text label;
    public void SetQuestion(int[] numbers)
    {
        // Each number is turned into a string object so that the array fills the format slots.
        // Numbers after the second are ignored, and fewer than two throws.
        label.text = string.Format(QUESTION_FORMAT, numbers.Select(a => (object)a.ToString()).ToArray());
    }
}
