/*
 * Deforms a mesh by rotating each vertex about up to three axes, with each angle read from a
 * per-axis curve at the vertex's normalized position, and animates the change.
 * CalculateTargetPositions rebuilds the bent shape from originalVertices into targetPositions.
 * StartBendCoroutine and RemoveBendEffects both drive BendCoroutine, which steps the live mesh
 * toward targetPositions over 10 or 40 frames; the 40-frame run aims back at the original shape
 * and fires a callback. A newly started coroutine stops the one held in bendCoroutineIEnumerator,
 * and BendImmediately writes the target with no animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 这个是挤在源码基础上的动态拉伸
/// </summary>
public class KuanfenBendController : BendObject
{
    #region -------实现食材的弯曲------
   
    /// <summary>
    /// Each curve maps a normalized position along the mesh (0 to 1) to a fraction of 90 degrees; a
    /// curve value of 1 with an axis flag of 1 rotates that vertex by 90 degrees.
    /// </summary>
    public AnimationCurve xAxisBendRotationCurve = new AnimationCurve();
    public AnimationCurve yAxisBendRotationCurve = new AnimationCurve();
    public AnimationCurve zAxisBendRotationCurve = new AnimationCurve();
   
    /// <summary>
    /// Per-frame scratch vertices that BendBasedOnCurrentPositionArray writes into the mesh.
    /// </summary>
    public Vector3[] currentPositions;
    /// <summary>
    /// The shape BendCoroutine moves toward: the bent shape, or a copy of originalVertices after
    /// RemoveBendEffects.
    /// </summary>
    public Vector3[] targetPositions;

    private Rigidbody rigidbody;
    /// <summary>
    /// 外部传入的弯曲的过程，其实是挤的动态效果的播放
    /// </summary>
    IEnumerator bendCoroutineIEnumerator;
    private Vector3 bendOverTemp1 = Vector3.zero;
    private Vector3[] bendTargetRotations;
    private Vector3[] bendCurrentRotations;
    #endregion

    #region 初始化赋值
    private void Awake()
    {
        // The arrays below are sized from mesh.vertices, so base.Awake must run first; all four
        // match the mesh's vertex count, which the index loops rely on.
        base.Awake();
        currentPositions = new Vector3[mesh.vertices.Length];
        targetPositions = new Vector3[mesh.vertices.Length];
        bendTargetRotations = new Vector3[mesh.vertices.Length];
        bendCurrentRotations = new Vector3[mesh.vertices.Length];
        for (int i = 0; i < currentPositions.Length; i++)
        {
            currentPositions[i] = Vector3.zero;
            targetPositions[i] = Vector3.zero;
            bendTargetRotations[i] = Vector3.zero;
            bendCurrentRotations[i] = Vector3.zero;
        }
        rigidbody = transform.GetComponent<Rigidbody>();
    }

    private void Start()
    {
        base.Start();
    }
    #endregion

    #region -------- 弯曲的步骤 --------
    /// <summary>
    /// 开启弯曲的进程，实际上就是挤压动画
    /// </summary>
    public void StartBendCoroutine()
    {
        // Stopping the running coroutine first keeps two coroutines from writing the mesh at once.
        if (bendCoroutineIEnumerator != null)
        {
            StopCoroutine(bendCoroutineIEnumerator);
        }
        CalculateTargetPositions();
        // The target is computed before the coroutine starts because each step lerps toward it.
        bendCoroutineIEnumerator = BendCoroutine(10);
        StartCoroutine(bendCoroutineIEnumerator);
    }

    /// <summary>
    /// 移除弯曲的效果，即扩散
    /// </summary>
    public void RemoveBendEffects(StopBendKuanfenCallBack callBack)
    {
        for (int i = 0; i < targetPositions.Length; i++)
        {
            // Resetting the targets to the original vertices makes the same coroutine animate the
            // bend back out.
            targetPositions[i] = originalVertices[i];
        }
        if (bendCoroutineIEnumerator != null)
        {
            StopCoroutine(bendCoroutineIEnumerator);
        }
        // 40 steps make the return slower than the 10-step bend; the callback runs once it
        // finishes, and not at all if another call stops it first.
        bendCoroutineIEnumerator = BendCoroutine(40, callBack);
        StartCoroutine(bendCoroutineIEnumerator);
    }

    /// <summary>
    /// 进行食材的变化
    /// </summary>
    /// <param name="steps">Steps.</param>
    /// <param name="callBack">弯曲完成后的回调</param>
    private IEnumerator BendCoroutine(int steps, StopBendKuanfenCallBack callBack = null)
    {
        for (int i = 0; i < steps; i++)
        {
            for (int a = 0; a < currentPositions.Length; a++)
            {
                // Each step lerps from the mesh's present vertices by 1/(steps - i) of the
                // remaining gap, so every frame covers an equal share and the last step (t = 1)
                // lands exactly on the target; with steps = 10 the fractions run 1/10, 1/9, down
                // to 1/1.
                currentPositions[a].x = Mathf.Lerp(mesh.vertices[a].x, targetPositions[a].x, 1.0f / (steps - i));
                currentPositions[a].y = Mathf.Lerp(mesh.vertices[a].y, targetPositions[a].y, 1.0f / (steps - i));
                currentPositions[a].z = Mathf.Lerp(mesh.vertices[a].z, targetPositions[a].z, 1.0f / (steps - i));
            }
            BendBasedOnCurrentPositionArray();
            yield return null;
        }
        // callback invoked after bend is removed
        if (callBack != null)
        {
            callBack();
        }
        // Clearing the handle tells later calls that no coroutine is running.
        bendCoroutineIEnumerator = null;
    }
    /// <summary>
    /// Bends the based on current position array.
    /// </summary>
    public void BendBasedOnCurrentPositionArray()
    {
        // Assigning the array copies it into the mesh; bounds are recomputed so culling matches
        // the new shape.
        mesh.vertices = currentPositions;
        mesh.RecalculateBounds();
    }
    /// <summary>
    /// 完全重新计算当前食材的变化--其实是挤压
    /// </summary>
    public override void BendImmediately()
    {
        CalculateTargetPositions();
        mesh.vertices = targetPositions;
        mesh.RecalculateBounds();
    }

    /// <summary>
    /// 计算当前食材变化的目标的数据，就是目标的旋转角度
    /// </summary>
    public void CalculateTargetRotations()
    {
        // Records per-vertex target angles in degrees into bendTargetRotations from the curves,
        // leaving the vertices untouched; an axis whose flag is zero keeps its earlier value.
        Vector3 temp = Vector3.zero;
        float references_z = meshDimension.z * bendReferencePoint.z;
        float references_x = meshDimension.x * bendReferencePoint.x;
        float temp_z = 0;
        float temp_rotation = 0;
        for (int j = 0; j < currentVertices.Length; j++)
        {
            temp = currentVertices[j];
            if (bendAxisFlag.x != 0)
            {
                temp_z = originalVertices[j].z + references_z;
                // The sample point is (z + offset) / depth + 0.5: with offset 0 and depth 2, a
                // vertex at z = -1 reads the curve at 0 and one at z = 1 reads it at 1.
                temp_rotation = xAxisBendRotationCurve.Evaluate(temp_z / meshDimension.z + 0.5f) * 90.0f * bendAxisFlag.x;
                bendTargetRotations[j].x = temp_rotation;
            }
            if (bendAxisFlag.y != 0)
            {
                temp_z = originalVertices[j].x - references_x;
                temp_rotation = yAxisBendRotationCurve.Evaluate(temp_z / meshDimension.x + 0.5f) * 90.0f * bendAxisFlag.y;
                bendTargetRotations[j].y = temp_rotation;
            }
            if (bendAxisFlag.z != 0)
            {
                temp_z = originalVertices[j].x + references_z;
                temp_rotation = zAxisBendRotationCurve.Evaluate(temp_z / meshDimension.x + 0.5f) * 90.0f * bendAxisFlag.z;
                bendTargetRotations[j].z = temp_rotation;
            }
        }
    }

    /// <summary>
    /// 计算当前食材变化的目标的数据，就是目标的3d物体坐标 
    /// </summary>
    public void CalculateTargetPositions()
    {
        // Starts from originalVertices each time, so repeated calls do not compound the bend.
        for (int i = 0; i < currentVertices.Length; i++)
        {
            currentVertices[i] = originalVertices[i];
        }
        //Perform bending
        Vector3 temp = Vector3.zero;
        Vector3 temp2 = Vector3.zero;
        for (int j = 0; j < currentVertices.Length; j++)
        {
            // Rotations apply in order X, then Y, then Z, each to the result of the one before, so
            // reordering them changes the final shape.
            temp = currentVertices[j];
            if (bendAxisFlag.x != 0)
            {
                float references_z = meshDimension.z * bendReferencePoint.z;
                float temp_z = 0.0f;
                float temp_rotation = 0.0f;
                temp_z = originalVertices[j].z + references_z;
                // The angle uses the vertex's original coordinate, not its rotated one, so each
                // vertex's place on the curve stays fixed.
                temp_rotation = xAxisBendRotationCurve.Evaluate(temp_z / meshDimension.z + 0.5f) * 90.0f * bendAxisFlag.x;
                temp2.x = temp.x;
                // Rotates in the YZ plane by temp_rotation (about the X axis), so X keeps its old
                // value.
                temp2.z = temp.z * Mathf.Cos(temp_rotation * Mathf.Deg2Rad) - temp.y * Mathf.Sin(temp_rotation * Mathf.Deg2Rad);
                temp2.y = temp.y * Mathf.Cos(temp_rotation * Mathf.Deg2Rad) + temp.z * Mathf.Sin(temp_rotation * Mathf.Deg2Rad);
                temp = temp2;
            }
            if (bendAxisFlag.y != 0)
            {
                float references_x = meshDimension.x * bendReferencePoint.x;
                float temp_z = 0.0f;
                float temp_rotation = 0.0f;
                temp_z = originalVertices[j].x - references_x;
                temp_rotation = yAxisBendRotationCurve.Evaluate(temp_z / meshDimension.x + 0.5f) * 90.0f * bendAxisFlag.y;
                // Rotates in the XZ plane about the Y axis; Y is kept.
                temp2.x = temp.x * Mathf.Cos(temp_rotation * Mathf.Deg2Rad) - temp.z * Mathf.Sin(temp_rotation * Mathf.Deg2Rad);
                temp2.z = temp.z * Mathf.Cos(temp_rotation * Mathf.Deg2Rad) + temp.x * Mathf.Sin(temp_rotation * Mathf.Deg2Rad);
                temp2.y = temp.y;
                temp = temp2;
            }
            if (bendAxisFlag.z != 0)
            {
                float references_z = meshDimension.x * bendReferencePoint.x;
                float temp_z = 0.0f;
                float temp_rotation = 0.0f;
                temp_z = originalVertices[j].x + references_z;
                temp_rotation = zAxisBendRotationCurve.Evaluate(temp_z / meshDimension.x + 0.5f) * 90.0f * bendAxisFlag.z;
                // Rotates in the XY plane about the Z axis, sampling the curve by original X; Z is
                // kept.
                temp2.x = temp.x * Mathf.Cos(temp_rotation * Mathf.Deg2Rad) - temp.y * Mathf.Sin(temp_rotation * Mathf.Deg2Rad);
                temp2.y = temp.y * Mathf.Cos(temp_rotation * Mathf.Deg2Rad) + temp.x * Mathf.Sin(temp_rotation * Mathf.Deg2Rad);
                temp2.z = temp.z;
                temp = temp2;
            }
            currentVertices[j] = temp;
        }
        for (int a = 0; a < currentVertices.Length; a++)
        {
            // Copied into targetPositions, which BendCoroutine and BendImmediately read.
            targetPositions[a] = currentVertices[a];
        }
    }
    #endregion
}
