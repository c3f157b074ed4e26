/*
 * Creates a coin from the coins prefab, plays a sound, chains the caller's callback onto the
 * coin's _complete and begins it with the given strings. It is then parented to the spawn point
 * chosen by id, with its local position zeroed so it sits exactly on that point.
 */
using UnityEngine;
using DraveTia;

public class CoinsSpawnManager : KSingleton<CoinsSpawnManager>
{

    public GameObject coins;
    public Transform[] spawnPosition;
    /// <summary>
    /// Spawns the coin call back.
    /// </summary>
    /// <param name="id">Identifier.</param>
    public void SpawnCoinCallBack(int id, System.Action _complete, string[] str)
    {
        GameObject go = (GameObject)Instantiate(coins);
        AudioManager.Play("audio/sfx/CJ01_04", AudioPlayMode.Multiple, false, -1);
        Coins coin = go.GetComponent<Coins>();
        coin._complete+=_complete;
        coin.Begin(str);
        go.transform.SetParent(spawnPosition[id]);
        go.transform.localPosition = Vector3.zero;
    }
}
