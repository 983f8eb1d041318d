/*
 * Steps through texture frames from the keyboard and shows the current frame on this renderer's
 * material. Start passes the inspector interval and frame count to the sequence with looping off.
 * Q starts it forward and E backward, and every Update advances it by the frame time.
 */
using UnityEngine;

public class AnimationSequenceController : MonoBehaviour {

	public Texture[] textures;
	public double animationInterval;
	public int numAnimationFrames;

	private AnimationSequence aniSeq = new AnimationSequence();

	void Start () {
		aniSeq.SetAnimationInterval(animationInterval);
		aniSeq.SetNumAnimationFrames(numAnimationFrames);
		aniSeq.SetLooping(false);
	
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Q)) 
		{
			Debug.Log("animate forward");
			aniSeq.SetAnimating(true);
			aniSeq.SetAnimatingForward(true);
		}
		if(Input.GetKeyDown(KeyCode.E)) 
		{
			Debug.Log("animate backward");
			aniSeq.SetAnimating(true);
			aniSeq.SetAnimatingForward(false);
		}
			
		aniSeq.Update(Time.deltaTime);
		
		if(textures != null && numAnimationFrames > 0)
		{
			// The index picks from textures, so it must stay below textures.Length; the check only
			// guards a null array and a zero frame count.
			renderer.material.SetTexture("g_diffuseTex", textures[aniSeq.GetCurrAnimationIndex()]);
		}
	}
}
