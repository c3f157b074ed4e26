/*
 * Component whose Start and Update bodies are empty, so it does nothing.
 */
using UnityEngine;
public class ParticleManager : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
