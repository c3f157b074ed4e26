using UnityEngine.Events;

/// <summary>
/// Shared end of a stage. The dish progression (GProgressManager, ProcessManager) decides what follows
/// the final stage, so a stage only reports that it is done.
/// </summary>
public static class Util
{
    public static void StageComplete(UnityAction onComplete, bool isFinalStage)
    {
        if (onComplete != null)
        {
            onComplete();
        }
    }
}
