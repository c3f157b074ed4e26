/*
 * Shows the page at pageIndex and hides all others, so an out-of-range index hides every page.
 */
using UnityEngine;

/// <summary>
/// 菜谱按钮的各页，只显示当前页
/// </summary>
public class PageMesList : MonoBehaviour
{
    public GameObject[] pages;

    public void FlipInitAimPage(int pageIndex)
    {
        for (int i = 0; i < pages.Length; i++)
            pages[i].SetActive(i == pageIndex);
    }
}
