using UnityEngine;

/// <summary>
/// Flags are static, so every Animator state using this behaviour shares one set of values.
/// </summary>
public class ActionController : StateMachineBehaviour
{
    public static bool isPlay = false;
    public static bool isGenerate;
    bool isExit;
    public static bool isCopy;
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // isPlay stays true only until the next OnStateUpdate, which clears it.
        isPlay = true;
        Debug.Log("开始进入动画");
    }
    
    // OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        isPlay = false;
        // normalizedTime passes 1 on loops, so isGenerate is set once per entry, not once per
        // loop.
        if (stateInfo.normalizedTime > 0.5f && !isGenerate)
        {
            isGenerate = true;
        }
    }
    
    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        Debug.Log("退出动画");
        isExit = true;
        // Clearing here lets the halfway flag fire again on the next entry.
        isGenerate = false;
        isCopy = false;
    }


}
