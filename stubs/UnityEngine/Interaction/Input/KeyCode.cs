// Stand-in of UnityEngine.KeyCode (Unity's values for the keys the game reads).
namespace UnityEngine
{
    public enum KeyCode { Space = 32, A = 97, C = 99, D, F = 102, L = 108, O = 111, S = 115, T, V = 118 }
}
