using UnityEngine;

namespace Talmenix.Uno
{
    // Named only in XLua bridge signatures.
    public class UnoWindow : MonoBehaviour
    {
    }
}
