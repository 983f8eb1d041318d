/// <summary>
/// Keeps a frame index that moves one step, forward or backward, for each whole interval of time
/// fed to Update. Leftover time carries into the next call, so with a 0.1 interval, 0.05 and then
/// 0.06 give one step. Past either end, a looping sequence wraps to the other end. A non-looping
/// one stops animating and drops its leftover time, and only SetAnimating(true) starts it again.
/// Update does nothing while the interval is zero or less.
/// </summary>
public class AnimationSequence
{
	double m_animationInterval;
	double m_elapsedTime;
	int m_numAnimationFrames;
	int m_currAnimationIndex = 0;
	bool m_looping = true;
	bool m_animating = false;
	bool m_animatingForward = true;

	public void SetAnimationInterval(double _interval) { m_animationInterval = _interval; }
	public void SetNumAnimationFrames(int _numFrames) { m_numAnimationFrames = _numFrames; }
	public int GetNumAnimationFrames() { return m_numAnimationFrames; }
	public void SetLooping(bool _looping) { m_looping = _looping; }
	public void SetAnimating(bool _animating) { m_animating = _animating; }
	public void SetAnimatingForward(bool _forward) { m_animatingForward = _forward; }
	public int GetCurrAnimationIndex() { return m_currAnimationIndex; }

	// Steps one frame for each whole interval passed while animating.
	public void Update(double _dt)
	{
		if(!m_animating || m_animationInterval <= 0)
			return;

		m_elapsedTime += _dt;
		while(m_animating && m_elapsedTime >= m_animationInterval)
		{
			m_elapsedTime -= m_animationInterval;
			StepFrame();
		}
	}

	// Past the last (or first) frame a looping sequence wraps; a non-looping one stays and stops.
	void StepFrame()
	{
		int next = m_currAnimationIndex + (m_animatingForward ? 1 : -1);
		if(next < 0 || next >= m_numAnimationFrames)
		{
			if(!m_looping)
			{
				m_animating = false;
				m_elapsedTime = 0;
				return;
			}
			next = m_animatingForward ? 0 : m_numAnimationFrames - 1;
		}
		m_currAnimationIndex = next;
	}
}
