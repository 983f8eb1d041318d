/*
 * Switches shader modes on this renderer's material from keys. Z and X set g_diffuseMethod to 0 or
 * 2, and C, V and B set g_specularMethod to 3, 4 or 5. The else-if chain handles one key per
 * frame.
 */
using UnityEngine;

public class EVREREL_LightingMaterialController : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {		
		if(Input.GetKeyDown(KeyCode.Z))
		{
			renderer.material.SetFloat("g_diffuseMethod", 0);
		}
		else if(Input.GetKeyDown(KeyCode.X))
		{
			renderer.material.SetFloat("g_diffuseMethod", 2);
		}
		else if(Input.GetKeyDown(KeyCode.C))
		{
			renderer.material.SetFloat("g_specularMethod", 3f);
		}
		else if(Input.GetKeyDown(KeyCode.V))
		{
			renderer.material.SetFloat("g_specularMethod", 4f);
		}
		else if(Input.GetKeyDown(KeyCode.B))
		{
			renderer.material.SetFloat("g_specularMethod", 5f);
		}
	}
}
