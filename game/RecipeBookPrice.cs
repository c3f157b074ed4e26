using UnityEngine;

/// <summary>
/// Unity calls Start once before the first frame update; here it does nothing.
/// </summary>
public class RecipeBookPrice : MonoBehaviour
{
	// Start is called before the first frame update
	void Start()
	{
		
	}
	
}
