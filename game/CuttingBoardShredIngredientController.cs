/*
 * Lets the player drag an ingredient up and down along a shredder. Each time a downward drag
 * reaches the lower bound, the ingredient is split by a plane, the lower piece is discarded, the
 * upper piece is lowered and becomes current, and shred prefabs configured by XML attributes are
 * spawned. Reset must run before any pointer event, since it sets the bounds, targets, parents and
 * the measured ingredient size. The canShred flag allows one cut per down stroke until the drag
 * climbs back to the upper bound. isShreddingFinished turns true once the slide count reaches its
 * target.
 */
using UnityEngine;
using System.Xml;
using UnityEngine.EventSystems;

/// <summary>
/// Shred Ingredient by drag it on shredder.
/// </summary>
public class CuttingBoardShredIngredientController : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
{
	//The current ingredient.
	public Transform currentIngredient;
	public float yUpperBound, yLowerBound;

	// Targets.
	private int targetShredCount, targetSlideCount;
	private Transform cutPointParent;
	private Vector3 ingredientSize;
	private XmlNode shredPrefabData;
	private string resourcesParentDirPath = "Kitchen/CuttingBoardStage";
	//The parent of the shredded prefabs.
	private Transform ingredientComponentParent;

	//The current slide completion state.
	private int currentSlideCount = 0;

	// Pointer down.
	private bool isPointerDown = false;
	// Distance to camera to convert mouse position to world position.
	private float distanceToCamera;
	private float draggingYOffset;

	//This flag is to avoid cutting multiple times in one slide down.
	private bool canShred = true;

	//Completion state.
	public bool isShreddingFinished
	{
		get
		{
			// Before Reset, or with a target of zero, both counts are 0, so this already reports
			// finished.
			return currentSlideCount >= targetSlideCount;
		}
	}

	public void Reset(float upBound, float lowBound, int shred, int slide, Transform componentParent, Transform shredderCutpointParent, Transform ingredient, XmlNode shredData)
	{
			yUpperBound = upBound;
			yLowerBound = lowBound;
			targetShredCount = shred;
			targetSlideCount = slide;
			cutPointParent = shredderCutpointParent;
			currentIngredient = ingredient;
			// Each new upper split made in ShredIngredient gets this same parent.
			currentIngredient.parent = CuttingBoardSubController.instance.generalParent;
			shredPrefabData = shredData;
			
			ingredientComponentParent = componentParent;
			// Measured once and never updated after cuts, so every cut height and lowering step
			// uses the original ingredient's height.
			ingredientSize = currentIngredient.GetComponent<MeshCollider>().bounds.size;
		}

		public void OnPointerDown(PointerEventData eventData)
		{
				Ray camRay = CuttingBoardCameraController.instance.mCamera.ScreenPointToRay(new Vector3(eventData.position.x, eventData.position.y, 
					CuttingBoardCameraController.instance.mCamera.farClipPlane));
				RaycastHit hit;

				// A drag only begins when the press hits the current ingredient's collider;
				// otherwise isPointerDown stays false and OnDrag does nothing.
				if (currentIngredient.GetComponent<Collider>().Raycast(camRay, out hit, 
                       				CuttingBoardCameraController.instance.mCamera.farClipPlane))
				{
					isPointerDown = true;
					// Keeping this depth and the grab offset lets OnDrag project the pointer at
					// the same distance without the ingredient jumping to the cursor.
					distanceToCamera = (CuttingBoardCameraController.instance.transform.position - hit.point).magnitude;
					draggingYOffset = currentIngredient.position.y - hit.point.y;
				}
			}

			public void OnPointerUp(PointerEventData eventData)
			{
				if (isPointerDown)
				{
					isPointerDown = false;
				}
			}

