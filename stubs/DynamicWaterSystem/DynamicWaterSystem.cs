// Stand-in of LostPolygon's Dynamic Water System types, which appear only in the XLua bridges' signatures: names only.
namespace LostPolygon.DynamicWaterSystem
{
    public class DynamicWaterSolver { }
    public struct Vector2Int { }
}
