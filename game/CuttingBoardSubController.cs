/*
 * Drives the cutting-board stage by reading one XML element per step, named Step followed by
 * currentStepIndex, from ingredientData, and animating ingredient pieces with LDFWTweenPosition,
 * LDFWTweenRotation and LDFWTweenScale components built from each element's to, time and delay
 * attributes. The procedure coroutines move the first or last child of ingredientComponentParent
 * into ingredientCacher, tween the chosen pieces, wait, remove the tween components and may switch
 * currentIngredient and currentShatterTool. _DoNextStep moves a cached piece back out of
 * ingredientCacher by index. The next-step coroutine resets currentIngredient's model controller
 * and waits for its animation, so an earlier procedure must have set currentIngredient. Numbers
 * are parsed with the invariant culture, so decimals in the XML use a dot on every locale.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using System.Globalization;

public partial class CuttingBoardSubController : CookingStageBaseController
{

    /// <summary>
    /// Entry point for the stage; it only hands off to the step-based procedure, so whatever
    /// currentStepIndex holds at call time selects the XML step that runs.
    /// </summary>
    public override void StartProcedure()
    {
        StartProcedureForCurrentStep();
    }

    /// <summary>
    /// Variant in which First is required and moved into ingredientCacher, while Last is optional
    /// and stays under ingredientComponentParent; it waits only for the longest tween time and does
    /// not snap final values. For example, currentStepIndex 3 selects the Step3 element.
    /// </summary>
    private IEnumerator _StartPorcedure()
    {
        XmlNode stepNode = ingredientData.SelectSingleNode("Step" + currentStepIndex);

        //First
        float delay1 = 0f;
        // Child 0 is reparented before the last child is looked up, so the later
        // GetChild(childCount - 1) sees one fewer child; a step with a Last element therefore
        // needs at least two children under ingredientComponentParent.
        Transform obj0 = ingredientComponentParent.GetChild(0);
        obj0.parent = ingredientCacher;
        // A kinematic Rigidbody is not moved by gravity or forces, so physics does not fight the
        // tweens that drive the transform.
        obj0.GetComponent<Rigidbody>().isKinematic = true;
        // Each tween element supplies to, time and delay. The start value is the object's current
        // local value, read after the reparent, so it is expressed relative to ingredientCacher.
        if (stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenPosition") != null)
        {
            obj0.gameObject.AddComponent<LDFWTweenPosition>().Init(
                                                                obj0.localPosition,
                                                                CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value),
                                                                float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture),
                                                                float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture));

            // Only the time attribute counts toward the wait; delay goes to the tween but is not
            // added here.
            delay1 = float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture);
        }
        if (stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenRotation") != null)
        {
            obj0.gameObject.AddComponent<LDFWTweenRotation>().Init(
                                                                obj0.localEulerAngles,
                                                                CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenRotation").Attributes["to"].Value),
                                                                float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture),
                                                                float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenRotation").Attributes["delay"].Value, CultureInfo.InvariantCulture));

            // delay1 ends as the longest time among the First tweens, e.g. position time 0.8 and
            // rotation time 1.2 give 1.2.
            delay1 = Mathf.Max(delay1, float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture));
        }
        if (stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenScale") != null)
        {
            obj0.gameObject.AddComponent<LDFWTweenScale>().Init(
                                                                obj0.localScale,
                                                                CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenScale").Attributes["to"].Value),
                                                                float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture),
                                                                float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenScale").Attributes["delay"].Value, CultureInfo.InvariantCulture));

            delay1 = Mathf.Max(delay1, float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture));
        }

        //Last
        float delay2 = 0f;
        Transform obj1 = null;
        // Without a Last element obj1 stays null and delay2 stays 0, so only the First tweens set
        // the wait.
        if (stepNode.SelectSingleNode("Last") != null)
        {
            // Unlike the First object, this one is not reparented and remains a child of
            // ingredientComponentParent.
            obj1 = ingredientComponentParent.GetChild(ingredientComponentParent.childCount - 1);
            obj1.GetComponent<Rigidbody>().isKinematic = true;
            if (stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenPosition") != null)
            {
                obj1.gameObject.AddComponent<LDFWTweenPosition>().Init(
                                                                obj0.localPosition,
                                                                CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value),
                                                                float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture),
                                                                float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture));

                delay2 = float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture);
            }
            if (stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenRotation") != null)
            {
                obj1.gameObject.AddComponent<LDFWTweenRotation>().Init(
                                                                obj0.localEulerAngles,
                                                                CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenRotation").Attributes["to"].Value),
                                                                float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture),
                                                                float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenRotation").Attributes["delay"].Value, CultureInfo.InvariantCulture));

                delay2 = Mathf.Max(delay2, float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture));
            }

            if (stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenScale") != null)
            {
                obj1.gameObject.AddComponent<LDFWTweenScale>().Init(
                                                                obj0.localScale,
                                                                CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenScale").Attributes["to"].Value),
                                                                float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture),
                                                                float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenScale").Attributes["delay"].Value, CultureInfo.InvariantCulture));

                delay2 = Mathf.Max(delay2, float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture));
            }
        }
        // Waits for whichever group's longest tween time is greater.
        yield return new WaitForSeconds(Mathf.Max(delay1, delay2));

        // Removing the tween components lets a later step add fresh ones of the same type to these
        // objects without a second tween stacking beside the old one.
        if (currentIngredient != null)
        {
            Destroy(currentIngredient.GetComponent<LDFWTweenPosition>());
            Destroy(currentIngredient.GetComponent<LDFWTweenRotation>());
            Destroy(currentIngredient.GetComponent<LDFWTweenScale>());
        }

        if (obj0 != null)
        {
            Destroy(obj0.GetComponent<LDFWTweenPosition>());
            Destroy(obj0.GetComponent<LDFWTweenRotation>());
            Destroy(obj0.GetComponent<LDFWTweenScale>());
        }

        // Only the presence of setAsCurrentIngredient on the Last element is checked.
        // currentIngredient becomes the First object, while currentShatterTool is taken from the
        // Last object's ShatterTool.
        if (stepNode.SelectSingleNode("Last").Attributes["setAsCurrentIngredient"] != null)
        {
            currentIngredient = obj0;
            currentShatterTool = obj1.GetComponent<ShatterTool>();
        }

        // Unity defers Destroy to the end of the frame, so yielding one frame lets the component
        // removals above finish before the object itself may be destroyed.
        yield return null;

        // destroyFirst is read on the step element itself, not on First, and only its presence
        // matters.
        if (stepNode.Attributes["destroyFirst"] != null)
        {
            Destroy(obj0.gameObject);
        }
    }

    /// <summary>
    /// Starts the step coroutine and returns at once, so callers cannot assume any tween has
    /// finished when this returns.
    /// </summary>
    public override void StartProcedureForCurrentStep()
    {
        StartCoroutine(_StartPorcedureForCurrentStep());
    }

    /// <summary>
    /// Mirror of _StartPorcedure: here First is optional and stays under ingredientComponentParent,
    /// while Last is required and moved into ingredientCacher. After waiting it snaps every tweened
    /// value to its target, and it may make the First object the current ingredient.
    /// </summary>
    private IEnumerator _StartPorcedureForCurrentStep()
    {
        XmlNode stepNode = ingredientData.SelectSingleNode("Step" + currentStepIndex);

        //First
        float delay00 = 0f;
        Transform obj00 = null;
        if (stepNode.SelectSingleNode("First") != null)
        {
            // Child 0 is taken before the last child is moved out, so with a single child under
            // the parent obj00 and obj01 are the same transform.
            obj00 = ingredientComponentParent.GetChild(0);
            obj00.GetComponent<Rigidbody>().isKinematic = true;
            if (stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenPosition") != null)
            {
                obj00.gameObject.AddComponent<LDFWTweenPosition>().Init(
                                                                obj00.localPosition,
                    CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value),
                    float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture),
                    float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture));

                // As in the other procedure, delay00 is the largest time attribute, and delay
                // attributes are left out of the wait.
                delay00 = float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture);
            }
            if (stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenRotation") != null)
            {
                obj00.gameObject.AddComponent<LDFWTweenRotation>().Init(
                                                                obj00.localEulerAngles,
                    CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenRotation").Attributes["to"].Value),
                    float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture),
                    float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenRotation").Attributes["delay"].Value, CultureInfo.InvariantCulture));

                delay00 = Mathf.Max(delay00, float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture));
            }
            if (stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenScale") != null)
            {
                obj00.gameObject.AddComponent<LDFWTweenScale>().Init(
                                                                obj00.localScale,
                    CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenScale").Attributes["to"].Value),
                    float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture),
                    float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenScale").Attributes["delay"].Value, CultureInfo.InvariantCulture));

                delay00 = Mathf.Max(delay00, float.Parse(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture));
            }
        }

        //Last
        float delay01 = 0f;
        // Last has no null check in this coroutine, so every step run through it needs a Last
        // element and at least one child under ingredientComponentParent.
        Transform obj01 = ingredientComponentParent.GetChild(ingredientComponentParent.childCount - 1);
        // Assigning parent keeps the world pose, so the local start values read below, and the to
        // targets, are in ingredientCacher's space.
        obj01.parent = ingredientCacher;
        obj01.GetComponent<Rigidbody>().isKinematic = true;
        if (stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenPosition") != null)
        {
            obj01.gameObject.AddComponent<LDFWTweenPosition>().Init(
                                                                obj01.localPosition,
                CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value),
                float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture),
                float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture));

            delay01 = float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture);
        }
        if (stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenRotation") != null)
        {
            obj01.gameObject.AddComponent<LDFWTweenRotation>().Init(
                                                                obj01.localEulerAngles,
                CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenRotation").Attributes["to"].Value),
                float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture),
                float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenRotation").Attributes["delay"].Value, CultureInfo.InvariantCulture));

            delay01 = Mathf.Max(delay01, float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture));
        }
        if (stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenScale") != null)
        {
            obj01.gameObject.AddComponent<LDFWTweenScale>().Init(
                                                                obj01.localScale,
                CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenScale").Attributes["to"].Value),
                float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture),
                float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenScale").Attributes["delay"].Value, CultureInfo.InvariantCulture));

            delay01 = Mathf.Max(delay01, float.Parse(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture));
        }

        // Example: First tweens with times 0.8 and 1.2 and a Last tween with time 0.5 give 1.2
        // seconds here, then 0.5 more below, 1.7 seconds in total.
        yield return new WaitForSeconds(Mathf.Max(delay00, delay01));

        // The extra half second gives tweens that also carry a delay attribute more time before
        // their values are overwritten below.
        yield return new WaitForSeconds(0.5f);

        //First
        if (stepNode.SelectSingleNode("First") != null)
        {
            // Writes each target directly, so the transforms end exactly on the XML values whether
            // or not a tween reached them. obj00 is only touched when First exists, which matches
            // where it was assigned.
            if (stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenPosition") != null)
            {
                obj00.localPosition = CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value);
            }
            if (stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenRotation") != null)
            {
                obj00.localEulerAngles = CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenRotation").Attributes["to"].Value);
            }
            if (stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenScale") != null)
            {
                obj00.localScale = CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("First").SelectSingleNode("LDFWTweenScale").Attributes["to"].Value);
            }
        }

        //Last
        if (stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenPosition") != null)
        {
            // Same snap for the Last object, again in ingredientCacher's local space.
            obj01.localPosition = CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value);
        }
        if (stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenRotation") != null)
        {
            obj01.localEulerAngles = CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenRotation").Attributes["to"].Value);
        }
        if (stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenScale") != null)
        {
            obj01.localScale = CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("Last").SelectSingleNode("LDFWTweenScale").Attributes["to"].Value);
        }

        // Tweens are removed from the previous current ingredient and from the Last object before
        // currentIngredient may be reassigned below, so the old reference is the one cleaned up.
        if (currentIngredient != null)
        {
            Destroy(currentIngredient.GetComponent<LDFWTweenPosition>());
            Destroy(currentIngredient.GetComponent<LDFWTweenRotation>());
            Destroy(currentIngredient.GetComponent<LDFWTweenScale>());
        }

        if (obj01 != null)
        {
            Destroy(obj01.GetComponent<LDFWTweenPosition>());
            Destroy(obj01.GetComponent<LDFWTweenRotation>());
            Destroy(obj01.GetComponent<LDFWTweenScale>());
        }

        // Only the attribute's presence matters; its value is never read. A step without a
        // "First" node skips this.
        if (stepNode.SelectSingleNode("First") != null && stepNode.SelectSingleNode("First").Attributes["setAsCurrentIngredient"] != null)
        {
            // Here currentShatterTool comes from the same object that becomes currentIngredient,
            // unlike the assignment from the Last element in _StartPorcedure.
            currentIngredient = obj00;
            currentShatterTool = obj00.GetComponent<ShatterTool>();
        }

        // One frame passes so the deferred component removals complete before the Last object may
        // be destroyed.
        yield return null;

        // destroyLast sits on the step element, and only its presence is checked.
        if (stepNode.Attributes["destroyLast"] != null)
        {
            Destroy(obj01.gameObject);
        }

        // Step0 is read here rather than the current step, so the prefab attribute on the first
        // step decides this branch for every step; Step0 must carry a prefab attribute.
        XmlNode stepNode0 = ingredientData.SelectSingleNode("Step0");
        // For this one prefab name, the first child of child 0 is lifted to become a direct child
        // of ingredientComponentParent. Child 0 is counted after obj01 has left, so with more than
        // one child it is obj00.
        if (stepNode0.Attributes["prefab"].Value == "QingJiaoDi")
        {
            ingredientComponentParent.GetChild(0).GetChild(0).parent = ingredientComponentParent;
        }

        yield break;
    }

    /// <summary>
    /// Brings a cached piece back: the step's cachedIndex attribute picks a child of
    /// ingredientCacher, which is moved under ingredientComponentParent and tweened by position and
    /// rotation only, because scale elements are not read here.
    /// </summary>
    private IEnumerator _DoNextStep()
    {
        XmlNode stepNode = ingredientData.SelectSingleNode("Step" + currentStepIndex);

        // cachedIndex must be a valid child index of ingredientCacher at this moment. Pieces moved
        // in by the procedures become the last sibling, so indexes follow the order in which
        // pieces were cached.
        Transform cachedObj = ingredientCacher.GetChild(int.Parse(stepNode.Attributes["cachedIndex"].Value));
        // SetParent keeps the world pose by default, so the piece's local values are recomputed in
        // ingredientComponentParent's space.
        cachedObj.SetParent(ingredientComponentParent);
        // The parent is reset to the origin and unit scale after the move. The child keeps its
        // local values, so the piece shifts in world space, and the tween's start value below is
        // read from those unchanged local values.
        ingredientComponentParent.localPosition = Vector3.zero;
        ingredientComponentParent.localScale = Vector3.one;

        float delay = 0f;
        if (stepNode.SelectSingleNode("LDFWTweenPosition") != null)
        {
            cachedObj.gameObject.AddComponent<LDFWTweenPosition>().Init(
                                                                cachedObj.localPosition,
                CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value),
                float.Parse(stepNode.SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture),
                float.Parse(stepNode.SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture));

            // Unlike the procedures, this wait adds delay to time, e.g. time 0.6 with delay 0.2
            // gives 0.8 seconds, and the larger of the two tweens wins.
            delay = Mathf.Max(delay, float.Parse(stepNode.SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture) + float.Parse(stepNode.SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture));
        }
        if (stepNode.SelectSingleNode("LDFWTweenRotation") != null)
        {
            cachedObj.gameObject.AddComponent<LDFWTweenRotation>().Init(
                                                                cachedObj.localEulerAngles,
                CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("LDFWTweenRotation").Attributes["to"].Value),
                float.Parse(stepNode.SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture),
                float.Parse(stepNode.SelectSingleNode("LDFWTweenRotation").Attributes["delay"].Value, CultureInfo.InvariantCulture));

            delay = Mathf.Max(delay, float.Parse(stepNode.SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture) + float.Parse(stepNode.SelectSingleNode("LDFWTweenRotation").Attributes["delay"].Value, CultureInfo.InvariantCulture));
        }

        // When the step has neither tween element, the wait is zero seconds.
        yield return new WaitForSeconds(delay);
    }

    /// <summary>
    /// Delegates to the overridable per-step version, passing isLast on unchanged.
    /// </summary>
    public override void DoNextStep(bool isLast)
    {
        DoNextStepForCurrentStep(isLast);
    }

    /// <summary>
    /// Virtual so a derived controller can replace the per-step behaviour; it returns once the
    /// coroutine has started.
    /// </summary>
    public virtual void DoNextStepForCurrentStep(bool isLast)
    {
        StartCoroutine(_DoNextStepForCurrentStep(isLast));
    }

    /// <summary>
    /// Restarts the current ingredient's model animation through Reset and polls until it reports
    /// finished. currentIngredient must already be set, normally by a setAsCurrentIngredient step,
    /// and must carry a CuttingBoardIngredientModelController.
    /// </summary>
    private IEnumerator _DoNextStepForCurrentStep(bool isLast)
    {
        XmlNode stepNode = ingredientData.SelectSingleNode("Step" + currentStepIndex);

        CuttingBoardIngredientModelController ingredientModelController = currentIngredient.GetComponent<CuttingBoardIngredientModelController>();

        ingredientModelController.Reset();

        // The flag is checked before the first wait, so an animation already finished right after
        // Reset ends the coroutine at once; otherwise completion is noticed up to half a second
        // late.
        while (!ingredientModelController.isAnimationFinished)
        {
            yield return new WaitForSeconds(0.5f);
        }

        yield break;
    }

}
