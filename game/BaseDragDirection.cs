/*
 * Classifies a drag into one of four screen directions, once per drag. DragBegin records the
 * starting mouse position. OnDraging waits until the pointer has moved more than distan in
 * viewport units. CheckDire then picks the dominant axis, and Direction is called once with the
 * result for subclasses to act on.
 */
using UnityEngine;

public abstract class BaseDragDirection : BaseDrag
{
	private Vector3 startMousPosi;
	public float distan = 0.1f;
	public BaseDragDiretionEnum direction;//方向
	/// <summary>
	/// Reset in DragBegin and set once a direction has been reported, so the remaining frames of
	/// the same drag skip the check.
	/// </summary>
	private bool thisDirection;//方向只检查一次

	private void Start()
	{
		base.Start();
	}
	private void Update()
	{
		base.Update();
	}
	public override void DragBegin(GameObject obj)
	{
		thisDirection = false;
		startMousPosi = Input.mousePosition;
    }
	public override void OnDraging(Vector3 posi)
	{
		if (!thisDirection)
		{
			Vector3 mouseInViewport1 = Camera.main.ScreenToViewportPoint(startMousPosi);
			Vector3 mouseInViewport2 = Camera.main.ScreenToViewportPoint(Input.mousePosition);
			// Viewport coordinates run from 0 to 1 across each screen axis, so the default 0.1 is
			// about a tenth of the screen.
			if (Vector3.Distance(mouseInViewport1, mouseInViewport2) > distan)
			{
				CheckDire();
				thisDirection = true;
				Direction(direction);
			}
		}
	}
	public override void DragOver()
	{
	}

	private void CheckDire()
	{
		float xDis = Mathf.Abs(Input.mousePosition.x - startMousPosi.x);
		float yDis = Mathf.Abs(Input.mousePosition.y - startMousPosi.y);

		// A tie (apart equal to 0) counts as vertical. For example, moving 30 px right and 10 px
		// down gives apart 20, which is right.
		float apart = xDis - yDis;
		if (apart > 0)
		{
			if (Input.mousePosition.x < startMousPosi.x)
			{
				direction = BaseDragDiretionEnum.left;
			}
			else
			{
				direction = BaseDragDiretionEnum.right;
			}
		}
		else
		{
			if (Input.mousePosition.y < startMousPosi.y)
			{
				direction = BaseDragDiretionEnum.down;
			}
			else
			{
				direction = BaseDragDiretionEnum.up;
			}
		}
	}
	public virtual void Direction(BaseDragDiretionEnum baseDragDiretionEnum)
	{
	}
}
