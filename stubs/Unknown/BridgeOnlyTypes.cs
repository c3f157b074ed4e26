// Stand-ins of outside types of unknown origin that appear only in the XLua bridges' signatures: names only.
public enum Painter_BrushMode { }
public class ObjectSeperator
{
    public enum ObjectSeperatorKeepAsCurrentType { }
    public enum ObjectSeperatorDestroyType { }
}
public class ObjectSeperatorResult { }
public class DW_CameraFade { }
public class TimeBar { }
