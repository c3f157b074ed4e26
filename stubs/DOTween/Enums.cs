// Stand-in of DOTween's enums and delegates (only the values the game uses, and the default ease).
namespace DG.Tweening
{
    public enum Ease { Linear, OutSine, InOutSine, OutQuad, InBack, OutBack, InOutBack }
    public enum LoopType { Restart, Yoyo }
    public enum PathType { Linear }
    public enum PathMode { Full3D }
    public enum RotateMode { Fast }

    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}
