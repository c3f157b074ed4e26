/*
 * Drives the pan's liquid surface: Fill lerps its height and scale from an origin pose to a
 * maximum pose, and ChangeColor and AddColor tint its material. The boil sound, animation and
 * particles run only while the fire is on, effects are allowed and the surface is above its origin
 * height. Fire state comes from a notifier event that is watched in Awake and unwatched in
 * OnDestroy.
 */
using DG.Tweening;
using DraveTia;
using static DraveTia.Event.Notifier;
using UnityEngine;

public class StirFryWater : MonoBehaviour {
    public float originLocalY;
    public Vector3 originScale;
    public float maxLocalY;
    public Vector3 maxScale;
    public new Renderer renderer;
    public GameObject boilParticles;
    bool boilParticleVisibility = true;
    bool isFireOn;
    AudioSource aud;

    private Renderer boilParticleRenderer;

    void Awake() {
        aud = GetComponent<AudioSource>();
        var pos = transform.localPosition;
        pos.y = originLocalY;
        transform.localPosition = pos;
        transform.localScale = originScale;
        GNotify.GAME.Watch("stf_fire_state_change", OnFireStateChanged, false);
        boilParticleRenderer = boilParticles.GetComponent<Renderer>();
    }

    private void OnDestroy() {
        GNotify.GAME.Unwatch("stf_fire_state_change", OnFireStateChanged);
    }

    void OnFireStateChanged(Args args)
    {
        // The event payload must be a bool; any other type throws on this cast.
        isFireOn = (bool)args.data;
        CheckParticleVisibility();
    }

    void Update() {

    }

    public void Fill(float percentage, float time) {
        if(time <= 0) {
            Fill(percentage);
            return;
        }

        var pos = transform.localPosition;
        // Mathf.Lerp clamps percentage to 0..1, so with origin 0 and max 2 a value of 0.5 gives y
        // 1, and any value above 1 stops at max.
        pos.y = Mathf.Lerp(originLocalY, maxLocalY, percentage);
        transform.DOLocalMove(pos, time);
        // Visibility is rechecked only when the scale tween ends, because the height is still
        // moving until then.
        transform.DOScale(Vector3.Lerp(originScale, maxScale, percentage), time).OnComplete(CheckParticleVisibility);
    }

    public void Fill(float percentage) {
        var pos = transform.localPosition;
        pos.y = Mathf.Lerp(originLocalY, maxLocalY, percentage);
        transform.localPosition = pos;
        transform.localScale = Vector3.Lerp(originScale, maxScale, percentage);
        CheckParticleVisibility();
    }

    public void SetParticleVisibility(bool visibility) {
        boilParticleVisibility = visibility;
        CheckParticleVisibility();
    }

    public void ChangeColor(Color col, float time) {
        if(time <= 0) {
            ChangeColor(col);
            return;
        }
        renderer.material.DOColor(col, "_Color", time);
        // The particles take the same tint at half the alpha.
        var col2 = new Color(col.r, col.g, col.b, col.a / 2);
        boilParticleRenderer.material.DOColor(col2, "_TintColor", time);
    }

    public void ChangeColor(Color col) {
        renderer.material.SetColor("_Color", col);
        var col2 = new Color(col.r, col.g, col.b, col.a / 2);
        boilParticleRenderer.material.SetColor("_TintColor", col2);
    }
    
    public void AddColor(Color col, float duration) {
        Color oldColor = renderer.material.color;
        Vector3 oldCol = new Vector3(oldColor.r, oldColor.g, oldColor.b);
        Vector3 col2 = new Vector3(col.r, col.g, col.b);
        var alpha = col.a;
        // Blends col into the current color by col's alpha and keeps the old alpha: an old red of
        // 1 and a col red of 0 at alpha 0.25 give a red of 0.75.
        var newColor = oldCol*(1-alpha) + col2*alpha;
        var endColor = new Color(newColor.x, newColor.y, newColor.z, oldColor.a);
        if (duration == 0) {
            renderer.material.SetColor("_Color", endColor);
        }
        else {
            renderer.material.DOColor(endColor, "_Color", duration);
        }
    }

    void CheckParticleVisibility() {
        // The 0.001 tolerance treats a surface at origin height as empty, so an empty pan never
        // shows the boil effect.
        bool show = isFireOn && boilParticleVisibility && Mathf.Abs(transform.localPosition.y - originLocalY) > 0.001f;
        if(show) {
            aud.Play();
        }
        else {
            aud.Stop();
        }
        var anim = GetComponent<Animation>();
        if(show) {
            anim.Play();
        }
        else {
            anim.Stop();
        }
        boilParticles.SetActive(show);
    }
}
