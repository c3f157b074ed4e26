// Stand-in of the DragonBones runtime's types, which appear only in the XLua bridges' signatures: names only.
namespace DragonBones
{
    public class ActionData { }
    public class AnimationData { }
    public class Armature { }
    public class ArmatureData { }
    public class BoneData { }
    public class BoundingBoxData { }
    public class ColorTransform { }
    public class ConstraintData { }
    public class DisplayData { }
    public class DragonBonesData { }
    public class Matrix { }
    public class MeshDisplayData { }
    public class PolygonBoundingBoxData { }
    public class Rectangle { }
    public class SkinData { }
    public class Slot { }
    public class SlotData { }
    public class TextureAtlasData { }
    public class TextureData { }
    public class TimelineData { }
    public class Transform { }
    /// <summary>
    /// A plain class here, unlike the DragonBones runtime's UnityArmatureComponent, which is a
    /// MonoBehaviour.
    /// </summary>
    public class UnityArmatureComponent { }
    public class UnityDragonBonesData { }
    public class UnityFactory { }
    public class UnityTextureAtlasData { }
    public enum ActionType { }
    public enum ArmatureType { }
    public enum BlendMode { }
    public enum BoundingBoxType { }
    public enum DisplayType { }
    public enum SortingMode { }
    public enum TimelineType { }
}
