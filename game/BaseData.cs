/*
 * Abstract MonoBehaviour that loads its data on Awake and saves it when destroyed.
 */
using UnityEngine;
using XLua;

[Hotfix]
public abstract class BaseData : MonoBehaviour
{
	public virtual void Awake()
	{
		OnLoadData();
	}

	protected virtual void OnDestroy()
	{
		SaveData();
	}

	protected abstract void OnLoadData();
	public abstract void SaveData();
}
