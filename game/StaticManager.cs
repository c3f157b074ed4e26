/*
 * Holds static values shared across scenes. randomDress is picked once, when the class is first
 * used, from 0 to 2, because the integer Random.Range excludes its maximum.
 */
using UnityEngine;

public static class StaticManager
{
    [Tooltip("位置")]
    public static int chinaId;

    [Tooltip("选菜随机")]
    public static float randomCount;

    [Tooltip("奇奇的服装")]
    public static int randomDress = Random.Range(0, 3);

    [Tooltip("两道菜随机选菜")]
    public static int randomRate;

    public static float lastTime;
    public static string vegName;
    public static int flyId = 1;
}
