/*
 * Holds one completion flag that DoughIngredientGroup reads and clears.
 */
using UnityEngine;

public class DoughIngredientGroupItem : MonoBehaviour
{
    public bool Complete { get; set; }
}
