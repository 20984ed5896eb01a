/*
 * Makes a light flicker by easing its intensity each frame toward a random value between its
 * starting intensity and that plus addIntensity.
 */
using UnityEngine;

[RequireComponent(typeof(Light))]
public class CFX_LightFlicker : MonoBehaviour
{
	public bool loop = false;
	public float smoothFactor = 1.0f;
	public float addIntensity = 1.0f;
	
	
	private float minIntensity = 0;
    private float maxIntensity = 0;
    private float baseIntensity = 0;
    
	void Awake()
	{
		baseIntensity = GetComponent<Light>().intensity;
    }

    void OnEnable()
    {
        // baseIntensity is read once in Awake, so each enable restarts the range from the first
        // intensity, not from the last flickered one.
        minIntensity = baseIntensity;
        maxIntensity = minIntensity + addIntensity;
    }
    
    void Update()
    {
        Light light = GetComponent<Light>();
        // With smoothFactor 1 this jumps straight to the random value; with 0.5, going from 1
        // toward 2 gives 1.5.
        light.intensity = Mathf.Lerp(light.intensity, Random.Range(minIntensity, maxIntensity), smoothFactor);
    }
}
