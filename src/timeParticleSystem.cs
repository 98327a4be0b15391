/*
 * Advances the particle system by unscaled frame time each frame, so it keeps animating while
 * Time.timeScale is 0.
 */
using UnityEngine;

public class timeParticleSystem : MonoBehaviour {
	private ParticleSystem particle;
	private double lastTime;

	void Awake()
    {
		particle = GetComponent<ParticleSystem> ();
	}
	void Start () {
		lastTime = Time.realtimeSinceStartup;
	}

	void Update()
    {
		particle.Simulate (Time.unscaledDeltaTime, true, false);
		lastTime = Time.realtimeSinceStartup;
	}
}
