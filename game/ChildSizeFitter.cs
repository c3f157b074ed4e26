/*
 * Resizes this object's RectTransform to follow a child's size plus an offset, never going below a
 * minimum size, with the width and height each optional. Start caches this object's RectTransform,
 * and Update then uses it, so Update depends on Start having run first.
 */
using XLua;

[UnityEngine.ExecuteInEditMode]
public class ChildSizeFitter : UnityEngine.MonoBehaviour {
	public UnityEngine.RectTransform child;
	public bool fitX;
	public bool fitY;
	public UnityEngine.Vector2 offset;
	public UnityEngine.Vector2 minSize;
	private UnityEngine.RectTransform rect;
	private UnityEngine.Rect lastSize;
	private static DelegateBridge _c__Hotfix0_ctor;
	private static DelegateBridge __Hotfix0_Start;
	private static DelegateBridge __Hotfix0_Update;

	public ChildSizeFitter() {
		if (_c__Hotfix0_ctor != null) {
			_c__Hotfix0_ctor.__Gen_Delegate_Imp25(this);
		}
	}

	private void Start() {
		if (__Hotfix0_Start != null) {
			__Hotfix0_Start.__Gen_Delegate_Imp25(this);
		} else {
			this.rect = this.transform as UnityEngine.RectTransform;
		}
	}

	private void Update() {
		if (__Hotfix0_Update != null) {
			__Hotfix0_Update.__Gen_Delegate_Imp25(this);
		} else {
			// In edit mode this runs every frame; in play mode it runs only when the child's rect
			// changes. For example, child sizeDelta (100,40), offset (20,10) and minSize (150,0)
			// give width 150 and height 50.
			if (this.child.rect != this.lastSize || !UnityEngine.Application.isPlaying) {
				this.lastSize = this.child.rect;
				var size = this.child.sizeDelta + this.offset;
				var x = UnityEngine.Mathf.Max(size.x, this.minSize.x);
				var y = UnityEngine.Mathf.Max(size.y, this.minSize.y);
				if (this.fitX) {
					this.rect.sizeDelta = new UnityEngine.Vector2(x, this.rect.sizeDelta.y);
				}

				if (this.fitY) {
					this.rect.sizeDelta = new UnityEngine.Vector2(this.rect.sizeDelta.x, y);
				}
			}
		}
	}
}
