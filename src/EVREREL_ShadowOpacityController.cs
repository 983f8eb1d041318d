/*
 * Each frame, N and M fade this material's _Opacity down or up at 0.5 per second, and V and B
 * slide a light along world x at 8 units per second.
 */
using UnityEngine;

public class EVREREL_ShadowOpacityController : MonoBehaviour {

	public Light _movableLight;

	void Start () {
	
	}
	
	void Update () {
		
		// Opacity is read back from the material each frame, so the material holds the only copy
		// of the value.
		float opacity = renderer.material.GetFloat("_Opacity");
		
		if(Input.GetKey(KeyCode.N))
		{
			opacity -= 0.5f * Time.deltaTime;
		}
		else if(Input.GetKey(KeyCode.M))
		{
			opacity += 0.5f * Time.deltaTime;
		}
		
		if(Input.GetKey(KeyCode.V))
		{
			_movableLight.transform.position = new Vector3(_movableLight.transform.position.x - (8 * Time.deltaTime), _movableLight.transform.position.y, _movableLight.transform.position.z); 
		}
		else if(Input.GetKey(KeyCode.B))
		{
			_movableLight.transform.position = new Vector3(_movableLight.transform.position.x + (8 * Time.deltaTime), _movableLight.transform.position.y, _movableLight.transform.position.z); 
		}
		
		// Clamping keeps the value within 0 to 1, so holding a key past either end has no further
		// effect.
		renderer.material.SetFloat("_Opacity", Mathf.Clamp01(opacity));
	}
}
