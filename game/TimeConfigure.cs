/*
 * Serializable timing record per animal type, holding eat, happy, throw, angry and pay durations.
 */
using UnityEngine;
[System.Serializable]
public class TimeConfigure
{
    public AnimalsType id;
    public float eatTime;
    public float happyTime;
    public float throwTime;
    public float angryTime;
    public float payTime;
}
