/*
 * Runs a frying cooking stage. A step list for each dish is read from an XML resource, and each
 * step is a coroutine that raises or lowers the fryer basket, lets the player drag ingredient
 * pieces from a plate into the basket, waits, or runs the timed frying. ResetStage clears
 * leftovers and puts the basket and parents back in their start poses. OnProcedureStart creates
 * the shared smoke and boil effects, and StartStageProcedure must receive a dish name before the
 * base class runs the steps. Pointer down, slide and pointer up share isDraggingIngredient and
 * currentIngredient to move one piece at a time, and lowering the basket spawns effects into
 * effectList that raising later hides.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using DraveTia;
using System.Globalization;

public class FryerStageSubController : CookingStageBaseController
{
	public static FryerStageSubController instance;

	public Transform	ingredientParent;
	public Transform 	resultParent;

	public Transform	fryerBasket;
	public BoxCollider	fryerBasketCollider;
	public Transform	fryerBasketIngredientParent;
	public Transform 	oil;

	public Camera	zoomOutCamera;
	public Camera 	zoomInCamera;

    // effect
    public Transform smokeEffectPrefab;   // 冒烟特效
    /// <summary>
    /// Created in OnProcedureStart and kept inactive until frying has run past one second; its
    /// particles are stopped when the basket rises.
    /// </summary>
    private Transform smokeEffect;
    public Transform generalSmallBoilEffectPrefab; // 翻滚小泡泡特效
    private Transform generalSmallBoilEffect;
    public Transform boilingEffectPrefab;   // 很多大泡泡特效
    private Transform boilingEffect;
    /// <summary>
    /// Filled by LowerFryerBasketStep from the step's Effect nodes; RaiseFryerBasketStep
    /// deactivates every entry, and ResetStage starts a new empty list.
    /// </summary>
    private List<Transform> effectList;

    #region Data
    private string currentDishName;

	private string resourcesDirPath = "Kitchen/FryerStage";
	private XmlNode dishProcedureData;
	#endregion

	#region Ingredient Drag
	private bool isDraggingIngredient;
	private float ingredientToCameraDistance;

	private Transform currentIngredientPlate;
	private Transform currentIngredientPlateParent;
	private Transform currentIngredient;

	/// <summary>
	/// Marker name given to every piece on the plate; pointer down only picks objects with exactly
	/// this name, and a dropped piece gets a suffix so it can no longer be picked.
	/// </summary>
	private string currentIngredientComponenName = "CURRENTINGREDIENTCOMPONENT";
	/// <summary>
	/// Drop slots read from the PartN pos attributes of the current drag step, indexed by the order
	/// in which pieces reach the basket.
	/// </summary>
	private Vector3[] ingredientPartLocalPosition;
	private Vector3 ingredientOriginalPosition;
	#endregion

	private Vector3 basketRaisePosition;
	private Vector3 basketLowerPosition;

	private bool isShakingFryerBasket;

	/// <summary>
	/// Elapsed frying time, advanced in fixed 0.2 second ticks, not by frame time.
	/// </summary>
	private float currentTime;
    private float fryTime;

    public IndicationUISetController indicationUISetController;



	protected void Awake()
	{
		// A newer controller replaces the old one by destroying the old one's GameObject, so the
		// static field always points at the latest.
		if(instance != null)
		{
			Destroy(instance.gameObject);
		}
		instance = this;
	}

	public override void ResetStage()
	{
		mainCameraController = FryerStageCameraController.instance;

		(mainCameraController as FryerStageCameraController).zoomOutCamera = zoomOutCamera;
		(mainCameraController as FryerStageCameraController).zoomInCamera = zoomInCamera;

		(mainCameraController as FryerStageCameraController).JumpToZoomOutCamera();

		if(fryerBasket.GetComponent<LDFWTweenPosition>() == null)
		{
			fryerBasket.gameObject.AddComponent<LDFWTweenPosition>();
		}

		// The basket starts lowered; raising lifts it 0.136 on local y (from -0.148 to -0.012)
		// with z unchanged.
		basketLowerPosition = new Vector3(0f, -0.148f, -0.646f);
		basketRaisePosition = new Vector3(0f, -0.012f, -0.646f);

		fryerBasket.localPosition = this.basketLowerPosition;


		// Each child is unparented before Destroy because Destroy takes effect only at the end of
		// the frame; without the detach, childCount would not drop and the loop would never end.
		for(; resultParent.childCount > 0;)
		{
			Transform _child = resultParent.GetChild(0);
			_child.parent	= null;
			Destroy(_child.gameObject);
		}
		for(; ingredientParent.childCount > 0;)
		{
			Transform _child = ingredientParent.GetChild(0);
			_child.parent	= null;
			Destroy(_child.gameObject);
		}
        for (; fryerBasketIngredientParent.childCount > 0;)
        {
            Transform _child = fryerBasketIngredientParent.GetChild(0);
            _child.parent = null;
            Destroy(_child.gameObject);
        }

        // Returns both parents to their tween start values so the next Play starts from the same
        // pose.
        resultParent.localPosition		= resultParent.GetComponent<LDFWTweenPosition>().fromValue;
		ingredientParent.localPosition	= ingredientParent.GetComponent<LDFWTweenPosition>().fromValue;

        effectList = new List<Transform>();


        base.ResetStage();
	}

	#region Cooking Stage Base Controller
	public override System.Collections.IEnumerator LoadStageStepList()
	{

		XmlDocument settingDocument = new XmlDocument();
		// The dish node is looked up by the name passed to StartStageProcedure, so that name must
		// match an element under Fryer/DishProcedure.
		settingDocument.LoadXml((Resources.Load(resourcesDirPath + "/FryerSetting") as TextAsset).ToString());

		dishProcedureData = settingDocument.SelectSingleNode("Fryer").SelectSingleNode("DishProcedure").SelectSingleNode(currentDishName);

		stageStepList = new List<StageStepDelegate>();
		// Steps are read as Step0, Step1 and so on until the first missing number; the handlers
		// read the node Step plus currentStepIndex for their attributes, so they depend on list
		// position matching the Step number.
		for(int i = 0; dishProcedureData.SelectSingleNode("Step" + i) != null; i++)
		{
			switch(dishProcedureData.SelectSingleNode("Step" + i).Attributes["type"].Value)
			{
				case "RaiseBasket":
					stageStepList.Add(RaiseFryerBasketStep);
					break;
				case "LowerBasket":
					stageStepList.Add(LowerFryerBasketStep);
					break;
				case "DragIngredient":
					stageStepList.Add(DragIngredientStep);
					break;
				case "Wait":
					stageStepList.Add(WaitForSeconds);
					break;
				case "MainProcedure":
					stageStepList.Add(MainProcedureStep);
					break;
				// An unknown type is logged and adds nothing to the list.
				default:
					Debug.LogError("Invalid step: " + dishProcedureData.SelectSingleNode("Step" + i).Attributes["type"].Value);
					break;
			}

			// Spreads the parsing over frames, one step per frame.
			yield return null;
		}
	}

	public override System.Collections.IEnumerator OnProcedureStart()
	{
		yield return StartCoroutine(base.OnProcedureStart());

        // The small boil effect shows at once; smoke and the large boiling effect start inactive.
        this.generalSmallBoilEffect = Instantiate(this.generalSmallBoilEffectPrefab.gameObject).transform;
        this.generalSmallBoilEffect.parent = this.generalParent;
        this.generalSmallBoilEffect.localPosition = new Vector3(0f, -0.098f, -0.502f);
        this.generalSmallBoilEffect.name = "SmallBoilEffect";

        this.smokeEffect = Instantiate(this.smokeEffectPrefab.gameObject).transform;
        this.smokeEffect.parent = this.generalParent;
        this.smokeEffect.localPosition = new Vector3(0f, -0.098f, -0.502f);
        this.smokeEffect.name = "SmokeEffect";
        this.smokeEffect.gameObject.SetActive(false);

        this.boilingEffect = Instantiate(this.boilingEffectPrefab.gameObject).transform;
        this.boilingEffect.parent = this.generalParent;
        this.boilingEffect.localPosition = new Vector3(0.0299f, -0.236f, -0.502f);
        this.boilingEffect.gameObject.SetActive(false);
        this.boilingEffect.name = "BoilingEffect";

        // endEffect is inherited; only its local pose is set here.
        this.endEffect.localPosition = new Vector3(-0.055f, 0.186f, -0.371f); 
        this.endEffect.localScale = new Vector3(0.5f, 0.5f, 0.15f);
        this.endEffect.localEulerAngles = new Vector3(-90f, 0f, 0f);
       
        // The empty-basket clip plays until LowerFryerBasketStep swaps it for the after-adding
        // clip.
        SwitchBeforeAddingIngredientBackgroundSound(true);
    }

	public override System.Collections.IEnumerator OnProcedureEnd()
	{
        yield return StartCoroutine(base.OnProcedureEnd());
    }

	public override void StartStageProcedure(string dishName = null)
	{
		currentDishName = dishName;

		// Without a dish name the XML lookup has nothing to select, so the stage does not start.
		if(string.IsNullOrEmpty(currentDishName))
		{
			Debug.LogError("DishName cannot be null");
			return;
		}

		base.StartStageProcedure(dishName);
	}
    #endregion

    IEnumerator MainProcedureStep()
    {
        indicationUISetController.UpdateIndex(0);
        indicationUISetController.SwitchIndicationUISetController(true);
        indicationUISetController.DisplayIndicationUI();

        XmlNode _stepData = this.dishProcedureData.SelectSingleNode("Step" + this.currentStepIndex);
        // The invariant culture makes time="2.5" read as 2.5 on any device locale.
        this.fryTime = float.Parse(_stepData.Attributes["time"].Value, CultureInfo.InvariantCulture);
        this.currentTime = 0f;

        ProgressBar.Instance.StartMove(generalParent.Find("ProgressBarPosition").position, fryTime, 1, mainCameraController.mCamera);

        // With time 3 the loop runs about 15 ticks, and _Degree climbs 0, 0.067 and so on to about
        // 0.93 on the last pass.
        while (this.currentTime < this.fryTime)
        {
            // Checked each tick, but the smoke is switched on only once.
            if(this.currentTime > 1 && !this.smokeEffect.gameObject.activeSelf)
            {
                this.smokeEffect.gameObject.SetActive(true);
            }

            for (int _j = 0; _j < this.fryerBasketIngredientParent.childCount; _j++)
            {
                fryerBasketIngredientParent.GetChild(_j).GetComponent<MeshRenderer>().material.SetFloat("_Degree", this.currentTime / this.fryTime);
            }
            yield return new WaitForSeconds(0.2f);

            this.currentTime += 0.2f;
        }
        // Pieces become kinematic so physics no longer moves them after frying.
        for (int _j = 0; _j < this.fryerBasketIngredientParent.childCount; _j++)
        {
            fryerBasketIngredientParent.GetChild(_j).GetComponent<Rigidbody>().isKinematic = true;
        }

        indicationUISetController.SwitchIndicationUISetController(false);
    }

	IEnumerator DragIngredientStep()
	{
		string ingredientPlatePath = resourcesDirPath + "/" + dishProcedureData.SelectSingleNode("Step"+ currentStepIndex).Attributes["prefab"].Value;

		// The plate prefab is loaded from the step's prefab attribute, relative to
		// Kitchen/FryerStage.
		currentIngredientPlate				= (Instantiate(Resources.Load(ingredientPlatePath) as GameObject) as GameObject).transform;

		currentIngredientPlate.parent		= ingredientParent;
		currentIngredientPlate.localPosition = Vector3.zero;

		currentIngredientPlateParent		= currentIngredientPlate.Find("IngredientParent");

		// rename ingredient component that could be drag
		for(int i = 0; i < currentIngredientPlateParent.childCount; i++)
		{
			currentIngredientPlateParent.GetChild(i).name		= currentIngredientComponenName;
		}

		// initial all ingredient part's local position, in order to bring them back to original position
		ingredientPartLocalPosition = new Vector3[int.Parse(dishProcedureData.SelectSingleNode("Step" + currentStepIndex).Attributes["partCount"].Value)];
		for(int i = 0; i< ingredientPartLocalPosition.Length; i++)
		{
			ingredientPartLocalPosition[i] = CommonFunctions.ParseToVector3(dishProcedureData.SelectSingleNode("Step" + currentStepIndex).SelectSingleNode("Part" + i).Attributes["pos"].Value);
		}

		// The same tween slides the plate in here and out again with PlayReverse below.
		LDFWTweenPosition _tweenPosition = ingredientParent.GetComponent<LDFWTweenPosition>();
		_tweenPosition.Play();
        AudioManager.Play("audio/sfx/TY00_03", AudioPlayMode.Multiple);
        yield return new WaitForSeconds(1f);

		uiController.SwitchUICollection("DragIngredientStep");

		// A successful drop moves the piece into the basket, so this loop ends once every piece
		// has left the plate.
		while(currentIngredientPlateParent.childCount > 0)
		{
			yield return null;
		}

		yield return new WaitForSeconds(1f);

		_tweenPosition.PlayReverse();
        AudioManager.Play("audio/sfx/TY00_03", AudioPlayMode.Multiple);
        yield return new WaitForSeconds(0.5f);

		(mainCameraController as FryerStageCameraController).TweenToZoomInCamera(0.5f, 0f);
        uiController.SwitchAllUICollection(false);
    }

	public void OnDragIngredientPointerDown(Vector2 screenPosition)
	{
		Ray _ray = mainCameraController.mCamera.ScreenPointToRay(screenPosition);

		RaycastHit ray;
		// The ray starts at the camera controller's transform and takes only the direction of the
		// camera ray; a drag begins only on a hit carrying the marker name.
		if(Physics.Raycast(mainCameraController.transform.position, _ray.direction, out ray) && ray.transform.name == currentIngredientComponenName)
		{
			isDraggingIngredient					= true;
			// Drag depth is 80% of the camera-to-plate distance: for example, 2.5 gives 2.0, which
			// keeps the piece in front of the plate.
			ingredientToCameraDistance				= (currentIngredientPlate.position - mainCameraController.transform.position).magnitude * 0.8f;

			ingredientOriginalPosition				= ray.transform.position;

			currentIngredient						= ray.transform;
			// Kinematic while dragged so gravity does not fight the pointer.
			currentIngredient.GetComponent<Rigidbody>().isKinematic = true;

			// Moves the piece to the pointer at once instead of waiting for the first slide.
			OnDragIngredientSlide(screenPosition);
		}
	}

	public void OnDragIngredientPointerUp(Vector2 screenPosition)
	{
		if(isDraggingIngredient)
		{
			Ray	ray		= mainCameraController.mCamera.ScreenPointToRay(screenPosition);
			RaycastHit hit;

			// Only the basket collider is tested, up to the far clip plane, so releasing over the
			// basket counts as a drop whatever lies in front of it.
			if(fryerBasketCollider.Raycast(ray, out hit, mainCameraController.mCamera.farClipPlane))
			{
				isDraggingIngredient = false;

				currentIngredient.parent				= fryerBasketIngredientParent;
				// The piece is already a child, so childCount minus one is its arrival order: the
				// first drop uses slot 0. It starts 0.2 higher so physics lets it fall into place.
				currentIngredient.localPosition			= ingredientPartLocalPosition[fryerBasketIngredientParent.childCount - 1] + new Vector3(0f, 0.2f, 0f);
                currentIngredient.GetComponent<Rigidbody>().isKinematic = false;
                // The suffix stops pointer down from matching this piece again.
                currentIngredient.name += "_Dragged";

                if (currentDishName == "TangCuPaiGu")
                    currentIngredient.localScale = new Vector3(0.33f, 0.33f, 0.33f);
                AudioManager.Play("audio/sfx/CJ06_01", AudioPlayMode.Multiple);
            }
			else
			{
                // A miss puts the piece back where the drag began, still kinematic.
                currentIngredient.GetComponent<Rigidbody>().isKinematic = true;
				currentIngredient.position = ingredientOriginalPosition;
				isDraggingIngredient = false;
			}
		}
	}

	public void OnDragIngredientSlide(Vector2 screenPosition)
	{
		if(isDraggingIngredient)
		{
			// ScreenToWorldPoint treats z as the distance in front of the camera, so the piece
			// slides at a fixed depth.
			currentIngredient.position = mainCameraController.mCamera.ScreenToWorldPoint(new Vector3(screenPosition.x, screenPosition.y, ingredientToCameraDistance));
		}
	}

	public void OnShakeBasketPointerUp(SlideInputReceiver inputReceiver)
	{
		float _distance = inputReceiver.accumulatedDistance.magnitude;
		Rect _rect = (inputReceiver.transform as RectTransform).rect;
		// A shake counts only if the slide travelled more than a tenth of the receiver's rect
		// height: over 40 for a height of 400.
		if(_distance > _rect.height * 0.1f)
		{
			ShakeFryerBasketStep();
        }
	}

	#region Fryer Stage
	/// <summary>
	/// 升起纸篮
	/// </summary>
	IEnumerator RaiseFryerBasketStep()
	{
        // The wait matches the 0.5 second tween so the sound switch comes after the basket is up.
        this.fryerBasket.GetComponent<LDFWTweenPosition>().Init(basketLowerPosition, basketRaisePosition, 0.5f, 0f);
        yield return new WaitForSeconds(0.5f);

        SwitchBeforeAddingIngredientBackgroundSound(true);
        SwitchAfterAddingIngredientBackgroundSound(false);

        // disable effect
        foreach (var item in this.effectList)
        {
            item.gameObject.SetActive(false);
        }
        this.smokeEffect.GetComponent<ParticleSystem>().Stop();

        yield return new WaitForSeconds(1f);
	}

	/// <summary>
	/// 放下纸篮
	/// </summary>
	IEnumerator LowerFryerBasketStep()
	{
		uiController.SwitchUICollection("LowerBasketStep");
		FryerStageUIMainController mainUIController = uiController as FryerStageUIMainController;

		// wait for finish
		while(!mainUIController.isBasketLowerInputReceived)
		{
			yield return null;
		}

		uiController.SwitchAllUICollection(false);
        this.fryerBasket.GetComponent<LDFWTweenPosition>().Init(basketRaisePosition, basketLowerPosition, 0.5f, 0);
        yield return new WaitForSeconds(0.5f);

        SwitchBeforeAddingIngredientBackgroundSound(false);
        SwitchAfterAddingIngredientBackgroundSound(true);
        yield return new WaitForSeconds(0.5f);

        // Reads Effect0, Effect1 and so on until the first missing number, each with its prefab,
        // local position, rotation and scale.
        for (int i = 0; dishProcedureData.SelectSingleNode("Step" + currentStepIndex).SelectSingleNode("Effect" + i) != null; i++)
        {
            // Spawned at height 100 and then reparented; the next line overwrites its position
            // under generalParent.
            Transform _effect = (Instantiate(Resources.Load(this.resourcesDirPath + "/" + dishProcedureData.SelectSingleNode("Step" + currentStepIndex).SelectSingleNode("Effect" + i).Attributes["prefab"].Value) as GameObject, new Vector3(0, 100, 0), Quaternion.identity) as GameObject).transform;
            _effect.parent = this.generalParent;
            _effect.localPosition = CommonFunctions.ParseToVector3(dishProcedureData.SelectSingleNode("Step" + currentStepIndex).SelectSingleNode("Effect" + i).Attributes["localPosition"].Value);
            _effect.localEulerAngles = CommonFunctions.ParseToVector3(dishProcedureData.SelectSingleNode("Step" + currentStepIndex).SelectSingleNode("Effect" + i).Attributes["localRotation"].Value);
            _effect.localScale = CommonFunctions.ParseToVector3(dishProcedureData.SelectSingleNode("Step" + currentStepIndex).SelectSingleNode("Effect" + i).Attributes["localScale"].Value);
            this.effectList.Add(_effect);
        }
	}

	/// <summary>
	/// Not part of the step list; each accepted swipe fires the YouZha trigger once, with its
	/// sound.
	/// </summary>
	private void ShakeFryerBasketStep()
	{
		this.fryerBasket.GetComponent<Animator>().SetTrigger("YouZha");
        AudioManager.Play("audio/sfx/CJ06_03", AudioPlayMode.Multiple);
    }

	/// <summary>
	/// 控制炒菜时间
	/// </summary>
	IEnumerator WaitForSeconds()
	{
		// Here new WaitForSeconds binds to Unity's type, not to this method, because new needs a
		// type. The step waits for the Step's time attribute, in seconds.
		yield return new WaitForSeconds(float.Parse(dishProcedureData.SelectSingleNode("Step" + currentStepIndex).Attributes["time"].Value, CultureInfo.InvariantCulture));
	}
	#endregion

	/// <summary>
	/// Starts or stops the empty-basket clip; callers pair it with the after-adding switch so one
	/// clip replaces the other.
	/// </summary>
	private void SwitchBeforeAddingIngredientBackgroundSound(bool state)
	{
		if(state)
		{
			AudioManager.Play("audio/sfx/CJ06_00", AudioPlayMode.Multiple, true);
		}
		else
		{
			AudioManager.Stop("audio/sfx/CJ06_00", true);
		}
	}

	/// <summary>
	/// Starts or stops the clip for the basket with ingredients; it is switched on when the basket
	/// is lowered and off when it is raised.
	/// </summary>
	private void SwitchAfterAddingIngredientBackgroundSound(bool state)
	{
		if(state)
		{
			AudioManager.Play("audio/sfx/CJ06_02", AudioPlayMode.Multiple, true);
		}
		else
		{
			AudioManager.Stop("audio/sfx/CJ06_02", true);
		}
	}
}
