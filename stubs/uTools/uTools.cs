// Stand-in of the uTools tween kit's types, which appear only in the XLua bridges' signatures: names only.
namespace uTools
{
    public class uTweenColor { }
    public class uTweenPosition { }
    public class uTweenRotation { }
    public class uTweenScale { }
    public class uTweenSlider { }
    public class uTweenText { }
    public enum EaseType { }
    public enum PlayDirection { }
    public enum Trigger { }
}
