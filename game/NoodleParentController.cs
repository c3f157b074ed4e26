/*
 * Builds one scene-wide set of noodle animation curves and hands them out through a static
 * instance. Awake claims the static slot for the first controller that wakes, destroys any later
 * one's GameObject, and only then builds the curve array. Callers should reach GetRandomCurve only
 * after that Awake has run. Each curve entry bundles three arrays of five Vector2 points, one
 * array per axis, and the first component of each point runs from -1 to 1.
 */
using UnityEngine;

public class NoodleParentController : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake to run, and read by other scripts to reach the curves.
    /// </summary>
    public static NoodleParentController instance;

    /// <summary>
    /// This is public, so it shows in the Inspector, but Awake replaces anything assigned there
    /// with a freshly built array.
    /// </summary>
    public NoodleAnimationCurve[] animationCurveList;

    /// <summary>
    /// Sizes the array. It must be at least 5 because setup writes indices 0 to 4, and any slots
    /// past index 4 stay null.
    /// </summary>
    public int animationCurveCount = 5;

    private void Awake()
    {
        // A second controller finds the slot taken, so its whole GameObject is destroyed. The
        // early return keeps it from overwriting instance or building its own curves.
        if(instance != null)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;

        SetupNoodleAnimationCurve();
    }

    /// <summary>
    /// Returns entry 0 every time. Entries 1 to 4 can be reached only through animationCurveList.
    /// </summary>
    public NoodleAnimationCurve GetRandomCurve()
    {
        return animationCurveList[0];
    }

    private void SetupNoodleAnimationCurve()
    {
        // The array is allocated before it is filled. With a count below 5, the write to the first
        // missing index throws IndexOutOfRangeException.
        animationCurveList = new NoodleAnimationCurve[animationCurveCount];

        // In set 0 the points' first components rise from -1 through 0 to 1, and x passes through
        // (0, 0) while rising from -0.3 to 0.3.
        var xCurve0 = new Vector2[]
        {
            new Vector2(-1, -0.3f),
            new Vector2(-0.5f, -0.2f),
            new Vector2(0, 0),
            new Vector2(0.5f, 0.2f),
            new Vector2(1f, 0.3f),
        };
        var yCurve0 = new Vector2[]
        {
            new Vector2(-1, 0f),
            new Vector2(-0.6f, 0.045f),
            new Vector2(0, 0),
            new Vector2(0.5f, 0.034f),
            new Vector2(1, -0.02f),
        };
        var zCurve0 = new Vector2[]
        {
            new Vector2(-1, -0.05f),
            new Vector2(-0.5f, 0.01f),
            new Vector2(0, 0.05f),
            new Vector2(0.5f, 0.01f),
            new Vector2(1, -0.05f),
        };
        animationCurveList[0] = new NoodleAnimationCurve(xCurve0, yCurve0, zCurve0);

        // Sets 1 to 4 hold identical values. They differ from set 0 only in a steeper x curve,
        // reaching ±0.7 at ±0.5, and in the z points (0, 0.03) and (0.6, 0.005).
        var xCurve1 = new Vector2[]
        {
            new Vector2(-1, -0.5f),
            new Vector2(-0.5f, -0.7f),
            new Vector2(0, 0),
            new Vector2(0.5f, 0.7f),
            new Vector2(1f, 0.5f),
        };
        var yCurve1 = new Vector2[]
        {
            new Vector2(-1, 0f),
            new Vector2(-0.6f, 0.045f),
            new Vector2(0, 0),
            new Vector2(0.5f,0.034f),
            new Vector2(1, -0.02f),
        };
        var zCurve1 = new Vector2[]
        {
            new Vector2(-1, -0.05f),
            new Vector2(-0.5f, 0.01f),
            new Vector2(0, 0.03f),
            new Vector2(0.6f, 0.005f),
            new Vector2(1, -0.05f),
        };
        animationCurveList[1] = new NoodleAnimationCurve(xCurve1, yCurve1, zCurve1);

        var xCurve2 = new Vector2[]
        {
            new Vector2(-1, -0.5f),
            new Vector2(-0.5f, -0.7f),
            new Vector2(0, 0),
            new Vector2(0.5f, 0.7f),
            new Vector2(1f, 0.5f),
        };
        var yCurve2 = new Vector2[]
        {
            new Vector2(-1, 0f),
            new Vector2(-0.6f, 0.045f),
            new Vector2(0, 0),
            new Vector2(0.5f,0.034f),
            new Vector2(1, -0.02f),
        };
        var zCurve2 = new Vector2[]
        {
            new Vector2(-1, -0.05f),
            new Vector2(-0.5f, 0.01f),
            new Vector2(0, 0.03f),
            new Vector2(0.6f, 0.005f),
            new Vector2(1, -0.05f),
        };
        animationCurveList[2] = new NoodleAnimationCurve(xCurve2, yCurve2, zCurve2);

        var xCurve3 = new Vector2[]
        {
            new Vector2(-1, -0.5f),
            new Vector2(-0.5f, -0.7f),
            new Vector2(0, 0),
            new Vector2(0.5f, 0.7f),
            new Vector2(1f, 0.5f),
        };
        var yCurve3 = new Vector2[]
        {
            new Vector2(-1, 0f),
            new Vector2(-0.6f, 0.045f),
            new Vector2(0, 0),
            new Vector2(0.5f,0.034f),
            new Vector2(1, -0.02f),
        };
        var zCurve3 = new Vector2[]
        {
            new Vector2(-1, -0.05f),
            new Vector2(-0.5f, 0.01f),
            new Vector2(0, 0.03f),
            new Vector2(0.6f, 0.005f),
            new Vector2(1, -0.05f),
        };
        animationCurveList[3] = new NoodleAnimationCurve(xCurve3, yCurve3, zCurve3);

        var xCurve4 = new Vector2[]
        {
            new Vector2(-1, -0.5f),
            new Vector2(-0.5f, -0.7f),
            new Vector2(0, 0),
            new Vector2(0.5f, 0.7f),
            new Vector2(1f, 0.5f),
        };
        var yCurve4 = new Vector2[]
        {
            new Vector2(-1, 0f),
            new Vector2(-0.6f, 0.045f),
            new Vector2(0, 0),
            new Vector2(0.5f,0.034f),
            new Vector2(1, -0.02f),
        };
        var zCurve4 = new Vector2[]
        {
            new Vector2(-1, -0.05f),
            new Vector2(-0.5f, 0.01f),
            new Vector2(0, 0.03f),
            new Vector2(0.6f, 0.005f),
            new Vector2(1, -0.05f),
        };
        // This is the highest index written, so animationCurveCount must exceed 4 for the
        // assignment to succeed.
        animationCurveList[4] = new NoodleAnimationCurve(xCurve4, yCurve4, zCurve4);
    }
}