			public void OnDrag(PointerEventData eventData)
			{
				if (isPointerDown)
				{
					Vector3 worldPosition = CuttingBoardCameraController.instance.mCamera.ScreenToWorldPoint(new Vector3(eventData.position.x, eventData.position.y, 
						distanceToCamera)) + new Vector3(0, draggingYOffset, 0);
					currentIngredient.position = new Vector3(currentIngredient.position.x, worldPosition.y, currentIngredient.position.z);
					// Only y follows the pointer, clamped to the bounds; the checks below use the
					// unclamped y, so overshooting a bound still counts.
					currentIngredient.position = new Vector3(currentIngredient.position.x, Mathf.Clamp(worldPosition.y, yLowerBound, yUpperBound), currentIngredient.position.z);
					if(worldPosition.y <= yLowerBound && canShred)
					{
						ShredIngredient();
					}
					else if(worldPosition.y >= yUpperBound && !canShred)
					{
						// Reaching the top re-arms the next cut.
						canShred = true;
					}
				}
			}

			//Start shredding (splitting).
			private void ShredIngredient()
			{
				// Fraction (slide+2)/(target+3): with a target of 3, slide 0 cuts a third of the
				// way up the stored height, slide 2 two thirds.
				float cutHeight = Mathf.Lerp(currentIngredient.position.y - ingredientSize.y / 2, currentIngredient.position.y 
					+ ingredientSize.y / 2, (currentSlideCount + 2) / ((float)(targetSlideCount + 3)));
				cutPointParent.position = new Vector3(cutPointParent.position.x, cutHeight, cutPointParent.position.z);

				// In a Unity Plane built from three points, their order sets the normal's
				// direction.
				Plane cutPlane = new Plane(cutPointParent.Find("CutPoint0").position, cutPointParent.Find("CutPoint2").position, 
					cutPointParent.Find("CutPoint1").position);
				GameObject[] splits = currentIngredient.GetComponent<ShatterTool>().SplitIngredient(new Plane[]{cutPlane});
				if (splits != null && splits.Length > 1)
				{
					// With a height of 0.6 and a target of 3 this is 0.1; both bounds drop by it,
					// keeping the drag range the same length.
					float lowerFauxIngredientHeight = ingredientSize.y / (targetSlideCount + 3f);

					//Destory lower ingredient.
					Destroy(splits[0]);
					//Create a new ingredient that is lowered a bit due to having been 
					//cut off.
					Transform tempParent = currentIngredient;
					currentIngredient = splits[1].transform;
					currentIngredient.parent = CuttingBoardSubController.instance.generalParent;
					currentIngredient.position = new Vector3(tempParent.position.x,
						tempParent.position.y - lowerFauxIngredientHeight,
						tempParent.position.z
					);

					yUpperBound -= lowerFauxIngredientHeight; 
					yLowerBound -= lowerFauxIngredientHeight;
					currentSlideCount ++;

					// Destroyed only after its position was copied to the new piece.
					Destroy(tempParent.gameObject);

					for (int i = 0; i < targetShredCount; ++i)
					{
						// Each successful cut spawns targetShredCount shreds, all placed by the
						// same XML attributes after reparenting.
						Transform currentShred = (Instantiate(Resources.Load(resourcesParentDirPath + "/" +
						                                                     shredPrefabData.Attributes["prefab"].Value), new Vector3(0, 100, 0),
						                                      Quaternion.identity) as GameObject).transform;
						currentShred.parent = ingredientComponentParent;

						//Apply configs.
						currentShred.localPosition = CommonFunctions.ParseToVector3(shredPrefabData.Attributes["localPosition"].Value);
						currentShred.localScale = CommonFunctions.ParseToVector3(shredPrefabData.Attributes["localScale"].Value);
						currentShred.localEulerAngles = CommonFunctions.ParseToVector3(shredPrefabData.Attributes["localRotation"].Value);

						currentShred.GetComponent<Rigidbody>().isKinematic = bool.Parse(shredPrefabData.Attributes["isKinematic"].Value);
					}
				}
				else
				{
					Debug.LogError("Cut failed");
				}
				// Cleared even when the cut fails, so a retry needs a trip back to the upper
				// bound.
				canShred = false;
			}

			//Destory the current ingredient.
			public void DestroyCurrentIngredient()
			{
				// Slides the ingredient 1 unit along local x over 0.5 seconds, then removes it and
				// this component.
				currentIngredient.gameObject.AddComponent<LDFWTweenPosition>().InitWithEndEvent(currentIngredient.localPosition, 
					currentIngredient.localPosition + new Vector3(1, 0, 0), 0.5f, 0.0f, () => {
					Destroy(currentIngredient.gameObject);
					Destroy(this);}, true);
			}
		}
