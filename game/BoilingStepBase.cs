/// <summary>
/// Gives boiling steps the base controller cast to BoilingStageController.
/// </summary>
public class BoilingStepBase : CommonStepBase
{
    protected BoilingStageController boilCtrl
    {
        get { return (BoilingStageController)controller; }
    }
}
