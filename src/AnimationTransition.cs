/*
 * Moves a shared AnimationSequence toward the frame that matches a 0 to 1 progress value, in the
 * direction of that frame and at a speed set by the transition time.
 */
using UnityEngine;

public class AnimationTransition
{
	public enum TRANSITION_FLAGS { NONE, T_FORWARD, T_BACKWARD };

	public AnimationSequence g_commonWallAniSeq = new AnimationSequence();
	public double m_myCurrentTime;
	public TRANSITION_FLAGS m_myTransitionFlag;

	public void TransitionForward(GameObject _obj, double _t, double _transitionTime)
	{
		// The progress value maps onto the last index: with _t = 0.5 and 9 frames, (int)(0.5 * 8)
		// = 4, so the target is frame 4.
		int targetIndex = (int)(_t * (g_commonWallAniSeq.GetNumAnimationFrames() - 1));

		if(targetIndex == g_commonWallAniSeq.GetCurrAnimationIndex())
			return;
				
		if(targetIndex >= g_commonWallAniSeq.GetCurrAnimationIndex())
			g_commonWallAniSeq.SetAnimatingForward(true);
		else
			g_commonWallAniSeq.SetAnimatingForward(false);

		// The whole transition time is spread over every frame: 2.0 seconds over 10 frames gives a
		// 0.2 second interval.
		g_commonWallAniSeq.SetAnimationInterval(_transitionTime / g_commonWallAniSeq.GetNumAnimationFrames());
		g_commonWallAniSeq.SetAnimating(true);

		g_commonWallAniSeq.Update(Time.deltaTime);
	}
}
