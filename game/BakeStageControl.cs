/*
 * Runs the oven baking stage. StartStage switches to a kitchen camera, sends the oven's Progress
 * events to the ingredient's IBakeProgress, spawns the dish's ingredient prefab on the tray and
 * starts OperationCoroutine. That coroutine waits for the ingredient's Pre process before starting
 * the oven. Once started, Update polls oven.OperationCompleted. StageOverCoroutine then runs the
 * Post process, plays the sound and effect, and reports through Util.StageComplete and the stored
 * callback.
 */
using System.Collections;
using System.Collections.Generic;
using DraveTia;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 烘焙阶段流程控制
/// </summary>
public class BakeStageControl : MonoBehaviour, CookingStageInterface
{
	[SerializeField] private Oven oven;
	[SerializeField] private ParticleSystem completeFx;
	
	private GameObject ingredient;
	private Camera cam;
	private UnityAction onComplete;
	private bool started;
	private bool end;

	public bool isFinalStage { get; set; }
	
	public void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
	{
		started = false;
		end = false;
		onComplete = OnCompleteCallBack;
		cam = KSingleton<GKitchen>.Instance.GetCamera("烤箱");
		CameraUtil.SetCamera(Camera.main, cam);
		
		oven.Progress += OnProgress;

		var ingredientName = type.ToString();
		Debug.Log(ingredientName);
		// The prefab path is the dish type's enum name under Kitchen/BakeStage/Ingredient/, so a
		// type named X loads Kitchen/BakeStage/Ingredient/X; Resources.Load gives null when no
		// asset is there, and then nothing is instantiated.
		var ingredientPrefab = Resources.Load<GameObject>("Kitchen/BakeStage/Ingredient/"+ingredientName);
		if (ingredientPrefab != null)
		{
			ingredient = Instantiate(ingredientPrefab);
			ingredient.transform.SetParent(oven.tray.transform, false);
			ingredient.transform.localPosition = Vector3.zero;
		}
		
		StartCoroutine(OperationCoroutine());
		started = true;
	}

	private void OnProgress(object sender, ProgressEventArgs e)
	{
		var bp = ingredient != null ? ingredient.GetComponent<IBakeProgress>() : null;
		if (bp != null)
		{
			bp.BakeProgress(e.progress);
		}
	}

	private void Update()
	{
		if(!started || end)
			return;
		
		if (oven.OperationCompleted)
		{
			// Setting end first means StageOverCoroutine is started only once, even if
			// OperationCompleted is still true on later frames.
			end = true;
			StartCoroutine(StageOverCoroutine());
		}
	}

	IEnumerator OperationCoroutine()
	{
		oven.Open(true);
		//放入材料到烤箱
		var p = ingredient != null ? BakeProcessBase.FindByPlace(ingredient, BakeProcessBase.ProcessPlace.Pre) : null;
		if (p != null)
		{
			p.StartProcess();
			while (!p.Complete)
				yield return null;
		}

		oven.closeTour.SetActive(true);
		
		oven.StartOperation();
	}

	IEnumerator StageOverCoroutine()
	{
		var op = ingredient != null ? BakeProcessBase.FindByPlace(ingredient, BakeProcessBase.ProcessPlace.Post) : null;
		if (op != null)
		{
			op.StartProcess();
			while (!op.Complete)
				yield return null;
		}

		yield return new WaitForSeconds(0.8f);
		AudioManager.Play("audio/sfx/TY00_02");
		completeFx.Play();
		yield return new WaitForSeconds(2f);
		Util.StageComplete(delegate
		{
			onComplete();
		},isFinalStage);
	}
	
	public void CleanUp()
	{
		oven.CleanUp();
		completeFx.Stop();
	}
} //ended class
