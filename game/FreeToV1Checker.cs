/*
 * Removes this component at start once the static flag is set; otherwise it only reads the unlock
 * flag.
 */
using UnityEngine;

public class FreeToV1Checker : MonoBehaviour
{
    static bool isCheckedBefore;

    private void Start()
    {
        if (isCheckedBefore)
        {
            Destroy(this);
            return;
        }

        if (RecipeBook.V1IAPUnlocked)
        {
        }
    }
}
