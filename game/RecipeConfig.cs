/*
 * Asset made from the SO/RecipeConfig menu that holds recipe pages; each page groups dish entries,
 * each with a price and a likes count, under one category.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "RecipeConfig", menuName = "SO/RecipeConfig", order = 100)]
public class RecipeConfig : ScriptableObject
{
	[SerializeField]
	public RecipeConfigPage[] pages;
	
}

[System.Serializable]
public class RecipeConfigPage
{
	public RecipeCategory category;
	public RecipeConfigPageItem[] items;
}

[System.Serializable]
public class RecipeConfigPageItem
{
	public string dishName;
	public int price;
	public int likes;
}
