using UnityEngine;

/// <summary>
/// Holds no state, and both lifecycle methods are empty.
/// </summary>
public class ShowSpriteTag : MonoBehaviour {

	// Use this for initialization
	void Start () {

    }

    // Update is called once per frame
    void Update () {
	
	}
}
