/*
 * Fades the oil material toward a target alpha over about two seconds. It keeps the sizzle
 * particles and sound in step with whether the oil is visible and the fire is on. The fire state
 * is read once from the fire button on Awake, then updated through the stf_fire_state_change
 * notification, which is unwatched on destroy. AddColor tints the material separately.
 */
using UnityEngine;
using DG.Tweening;

public class OilColor : MonoBehaviour 
{
	public ParticleSystem particles;
	public Renderer rend;
	Material material;
	float time;
	Color endValue;
	Color nowValue;
	bool isFireOn;

	AudioSource aud;

	void Awake()
	{
		aud=GetComponent<AudioSource>();
		// Renderer.material gives this renderer its own material instance, which starts fully
		// transparent here.
		material = rend.material;
		material.color = Color.clear;

		StirFryFireButton firebtn=FindObjectOfType<StirFryFireButton>();
		if (firebtn != null)
			isFireOn = firebtn.IsFireOn;
		GNotify.GAME.Watch("stf_fire_state_change",OnFireStateChanged);

	}
	void OnDestroy()
	{
		GNotify.GAME.Unwatch("stf_fire_state_change",OnFireStateChanged);
	}

	void OnFireStateChanged(DraveTia.Event.Notifier.Args args)
	{
		isFireOn=(bool)args.data;

		Color col = material.color;
		// Effects are only toggled while the oil is visible; at alpha 0 a fire change leaves them
		// as they are.
		if (col.a > 0)
		{
			if (isFireOn)
			{
				particles.Play();
				aud.Play();
			}
			else
			{
				particles.Stop(false);
				aud.Stop();
			}
		}
		GetComponent<Animation>().enabled=isFireOn;
	}

	void Update() 
	{
		if (time < 1)
		{
			// Halving deltaTime makes time run from 0 to 1 over two seconds; after that Update
			// stops writing the color.
			time += Time.deltaTime/2;
			material.color = Color.Lerp(nowValue, endValue, time);
		}
	}
	public void SetAlpha(float alpha)
	{
        
		time = 0;
        gameObject.SetActive(true);
        if (material == null)
		    material = rend.material;
		Color col = Color.white;
		col.a = alpha;
		endValue = col;
		// The fade starts from the current color, so a second call mid-fade continues from where
		// it is.
		nowValue = material.color;

		if (particles != null)
		{
			if (alpha > 0 && isFireOn)
			{
				particles.Play();
				if (!aud.isPlaying)
				{
					aud.Play();
				}
			}
			else if (alpha <= 0)
			{
				particles.Stop();
                if (aud.isPlaying)
				{
                    aud.Stop();
				}
			}
		}
        
    }
	public void SetAlphaInstantly(float alpha)
	{
		Color col = Color.white;
		col.a = alpha;
        material.color = col;
        // Setting both lerp ends to the same color keeps a running fade from pulling it away.
        nowValue = col;
        endValue = col;
		if (particles != null)
		{
			if (alpha > 0 && isFireOn)
			{
				particles.Play();
				if (!aud.isPlaying)
				{
					aud.Play();
				}
			}
			else if (alpha <= 0)
			{
				particles.Stop();
				if (aud.isPlaying)
				{
					aud.Stop();
				}
			}
		}
    }
    public void AddColor(Color col,float duration,string colorPropName= "_Color")
    {
        Color nowcol= material.color;
        Vector3 nv=new Vector3(nowcol.r,nowcol.g, nowcol.b);
        Vector3 cv = new Vector3(col.r, col.g, col.b);

        float scale = col.a;
        // This is a linear blend by col.a: white blended with red at alpha 0.25 gives (1, 0.75,
        // 0.75), and the result's alpha is 1.
        Vector3 newCol = nv * (1- scale )+ cv * scale;

        Color newColor =  new Color(newCol.x, newCol.y, newCol.z);
        if (duration == 0)
            material.SetColor(colorPropName, newColor);
        else
            material.DOColor(newColor, colorPropName, duration);
    }
}
