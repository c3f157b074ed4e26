/*
 * Gives shared stir-stage steps typed access to their StirStageSubMainController.
 */
using UnityEngine;

public class StirStageCommonStepController : CommonStepBase
{
    public StirStageSubMainController ctrl
    {
        get
        {
            return (StirStageSubMainController)controller;
        }
    }
	
}
