using UnityEngine;

/// <summary>
/// Base co0ntroller class for diners
/// </summary>
public class Diner : MonoBehaviour
{
    #region - Built-In Methods -
    private void Start()
    {
    }

    private void Update()
    {
    }
    #endregion
}
