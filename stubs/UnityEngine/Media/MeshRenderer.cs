// Stand-in of UnityEngine.MeshRenderer: a Renderer drawing its MeshFilter's mesh.
namespace UnityEngine
{
    public class MeshRenderer : Renderer { }
}
