/*
 * Lets the player steer the ingredient's animation by a drag that begins on its collider. The
 * press plays a sound, jumps "normal" to its midpoint and freezes playback with "spd" 0. Each
 * later held frame writes the drag offset into "dirX" and "dirY", and release sets "spd" back to
 * 1. StartCooking enables input and fades "_Color" to finalColor over transitionTime.
 */
using DG.Tweening;
using DraveTia;
using UnityEngine;

public class KuanfenRollAndStir : MonoBehaviour, IIngredientRollable, IStirfryUnmovableIngredient
{
    public Collider collider;
    public Renderer renderer;
    public Color finalColor;
    public float transitionTime;

    protected bool started;
    protected Animator anim;
    protected bool isDragging;
    protected Vector3 originMousePos;

    protected virtual void Start()
    {
        anim = GetComponent<Animator>();
    }

    protected virtual void Update()
    {
        if (!started)
        {
            return;
        }

        if (Input.GetMouseButton(0))
        {
            if( Input.GetMouseButtonDown( 0 ) )
            {
                // 按下发生的瞬间做计算
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit[] hits;
                hits = Physics.RaycastAll(ray);
                foreach (RaycastHit hit in hits)
                {
                    if (hit.collider == collider)
                    {
                        AudioManager.Play( "audio/sfx/CJ04_02", AudioPlayMode.Multiple, false, -1f);
                        isDragging = true;
                        // The drag origin is kept in viewport units so the offset below does not
                        // depend on screen resolution.
                        originMousePos = Camera.main.ScreenToViewportPoint( Input.mousePosition );
                        anim.Play( "normal", 0, 0.5f );
                        anim.SetFloat( "spd", 0 );
                        break;
                    }
                }
            }else if( isDragging )
            {
                // Multiplying x by the aspect puts both axes in units of viewport height. Dividing
                // by 0.3 makes a drag of 0.3 heights read as 1, so an upward drag of 0.15 gives
                // dirY 0.5.
                Vector3 delta = Camera.main.ScreenToViewportPoint( Input.mousePosition ) - originMousePos;
                delta.x *= Camera.main.aspect;
                delta /= 0.3f;

                anim.SetFloat( "dirX", delta.x );
                anim.SetFloat( "dirY", delta.y );
            }
            
            
        }
        else if (Input.GetMouseButtonUp(0))
        {
            // Release is checked only when the button is no longer held, which is true on the
            // frame it comes up.
            isDragging = false;
            anim.SetFloat( "spd", 1f );
        }
    }

    public virtual void StartCooking()
    {
        started = true;
        renderer.material.DOColor(finalColor, "_Color", transitionTime).SetEase(Ease.Linear);
    }

    public virtual void Roll()
    {
        anim.Play("roll" );
    }
}
