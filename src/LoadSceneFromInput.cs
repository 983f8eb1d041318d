/*
 * Keys 1 to 5 load the scenes at build indices 0 to 4. Because of the else-if chain, only the
 * first of these keys pressed in a frame is used.
 */
using UnityEngine;

public class LoadSceneFromInput : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKeyDown(KeyCode.Alpha1))
		{
			Application.LoadLevel(0);
		}
		else if(Input.GetKeyDown(KeyCode.Alpha2))
		{
			Application.LoadLevel(1);
		}
		else if(Input.GetKeyDown(KeyCode.Alpha3))
		{
			Application.LoadLevel(2);
		}
		else if(Input.GetKeyDown(KeyCode.Alpha4))
		{
			Application.LoadLevel(3);
		}
		else if(Input.GetKeyDown(KeyCode.Alpha5))
		{
			Application.LoadLevel(4);
		}
	}
}
