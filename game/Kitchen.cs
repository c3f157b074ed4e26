/*
 * MonoBehaviour with an empty constructor, Start and Update; it adds no behaviour.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class Kitchen : MonoBehaviour
{
	public Kitchen()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
