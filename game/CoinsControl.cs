/*
 * Reveals two groups of coin periods in turn and sends each group off when a "coin" game
 * notification arrives. LoadCoins waits delayTime and then calls DoBegin, which activates the
 * parent at index id, begins the group for that id and advances id. DoMoveToUi exits the first
 * group only once id is 1 and the second only once id is 2, each at most once because of its flag.
 */
using UnityEngine;

public class CoinsControl : MonoBehaviour
{

    public int id;
    bool hasClick=false;
    bool hasClick1=false;
    public GameObject[] coinParent;
    public IAPeriod[] coins;
    public IAPeriod[] coins1;
    // Use this for initialization
    protected void Awake()
    {
        hasClick=false;
        hasClick1=false;
        GNotify.GAME.Watch("coin", DoMoveToUi, false);
    }

    protected void OnDestroy()
    {
        GNotify.GAME.Unwatch("coin", DoMoveToUi);
    }


    public void LoadCoins(float delayTime)
    {
        this.InvokeWaitForSeconds(() =>
        {
            DoBegin();
        }, delayTime);

    }

    public void DoBegin()
    {
        coinParent[id].SetActive(true);
        if (id == 0)
        {
            foreach (var item in coins)
            {
                item.Begin(null);
            }
        }
        if (id == 1)
        {
            foreach (var item in coins1)
            {
                item.Begin(null);
            }
        }
        // id counts phases: 0 before any begin, 1 after the first group, 2 after the second, so
        // coinParent needs an entry for each DoBegin call.
        id++;
    }

    public void DoMoveToUi()
	{
		if (!hasClick && id == 1)
        {
			if (coins != null)
            {
				foreach (var item in coins)
                {
					item.Exit();
                }
            }
			hasClick = true;
        }
		if (!hasClick1 && id==2)
		{
			if (coins1 != null)
			{
				foreach (var item in coins1)
				{
					item.Exit();
				}
			}
			hasClick1 = true;
		}
    }
}
