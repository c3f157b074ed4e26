// Stand-in of the Shatter toolkit's ShatterTool with the studio's SplitIngredient: splits the object's mesh by planes
// (world space). Each piece is a copy of the object (components, children, parent) keeping the triangles whose
// centre lies on its side. Pieces come ordered by side, the back side of a plane (lower/left) first; a plane that
// misses the mesh leaves one piece.
using System.Collections.Generic;
using UnityEngine;

public class ShatterTool : MonoBehaviour
{
    public GameObject[] SplitIngredient(Plane[] planes)
    {
        var filter = GetComponent<MeshFilter>();
        Mesh mesh = filter != null ? filter.sharedMesh : null;
        var groups = new SortedDictionary<int, List<int>>();
        if (mesh != null)
        {
            Vector3[] v = mesh.vertices;
            int[] tri = mesh.triangles;
            for (int i = 0; i + 2 < tri.Length; i += 3)
            {
                Vector3 c = transform.TransformPoint((v[tri[i]] + v[tri[i + 1]] + v[tri[i + 2]]) / 3f);
                int key = 0;
                for (int p = 0; p < planes.Length; p++)
                    if (planes[p].GetSide(c)) key |= 1 << p;
                if (!groups.TryGetValue(key, out var list)) groups[key] = list = new List<int>();
                list.Add(tri[i]); list.Add(tri[i + 1]); list.Add(tri[i + 2]);
            }
        }
        if (groups.Count < 2) return new[] { Piece(null, null) };
        var pieces = new List<GameObject>();
        foreach (var g in groups.Values) pieces.Add(Piece(g, mesh));
        return pieces.ToArray();
    }

    GameObject Piece(List<int> tris, Mesh mesh)
    {
        var go = Instantiate(gameObject, transform.parent);
        go.name = name;
        if (tris == null) return go;
        Vector3[] v = mesh.vertices, n = mesh.normals;
        Vector2[] uv = mesh.uv;
        var map = new Dictionary<int, int>();
        var nv = new List<Vector3>();
        var nn = new List<Vector3>();
        var nuv = new List<Vector2>();
        var nt = new int[tris.Count];
        for (int i = 0; i < nt.Length; i++)
        {
            int s = tris[i];
            if (!map.TryGetValue(s, out int d))
            {
                map[s] = d = nv.Count;
                nv.Add(v[s]);
                if (n.Length == v.Length) nn.Add(n[s]);
                if (uv.Length == v.Length) nuv.Add(uv[s]);
            }
            nt[i] = d;
        }
        go.GetComponent<MeshFilter>().mesh = new Mesh { name = mesh.name, vertices = nv.ToArray(), normals = nn.ToArray(), uv = nuv.ToArray(), triangles = nt };
        return go;
    }
}
