using UnityEngine;

/// <summary>
/// Both methods are empty.
/// </summary>
public class MentionManager : MonoBehaviour {

    // Use this for initialization
    public void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
