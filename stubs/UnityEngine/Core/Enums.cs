// Stand-in of Unity's core enums and UnityException.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Only a few members of each enum are declared here; Unity's enums have many more.
    /// </summary>
    public enum HideFlags { DontSave = 52 }
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum SystemLanguage { Arabic = 1, Chinese = 6, English = 10, Indonesian = 20, Japanese = 22, Thai = 36, Vietnamese = 39, ChineseSimplified, ChineseTraditional }
    public enum RuntimePlatform { IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public class UnityException : Exception { public UnityException(string message) : base(message) { } }
}
