/*
 * Checks AnimationSequence with a 0.1 s interval: leftover time carried across calls, and several
 * steps from one long Update. It also checks that a non-looping run stops at either end until
 * animating is set again, and that a looping run wraps both ways.
 */
using Xunit;

public class AnimationSequenceTests
{
	static AnimationSequence Sequence(int frames, bool looping)
	{
		AnimationSequence sequence = new AnimationSequence();
		sequence.SetNumAnimationFrames(frames);
		sequence.SetAnimationInterval(0.1);
		sequence.SetLooping(looping);
		sequence.SetAnimating(true);
		return sequence;
	}

	[Fact]
	public void StepsOneFrameForEachWholeInterval()
	{
		AnimationSequence sequence = Sequence(10, true);
		sequence.Update(0.05);
		Assert.Equal(0, sequence.GetCurrAnimationIndex());
		sequence.Update(0.06);
		Assert.Equal(1, sequence.GetCurrAnimationIndex());
		sequence.Update(0.25);
		Assert.Equal(3, sequence.GetCurrAnimationIndex());
	}

	[Fact]
	public void NonLoopingRunStopsAtEitherEnd()
	{
		AnimationSequence sequence = Sequence(4, false);
		sequence.Update(1);
		Assert.Equal(3, sequence.GetCurrAnimationIndex());
		sequence.SetAnimatingForward(false);
		sequence.Update(1);
		Assert.Equal(3, sequence.GetCurrAnimationIndex());

		sequence.SetAnimating(true);
		sequence.Update(1);
		Assert.Equal(0, sequence.GetCurrAnimationIndex());
	}

	[Fact]
	public void LoopingRunWrapsBothWays()
	{
		AnimationSequence sequence = Sequence(4, true);
		// 0.45 s makes four steps on four frames (1, 2, 3, then 0). The 0.05 left over plus 0.1
		// then makes one backward step, which wraps to 3.
		sequence.Update(0.45);
		Assert.Equal(0, sequence.GetCurrAnimationIndex());
		sequence.SetAnimatingForward(false);
		sequence.Update(0.1);
		Assert.Equal(3, sequence.GetCurrAnimationIndex());
	}
}
