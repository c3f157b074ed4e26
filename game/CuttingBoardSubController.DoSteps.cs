/*
 * Coroutines that run the stages of a cutting-board cooking step, each configured from the XML
 * node named "Step" plus currentStepIndex in ingredientData. DoStep0 waits for brush strokes and
 * slices the ingredient with a plane. DoStep1 hands shredding to a
 * CuttingBoardShredIngredientController and polls it until it reports finished. DoStep2 waits on
 * the ingredient's animator state and the isQuRen flag. DoStep3 lets the player drag the pieces
 * under ingredientComponentParent into the container plate. DoStep4 stores an inactive copy of the
 * container under ingredientResultCacheParent, and DoStep5 lays those cached copies out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using System.Xml;
using System.Globalization;
using DraveTia;

public partial class CuttingBoardSubController : CookingStageBaseController
{
	/// <summary>
	/// Runs targetChopCount plane cuts, one per completed brush stroke, then sends the tool and the
	/// remaining piece away and settles the loose slices.
	/// </summary>
	IEnumerator DoStep0()//toumingshuang
	{
		CuttingBoardReset();
		count = 0;
		// For example, currentStepIndex 3 selects "Step3". If that node or any attribute read
		// below is absent, the access throws.
		XmlNode node_Step_BianShi = ingredientData.SelectSingleNode(string.Concat("Step", this.currentStepIndex));
		
		oriScale = currentIngredient.localScale;
		bigScale = CommonFunctions.ParseToVector3(node_Step_BianShi.Attributes["bigScale"].Value);

		//------------------
		targetCutCount = int.Parse(node_Step_BianShi.Attributes["targetChopCount"].Value);
		// The tool is created at (0,100,0) and then parented under generalParent, so the scale and
		// rotation set next are relative to that parent.
		brushTool =
			(Object.Instantiate(Resources.Load(resourcesParentDirPath + "/" + node_Step_BianShi.SelectSingleNode("Tool").Attributes["prefab"].Value),new Vector3(0,100,0),Quaternion.identity) as GameObject).transform;
		brushTool.parent = generalParent;
		brushTool.localScale = CommonFunctions.ParseToVector3(node_Step_BianShi.SelectSingleNode("Tool").Attributes["localScale"].Value);
		brushTool.localEulerAngles =
			CommonFunctions.ParseToVector3(node_Step_BianShi.SelectSingleNode("Tool").Attributes["localRotation"].Value);
		
		// The tween node is optional. When it is present, the sound plays after 0.2×time and the
		// loop starts after a further 0.9×time. With time 1, the sound plays at 0.2 s and the loop
		// starts at 1.1 s.
		if (node_Step_BianShi.SelectSingleNode("Tool").SelectSingleNode("LDFWTweenPosition")!=null)
		{
			brushTool.gameObject.AddComponent<LDFWTweenPosition>().InitAutoDestroyComponent(
				CommonFunctions.ParseToVector3(node_Step_BianShi.SelectSingleNode("Tool").SelectSingleNode("LDFWTweenPosition").Attributes["from"].Value),
				CommonFunctions.ParseToVector3(node_Step_BianShi.SelectSingleNode("Tool").SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value),
				float.Parse(node_Step_BianShi.SelectSingleNode("Tool").SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture),
				float.Parse(node_Step_BianShi.SelectSingleNode("Tool").SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture),true);
			yield return new WaitForSeconds(float.Parse(node_Step_BianShi.SelectSingleNode("Tool").SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture)*0.2f);
			AudioManager.Play("audio/sfx/CJ03_01", AudioPlayMode.Multiple);
			yield return new WaitForSeconds(float.Parse(node_Step_BianShi.SelectSingleNode("Tool").SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture)*0.9f);
		}
		
		//如果检测到鼠标从上滑下来
		
		
		controller = currentIngredient.gameObject.AddComponent<BrushInputController>();
		controller.isTopReached = true;
		controller.h = float.Parse(node_Step_BianShi.Attributes["h"].Value, CultureInfo.InvariantCulture);
		uiController.SwitchAllUICollection(false);
		uiController.SwitchUICollection("BrushStep");
		indicationUISetController = CuttingBoardStageUIMainController.instance.brushUIInputReceiver.transform.parent.GetComponent<IndicationUISetController>();
		indicationUISetController.DisplayIndicationUI(0);
		indicationUISetController.SwitchIndicationUISetController(true);
		//初始化距离
		starPosition=Camera.main.WorldToScreenPoint(currentIngredient.position);
		endPosition = Camera.main.WorldToScreenPoint(new Vector3(1.5796f,0.672f,0.6059998f));
		distance = Mathf.Abs(starPosition.y - endPosition.y);
		

		// The empty object only carries the mid point. Tip, end and mid are the three points that
		// define the cut plane.
		GameObject ingredientMid = new GameObject();
		ingredientMid.transform.parent = generalParent;
		ingredientMidTransform = ingredientMid.transform;
		
		
		ingredientTipTransform.localPosition = CommonFunctions.ParseToVector3(node_Step_BianShi.Attributes["tipPosition"].Value);
		ingredientEndTransform.localPosition = CommonFunctions.ParseToVector3(node_Step_BianShi.Attributes["endPosition"].Value);
		ingredientMidTransform.localPosition = CommonFunctions.ParseToVector3(node_Step_BianShi.Attributes["midPosition"].Value);

		// Each pass waits until the controller sets isBottomReached. A failed split still counts
		// toward targetCutCount because it ends with continue.
		for (int i = 0; i < targetCutCount; i++)
		{
			while (!controller.isBottomReached)
			{
				yield return null;
			}
			uiController.SwitchAllUICollection(false);
			//准备切
			Vector3 originalPosition = currentIngredient.localPosition;
			Vector3 originalRotation = currentIngredient.localEulerAngles;
			controller.isBottomReached = false;
			controller.isCut = true;

			// The normal is the normalized cross product of (tip−end) and (tip−mid), and the plane
			// passes through the tip. If the three points are collinear, the cross product is zero
			// and there is no usable normal.
			Plane [] planes = new Plane[1];
			planes[0] =
				new Plane(Vector3.Normalize(Vector3.Cross(ingredientTipTransform.position - ingredientEndTransform.position,
					ingredientTipTransform.position - ingredientMidTransform.position)), ingredientTipTransform.position);



			// Without a ShatterTool, the pass does nothing after clearing isBottomReached, and
			// isCut stays true.
			if (currentIngredient.GetComponent<ShatterTool>() != null)
			{
				Transform parent = currentIngredient.parent;
				GameObject[] ingredients =
					currentIngredient.GetComponent<ShatterTool>().SplitIngredient(planes);
				// A null result restores the brush UI and clears isCut so another stroke can be
				// made.
				if (ingredients==null)
				{
					Debug.Log("list is null");
					controller.isCut = false;
					uiController.SwitchUICollection("BrushStep");
					continue;
				}
				
				// cutCount is a field and is not reset by this method, so names keep counting.
				// Starting at 4, a two-piece split produces "C4" and "C5".
				foreach (GameObject ing in ingredients)
				{
					ing.transform.parent = parent;
					ing.transform.name = "C" + cutCount;
					cutCount++;
				}

				// With two pieces, the first is destroyed and the last one becomes the new
				// currentIngredient.
				if (ingredients.Length == 2)
				{
					Destroy(ingredients[0]);
				}
				Destroy(currentIngredient.gameObject);
				//新的切片
				currentIngredient = ingredients[ingredients.Length - 1].transform;
				// This assumes the kept piece carries a BrushInputController. If it does not,
				// controller is null and the next line throws.
				controller = currentIngredient.gameObject.GetComponent<BrushInputController>();
				controller.h = float.Parse(node_Step_BianShi.Attributes["h"].Value, CultureInfo.InvariantCulture);
				ingredients[ingredients.Length - 1].transform.localPosition = originalPosition;
				ingredients[ingredients.Length - 1].transform.localEulerAngles = originalRotation;
				
				
				// d grows by 0.02 with each successful cut: 0.02 after the first, 0.06 after the
				// third.
				controller.d = 0.02f * (i+1);
				
				
				uiController.SwitchUICollection("BrushStep");
				AudioManager.Play("audio/sfx/CJ03_10", AudioPlayMode.Multiple);
				
				// The slice prefab is loaded from the fixed "Kitchen/CuttingBoardStage/" folder,
				// not from resourcesParentDirPath.
				string shuang_id = node_Step_BianShi.Attributes["prefab"].Value;
				//生成随机切片
				Transform shuang = Resources.Load<Transform>("Kitchen/CuttingBoardStage/" + shuang_id);
				var shuangInstance = Instantiate(shuang);

				// The integer Random.Range excludes its upper bound, so the yaw runs from -20 to
				// 59 degrees. The drop position uses a fixed x and y with a random z.
				var randomX= Random.Range(-0.05f, 0.04f);
				var randomY = Random.Range(-0.097f, 0.01f);
				var randomRotate = Random.Range(-20, 60);

				shuangInstance.parent = ingredientComponentParent;
				shuangInstance.localPosition = new Vector3(-0.077f,0.04f,randomY);
				shuangInstance.localRotation = Quaternion.Euler(new Vector3( 180, randomRotate, 180));

				// Each child must have a Rigidbody. Turning isKinematic off lets the slice pieces
				// fall under physics.
				for (int s = 0; s < shuangInstance.childCount; s++)
				{
					shuangInstance.GetChild(s).GetComponent<Rigidbody>().isKinematic = false;
				}

				controller.isCut = false;
			}
		}
		uiController.SwitchAllUICollection(false);
		//下一个步骤放到中间
		brushTool.DOMove(new Vector3(2.2f, 1.37f, 0.581f), 1f).SetDelay(0.2f);
		currentIngredient.DOMove(new Vector3(2.2f, 1.37f, 0.581f), 1f).SetDelay(0.2f);
		yield return new WaitForSeconds(0.3f);
		
		Destroy(brushTool.gameObject);
		// Only the first six children are visited, so at least six must exist. Slices with
		// children are frozen, and empty ones are destroyed. Destroy is deferred, so GetChild
		// indices stay stable inside this loop.
		for (int i1 = 0; i1 < 6; i1++)
		{
			if (ingredientComponentParent.GetChild(i1).childCount!=0)
			{
				for (int j = 0; j < ingredientComponentParent.GetChild(i1).childCount; j++)
				{
					ingredientComponentParent.GetChild(i1).GetChild(j).GetComponent<Rigidbody>().isKinematic = true;
				}
			}
			else
			{
				Destroy(ingredientComponentParent.GetChild(i1).gameObject);
			}
		}
	}
	
	/// <summary>
	/// Spawns the shredding container, lets the shred controller run until it reports finished,
	/// then removes the ingredient and lifts the container away.
	/// </summary>
	IEnumerator DoStep1()//SiRou ShredIngredient
	{
		
		CuttingBoardReset();
		//设定数据
		XmlNode node_Step_BianShi = ingredientData.SelectSingleNode(string.Concat("Step", this.currentStepIndex));
		XmlNode node_Step_SiRou = node_Step_BianShi.SelectSingleNode("ShredIngredient");

		
		//先加载砧板生成刮出来的肉和Cullider
		Transform container = (Instantiate(Resources.Load(resourcesParentDirPath+"/CaSiQi"),
			new Vector3(0, 100, 0), Quaternion.identity) as GameObject).transform;
		container.parent = generalParent;
		
		container.localPosition =
			new Vector3(-0.066f, 0.081f, -0.025f);
		container.localEulerAngles =
			new Vector3(315,147,357);
		
		yield return null;
		
		int slideCount = int.Parse(node_Step_BianShi.Attributes["slideCount"].Value);
		int shredCount = int.Parse(node_Step_BianShi.Attributes["shredCount"].Value);
		Vector3 bounds = currentIngredient.GetComponent<MeshCollider>().bounds.size;

		
		ingredientTipTransform.localPosition = CommonFunctions.ParseToVector3(node_Step_BianShi.Attributes["tipPosition"].Value);
		ingredientEndTransform.localPosition = CommonFunctions.ParseToVector3(node_Step_BianShi.Attributes["endPosition"].Value);

		var si = gameObject.AddComponent<CuttingBoardShredIngredientController>();
		// Reset receives the world heights of the tip and end markers, the two counts, the parent
		// for the shreds, the container's CutPointParent, the ingredient and its ShredIngredient
		// node.
		si.Reset(ingredientTipTransform.position.y,ingredientEndTransform.position.y,
			shredCount,slideCount,ingredientComponentParent,container.Find("CutPointParent"),currentIngredient,node_Step_BianShi.SelectSingleNode("ShredIngredient"));
		
		// Polling every 0.5 s means the finish can be noticed up to half a second late.
		while (!si.isShreddingFinished)
		{
			yield return new WaitForSeconds(0.5f);
		}
		
		si.DestroyCurrentIngredient();
		
		// The container rises by one unit over 0.5 s. The wait below matches that duration.
		container.gameObject.AddComponent<LDFWTweenPosition>().InitAutoDestroyGO(container.localPosition,container.localPosition + new Vector3(0,1,0),0.5f,0f,true);
		
		yield return new WaitForSeconds(0.5f);
		
	}
	
	/// <summary>
	/// Checks every frame. The tool is spawned once the animator enters the named hold state, and
	/// the loop exits when isQuRen becomes true, which is set outside this method.
	/// </summary>
	IEnumerator DoStep2()
	{
		
		CuttingBoardReset();
		
		//两侧滑块一起出来
		uiController.SwitchAllUICollection(false);
		uiController.SwitchUICollection("HandleStep");
		indicationUISetController = CuttingBoardStageUIMainController.instance
			.handleUIInputReceiver.transform.parent.GetComponent<IndicationUISetController>();
		indicationUISetController.DisplayIndicationUI(0);
		indicationUISetController.SwitchIndicationUISetController(true);

		Animator anim = currentIngredient.GetComponent<Animator>();
		while (true)
		{
			// The cutTool == null guard keeps the tool from being spawned again on later frames
			// while the state persists.
			if (anim.GetCurrentAnimatorStateInfo(0).IsName("1XR_quke_2按住") && cutTool == null)
			{
				if (OnLeftSlider!=null)
				{
					AudioManager.Play("audio/sfx/CJ17_01_01", AudioPlayMode.Multiple);
					OnLeftSlider.Invoke();
				}
				isQuTou = true;

				// The node is looked up again here rather than stored, using the same Step name as
				// the other stages.
				var node_Step_Plate = ingredientData.SelectSingleNode(string.Concat("Step", this.currentStepIndex));
				
				cutTool =
					(Object.Instantiate(Resources.Load(resourcesParentDirPath + "/" + node_Step_Plate.SelectSingleNode("Tool").Attributes["prefab"].Value),new Vector3(0,100,0),Quaternion.identity) as GameObject).transform;
				cutTool.parent = generalParent;
				cutTool.GetChild(0).GetChild(0).gameObject.SetActive(false);//关闭收音饰条
						
				cutTool.parent = generalParent;
				cutTool.localPosition = CommonFunctions.ParseToVector3(node_Step_Plate.SelectSingleNode("Tool").Attributes["localPosition"].Value);
				cutTool.localScale =
					CommonFunctions.ParseToVector3(node_Step_Plate.SelectSingleNode("Tool").Attributes["localScale"].Value);
				cutTool.localEulerAngles =
					CommonFunctions.ParseToVector3(node_Step_Plate.SelectSingleNode("Tool").Attributes["localRotation"].Value);
			}

			if (isQuRen)
			{
				break;
			}
			yield return null;
		}
		
		// The final-slider event and its sound fire only if the event has subscribers.
		if (OnFinalSlider!=null)
		{
			OnFinalSlider.Invoke();
			AudioManager.Play("audio/sfx/CJ17_01_02", AudioPlayMode.Multiple);
		}
	}
	
	/// <summary>
	/// Builds the result dish, shows an optional end effect, and waits until every piece has been
	/// dragged onto the container. If the player is idle, a hint animation replays every 3 s.
	/// </summary>
	IEnumerator DoStep3()
	{
		yield return new WaitForSeconds(0.5f);

		var node_Step =
			ingredientData.SelectSingleNode(string.Concat("Step", this.currentStepIndex));
		var node_Step0 =
			ingredientData.SelectSingleNode("Step0");


		// The result prefab is loaded only when the step has no useChoppedModel attribute.
		if (node_Step.Attributes["useChoppedModel"]==null)
		{
			LoadResultingIngredientDish(node_Step.Attributes["resultPrefab"].Value);
		}

		// The container tween is skipped for a Step0 prefab of "XiaPlate", except when
		// currentStepIndex is 2.
		if (node_Step0.Attributes["prefab"].Value != "XiaPlate" || currentStepIndex==2 )
		{
			ingredientContainer.GetComponent<LDFWTweenPosition>().Play();
		}
		
		
		PlaySound("TY00_03");
		effect = null;
		// effect is cleared first so the Destroy below targets only an effect made during this
		// call.
		if (node_Step.SelectSingleNode("EndEffect")!=null)
		{
			effect = Object.Instantiate(endEffectPrefab,new Vector3(0,100,0),Quaternion.identity);
			effect.transform.parent = endEffect.parent;
			effect.transform.localPosition =
				CommonFunctions.ParseToVector3(node_Step.SelectSingleNode("EndEffect").Attributes["localPosition"].Value);
			effect.transform.localScale =
				new Vector3(1, 0.7f, 0.4399855f);
			effect.transform.localEulerAngles =
				CommonFunctions.ParseToVector3(node_Step.SelectSingleNode("EndEffect").Attributes["localRotation"]
					.Value);
		}

		

		uiController.SwitchAllUICollection(false);
		uiController.SwitchUICollection("DragStep");
		
		ingredientComponentParent.localPosition = Vector3.zero;
		ingredientComponentParent.localScale = Vector3.one;
		// Each piece dropped on the container's collider moves into the container's plate.
		Collider containerCollider = ingredientContainer.Find("Colliders").GetComponentInChildren<Collider>();
		// Each handler reparents its own part into the plate, which removes it from
		// ingredientComponentParent and drives the loop below toward zero children.
		foreach (Transform part in ingredientComponentParent)
		{
			IngredientDragDropArea area = part.gameObject.AddComponent<IngredientDragDropArea>();
			area.targetRegion = containerCollider;
			area.OnDrop += (sender, e) => area.transform.SetParent(ingredientContainerPlate);
		}
		float _timer = 0;
		// The timer counts idle seconds. At 3 s the plate's position and rotation tweens replay
		// and the timer restarts at 0.
		while (ingredientComponentParent.childCount > 0)
		{
			yield return null;
			
			_timer += Time.deltaTime;
			if (_timer >= 3)
			{
				AudioManager.Play("audio/sfx/CJ03_03", AudioPlayMode.Multiple);
				ingredientContainerPlate.GetComponent<LDFWTweenPosition>().Play();
				ingredientContainerPlate.GetComponent<LDFWTweenRotation>().Play();
				_timer = 0;
			}
		}

		uiController.SwitchAllUICollection(false);

		Object.Destroy(effect);
		
		yield return new WaitForSeconds(0.5f);

		// The reverse tween is skipped for TuSi, and for XiaPlate on every step except 14.
		if (node_Step0.Attributes["prefab"].Value=="TuSi" || (node_Step0.Attributes["prefab"].Value=="XiaPlate" && currentStepIndex!=14))
		{
		}
		else
		{	
			ingredientContainer.GetComponent<LDFWTweenPosition>().PlayReverse();
		}
		
		PlaySound("TY00_03");
		yield return new WaitForSeconds(0.5f);
		
		// The component parent's transform is reset so the next stage starts from zero offset,
		// unit scale and no rotation.
		ingredientComponentParent.localPosition = Vector3.zero;
		ingredientComponentParent.localScale = Vector3.one;
		ingredientComponentParent.localEulerAngles = Vector3.zero;
	}

	/// <summary>
	/// Clones the container, removes its colliders, physics and tweens, and keeps the clone
	/// inactive as the last child of ingredientResultCacheParent for DoStep5 to lay out.
	/// </summary>
	IEnumerator DoStep4()
	{
		
		yield return new WaitForSeconds(1);
		GameObject effect_container = Instantiate(ingredientContainer.gameObject, ingredientContainer.position, Quaternion.identity);
		Destroy(effect_container.transform.Find("Colliders").gameObject);
		Destroy(effect_container.GetComponent<LDFWTweenBase>());
		// Find("IngredientParent") runs on every pass. Destroy is deferred, so the child count
		// does not change during this loop.
		for (int i = 0; i < effect_container.transform.Find("IngredientParent").childCount; i++)
		{
			Transform child = effect_container.transform.Find("IngredientParent").GetChild(i);
		    Destroy(child.GetComponent<Rigidbody>());
		    Destroy(child.GetComponent<Collider>());
		}

		effect_container.transform.parent = ingredientResultCacheParent;
		effect_container.transform.SetAsLastSibling();
		effect_container.SetActive(false);
		Destroy(effect_container.GetComponent<LDFWTweenPosition>());
		Destroy(effect_container.transform.Find("IngredientParent").GetComponent<LDFWTweenPosition>());
		Destroy(effect_container.transform.Find("IngredientParent").GetComponent<LDFWTweenRotation>());
	}

	/// <summary>
	/// Arranges up to five cached results in fixed slots on the container, sliding them in one
	/// after another.
	/// </summary>
	IEnumerator DoStep5()
	{
		yield return new WaitForSeconds(0.5f);

		var positionArray = new List<Vector3>();
		// Slot layouts exist only for one to five cached results. For any other count,
		// positionArray stays empty.
		if (ingredientResultCacheParent.childCount == 1)
		{
			positionArray.Add(new Vector3(-0.027f, -0.066f, -0.044f));
		}
		else if (ingredientResultCacheParent.childCount == 2)
		{
			positionArray.Add(new Vector3(-0.136f, -0.066f, -0.044f));
			positionArray.Add(new Vector3(0.111f, -0.066f, -0.044f));
		}
		else if (ingredientResultCacheParent.childCount == 3)
		{
			positionArray.Add(new Vector3(-0.136f, -0.066f, -0.15f));
			positionArray.Add(new Vector3(-0.015f, -0.066f, 0.051f));
			positionArray.Add(new Vector3(0.111f, -0.066f, -0.15f));
		}
		else if (ingredientResultCacheParent.childCount == 4)
		{
			positionArray.Add(new Vector3(-0.136f, -0.066f, -0.15f));
			positionArray.Add(new Vector3(-0.136f, -0.066f, 0.08f));
			positionArray.Add(new Vector3(0.111f, -0.066f, -0.15f));
			positionArray.Add(new Vector3(0.111f, -0.066f, 0.08f));
		}
		else if (ingredientResultCacheParent.childCount == 5)
		{
			positionArray.Add(new Vector3(-0.229f, -0.066f, -0.15f));
			positionArray.Add(new Vector3(-0.229f, -0.066f, 0.08f));
			positionArray.Add(new Vector3(-0.015f, -0.066f, -0.029f));
			positionArray.Add(new Vector3(0.189f, -0.066f, -0.15f));
			positionArray.Add(new Vector3(0.189f, -0.066f, 0.08f));
		}
		
		float delayInterval = 0.2f;
		float tweenTime = 0.7f;
		XmlNode node_Step0 =
			ingredientData.SelectSingleNode("Step0");
		// For TuSi, only the container itself tweens, from the first cached child's local position
		// to the first slot.
		if (node_Step0.Attributes["prefab"].Value == "TuSi")
		{
			ingredientContainer.gameObject.AddComponent<LDFWTweenPosition>().InitAutoDestroyComponent(ingredientResultCacheParent.GetChild(0).localPosition,
				positionArray[0], tweenTime, 0,true);
		}
		else
		{
			ingredientResultCacheParent.gameObject.SetActive(true);
			// At most five results are animated. Each one starts from the same point at 0.8 scale,
			// delayed by 0.2 s per index.
			for (int i = 0; i < Mathf.Min(ingredientResultCacheParent.childCount,5); i++)
			{
				ingredientResultCacheParent.GetChild(i).localPosition = new Vector3(0.691f, -0.017f, 0.136f);
				ingredientResultCacheParent.GetChild(i).localScale = Vector3.one * 0.8f;
				ingredientResultCacheParent.GetChild(i).gameObject.SetActive(true);
				ingredientResultCacheParent.GetChild(i).gameObject.AddComponent<LDFWTweenPosition>().InitAutoDestroyComponent(ingredientResultCacheParent.GetChild(i).localPosition,
					positionArray[i], tweenTime, i * delayInterval, true);

				// The last animated item plays CJ03_07 and the earlier ones play CJ03_08, each
				// timed to its own start delay.
				if (i == Mathf.Min(ingredientResultCacheParent.childCount, 5) - 1)
				{
					PlaySound("CJ03_07", i * delayInterval);
				}
				else
				{
					PlaySound("CJ03_08", i * delayInterval);
				}
			}
		}

		// The wait covers every tween. With three results it is 0.7 + 3×0.2 = 1.3 s, while the
		// last tween ends at 0.4 + 0.7 = 1.1 s.
		yield return new WaitForSeconds(tweenTime + ingredientResultCacheParent.childCount * delayInterval);
	}
}
