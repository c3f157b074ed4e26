/*
 * Starts a particle system after a delay from enabling, then stops it and deactivates the object;
 * OnDisable restores the timings Awake saved, so each enable starts fresh.
 */
using UnityEngine;

public class DelayPlay : MonoBehaviour
{
    bool isActive;
    ParticleSystem _particle;
    public float delayTime;
    public float duringTime;

	float delay;
	float life;

	void Awake()
	{
		delay = delayTime;
		life = duringTime;
	}
	public void OnEnable()
    {
		isActive = true;
        _particle = GetComponent<ParticleSystem>();
        if(_particle.isPlaying)
            _particle.Stop();
		// duringTime counts from enable, so play time is what remains: delayTime 1 and duringTime
		// 3 give two seconds of play.
		duringTime -= delayTime;
		
	}
	public void OnDisable()
	{
		delayTime = delay;
		duringTime = life;
	}
	// Update is called once per frame
	void Update()
    {
        if (isActive)
        {
            delayTime -= Time.deltaTime;
            if (delayTime <= 0)
            {
                if (!_particle.isPlaying)
                    _particle.Play();
                duringTime -= Time.deltaTime;
                if (duringTime <= 0)
                {
                    isActive = false;
                    _particle.Stop();
                    gameObject.SetActive(false);
                }
            }
        }
        
    }
}
