/*
 * Asset listing, per dish type, a bowl prefab and step prefabs.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "BowlFillingData", menuName = "SO/BowlFillingData", order = 100)]
public class BowlFillingData : ScriptableObject
{
    public BowlFillingDataDish[] dishes;
}
