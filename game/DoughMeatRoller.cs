using UnityEngine;

/// <summary>
/// Drives a three-step sequence: spawn the meat, add cucumbers on top of it, then wait for a
/// leftward swipe that plays the roll animation.
/// </summary>
public class DoughMeatRoller : MonoBehaviour
{
   public const int STEP_SPAWN_MEAT = 0;
   public const int STEP_SPAWN_CUCUMBERS = 1;
   public const int STEP_SPAWN_BEGIN_ROLL = 2;

   public TourObj tour;
   public GameObject circle;

   private int currentStep = STEP_SPAWN_MEAT;
   private DoughSuanNiBaiRou controller;
   private GameObject meat;
   private bool isRollingBegan;
   private bool isMouseDown = false;
   private Vector3 mousePosition;
   private bool _RollComplete = false;
   public bool RollComplete
   {
      get { return _RollComplete; }
      private set { _RollComplete = value; }
   }
   public GameObject CurrentRoll
   {
      get { return meat; }
   }

   /// <summary>
   /// Must run before Step, because spawning uses the controller's drop area.
   /// </summary>
   public void Init(DoughSuanNiBaiRou controller)
   {
      this.controller = controller;
   }

   public void Step(int step)
   {
      // Calls that don't match the current step are ignored, so the steps run only in order and
      // each runs once. After BeginRoll the step is 3, and no call matches until a swipe resets
      // it.
      if (currentStep == step)
      {
         if (step == STEP_SPAWN_MEAT)
            SpawnMeat();
         else if (step == STEP_SPAWN_CUCUMBERS)
            SpawnCucumbers();
         else
            BeginRoll();
         currentStep++;
      }
   }

   public void SetCircleVisible(bool visibility)
   {
      circle.SetActive(visibility);
   }

   private void SpawnMeat()
   {
      var roupian = Resources.Load<GameObject>("Kitchen/DoughStage/v2/suannibairou/roupian");
      meat = GameObject.Instantiate(roupian, controller.dropArea.transform, false);
   }

   private void SpawnCucumbers()
   {
      var huanggua = Resources.Load<GameObject>("Kitchen/DoughStage/v2/suannibairou/huanggua");
      // The cucumbers are parented to the meat, so they move with it and the roll trigger finds
      // their animators.
      GameObject.Instantiate(huanggua, meat.transform, false);
   }

   private void BeginRoll()
   {
      isRollingBegan = true;
      RollComplete = false;

      tour.StartTour();
   }

   void Update()
   {
      if (isRollingBegan)
      {
         if (Input.GetMouseButtonDown(0))
         {
            // A drag counts only if it starts on the drop area.
            if (FFU.DoRaycastFromMouse(controller.dropArea, float.PositiveInfinity, Physics.DefaultRaycastLayers))
            {
               isMouseDown = true;
               mousePosition = Input.mousePosition;
               tour.Suppress();
            }
         }
         else if (Input.GetMouseButtonUp(0))
         {
            if (isMouseDown)
            {
               isMouseDown = false;
               var delta = Input.mousePosition - mousePosition;
               // Needs a leftward swipe of more than a tenth of the screen width. On a 1920-pixel
               // screen, a delta.x of -250 gives -0.13 and rolls; -150 gives -0.08, and the press
               // is dropped.
               if (delta.x / Screen.width < -0.1f)
               {
                  tour.StopTour();

                  var animators = meat.GetComponentsInChildren<Animator>();
                  AnimatorBatch.SetTrigger(animators, "roll");
                  isRollingBegan = false;
                  RollComplete = true;

                  // Lets the sequence start again from spawning the meat.
                  currentStep = STEP_SPAWN_MEAT;
               }
            }
         }
      }
   }
}
