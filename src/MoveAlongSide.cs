/*
 * Arrow keys translate this object along its local x and y axes at _speed units per second.
 * Horizontal and vertical keys are checked on their own, so diagonals move about 1.41 times
 * faster.
 */
using UnityEngine;

public class MoveAlongSide : MonoBehaviour {

	public float _speed;

	void Start () {
	
	}
	
	void Update () {
		
		if(Input.GetKey(KeyCode.RightArrow))
		{
			transform.Translate(new Vector3(_speed * Time.deltaTime, 0.0f, 0.0f));
		}
		else if(Input.GetKey(KeyCode.LeftArrow))
		{
			transform.Translate(new Vector3(-_speed * Time.deltaTime, 0.0f, 0.0f));
		}
		
		if(Input.GetKey(KeyCode.UpArrow))
		{
			transform.Translate(new Vector3(0.0f, _speed * Time.deltaTime, 0.0f));
		}
		else if(Input.GetKey(KeyCode.DownArrow))
		{
			transform.Translate(new Vector3(0.0f, -_speed * Time.deltaTime, 0.0f));
		}
	}
}
