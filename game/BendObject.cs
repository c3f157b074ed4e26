using UnityEngine;

/// <summary>
/// Bends its MeshFilter's mesh (an instance of its own). Each vertex turns about the bend
/// reference point by rotationVector's degrees per enabled axis, scaled by how far along the mesh
/// it lies from that point: about X along z, about Y and Z along x.
/// </summary>
public class BendObject : MonoBehaviour
{
    public Vector3 bendAxisFlag = Vector3.one;
    /// <summary>
    /// Pivot as a fraction of meshDimension from the mesh origin.
    /// </summary>
    public Vector3 bendReferencePoint;
    public Vector3 rotationVector;
    public Vector3 meshDimension;
    public bool isReady;

    protected Mesh mesh;
    protected Vector3[] originalVertices;
    protected Vector3[] currentVertices;

    protected void Awake()
    {
        mesh = GetComponent<MeshFilter>().mesh;
        originalVertices = mesh.vertices;
        currentVertices = mesh.vertices;
        meshDimension = mesh.bounds.size;
    }

    protected void Start()
    {
        isReady = true;
    }

    public void SetBendingAxis(bool x, bool y, bool z)
    {
        bendAxisFlag = new Vector3(x ? 1 : 0, y ? 1 : 0, z ? 1 : 0);
    }

    public virtual void BendImmediately()
    {
        Vector3 pivot = Vector3.Scale(meshDimension, bendReferencePoint);
        for (int i = 0; i < originalVertices.Length; i++)
        {
            Vector3 v = originalVertices[i] - pivot;
            float alongX = meshDimension.x > 0f ? v.x / meshDimension.x : 0f;
            float alongZ = meshDimension.z > 0f ? v.z / meshDimension.z : 0f;
            if (bendAxisFlag.x != 0)
            {
                v = Quaternion.AngleAxis(rotationVector.x * bendAxisFlag.x * alongZ, Vector3.right) * v;
            }
            if (bendAxisFlag.y != 0)
            {
                v = Quaternion.AngleAxis(rotationVector.y * bendAxisFlag.y * alongX, Vector3.up) * v;
            }
            if (bendAxisFlag.z != 0)
            {
                v = Quaternion.AngleAxis(rotationVector.z * bendAxisFlag.z * alongX, Vector3.forward) * v;
            }
            currentVertices[i] = v + pivot;
        }
        mesh.vertices = currentVertices;
        mesh.RecalculateBounds();
    }
}
