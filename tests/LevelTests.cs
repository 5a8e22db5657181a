/*
 * Builds each level scene from shared static flags, steps it frame by frame and checks what the
 * level shows, counts and changes as those flags move. Build clears what an earlier test left in
 * the flags. Start adds one frame after the build. Kill raises the destroyed count one frame at a
 * time. The flags are static and shared, so the tests must run one at a time.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// OtherScripts in the level scene that the example builds.
public class LevelTests
{
	// Fixed frames of 0.02 s, as the engine steps them.
	internal static void Run(float seconds)
	{
		// Rounds to the nearest whole frame. 0.02 s gives 1.5, truncated to 1 frame; 0.04 s gives
		// 2.5, so 2 frames; 0.8 s gives 40 frames.
		for (int i = 0; i < (int)(seconds * 50f + 0.5f); i++) Engine.Step(0.02f);
	}

	// A new scene for the level, the shared flags of an earlier level cleared.
	static OtherScripts Build(int levelNum)
	{
		Engine.Reset();
		// Statics outlive each test, so every flag a level reads is set here before the scene is
		// built.
		GlovalScripts.Denstorny_flag = 0;
		GlovalScripts.Levelsuccesflag = GlovalScripts.landingBoxFlag = false;
		GlovalScripts.timeBBfalg = GlovalScripts.timebombflag = GlovalScripts.soundBool = true;
		return Program.BuildLevel(levelNum);
	}

	/// <summary>
	/// The frame after building means what the first frame sets up is already in place before any
	/// check.
	/// </summary>
	static OtherScripts Start(int levelNum)
	{
		OtherScripts level = Build(levelNum);
		Run(0.02f);
		return level;
	}

	/// <summary>
	/// Each increment gets its own frame, so the level sees the destroyed count rise by one at a
	/// time.
	/// </summary>
	static void Kill(int count)
	{
		for (int i = 0; i < count; i++)
		{
			GlovalScripts.Denstorny_flag++;
			Run(0.02f);
		}
	}

	[Theory]
	[InlineData(0, 4, false)]
	[InlineData(1, 4, true)]
	[InlineData(2, 5, false)]
	[InlineData(3, 9, true)]
	[InlineData(4, 14, false)]
	[InlineData(5, 8, true)]
	[InlineData(6, 7, false)]
	[InlineData(7, 8, true)]
	[InlineData(8, 5, false)]
	[InlineData(9, 7, false)]
	public void LevelStartShowsItsPartsAndCountsItsTargets(int levelNum, int targets, bool rain)
	{
		OtherScripts level = Start(levelNum);
		Assert.Equal(targets, level.LevelTargetCount);
		// Reads the field named Level_ plus the number by reflection, so level 3 checks Level_3. A
		// level without such a field fails with a null reference.
		Assert.True(((GameObject)typeof(OtherScripts).GetField("Level_" + levelNum).GetValue(level)).activeInHierarchy);
		Assert.Equal(rain, level.rain.activeInHierarchy);
		Assert.Equal(levelNum == 0 || levelNum > 4, level.Level_0.activeInHierarchy);
		Assert.Equal(levelNum == 1 || levelNum == 6, level.Level_1.activeInHierarchy);
		Assert.Equal(1f, level.enemyleft.value);
	}

	/// <summary>
	/// Uses Build rather than Start, so airBrakes and RilukTime are set before the first frame.
	/// That frame must put the plane at creatPos with full throttle and reset both values.
	/// </summary>
	[Fact]
	public void LevelFiveStartsThePlaneInTheAirAtCreatPos()
	{
		OtherScripts level = Build(5);
		AeroplaneUserControl4Axis plane = level.ourPlane.GetComponent<AeroplaneUserControl4Axis>();
		plane.airBrakes = true;
		plane.RilukTime = 3f;
		Run(0.02f);
		Assert.Equal(level.creatPos.position, level.ourPlane.position);
		Assert.False(plane.airBrakes);
		Assert.Equal(100f, plane.throttle);
		Assert.True(plane.RilukFlag && plane.RilukOk);
		Assert.Equal(0f, plane.RilukTime);
	}

	[Fact]
	public void LevelZeroBriefsThenStepsThroughRingsTankerAndFighter()
	{
		OtherScripts level = Start(0);
		Assert.Equal(" take Off and Pass through the rings", level.otherLabel.text);
		Assert.True(level.otherSprit.activeInHierarchy);
		// Ten seconds is 500 frames, and by then the briefing sprite has gone.
		Run(10f);
		Assert.False(level.otherSprit.activeInHierarchy);
		// Each ring pass is set through ringTonguaFlag, and one frame later the next step and its
		// text show.
		level.ringTonguaFlag = true;
		Run(0.02f);
		Assert.True(level.r2.activeInHierarchy);
		Assert.Equal("Great job. Pass through the second ring", level.otherLabel.text);
		level.ringTonguaFlag = true;
		Run(0.02f);
		Assert.True(level.OilShip.activeInHierarchy);
		Assert.Equal("Perfect. Destroy the oil tanker ship", level.otherLabel.text);
		Kill(1);
		Assert.True(level.ExciseAir.activeInHierarchy);
		Assert.Equal("Super Job. Now destroy the Air Fighter Plane", level.otherLabel.text);
		Assert.Equal(0.25f, level.enemyleft.value);
	}

	[Fact]
	public void LevelOtherThanZeroShowsItsOwnBriefing()
	{
		Assert.Equal("navigate and eliminate all naval and air enemies in the scene within the allotted time limit 20", Start(3).otherLabel.text);
	}

	[Fact]
	public void ClimbHintShowsOnLevelZeroUntilSpeedReachesPointTwo()
	{
		OtherScripts level = Start(0);
		Assert.True(level.up_mark.activeInHierarchy);
		// Once speed reaches 0.2 the hint stays hidden, even after speed falls back to 0.1.
		level.speedslider.value = 0.2f;
		Run(0.02f);
		Assert.False(level.up_mark.activeInHierarchy);
		level.speedslider.value = 0.1f;
		Run(0.02f);
		Assert.False(level.up_mark.activeInHierarchy);
		Assert.False(Start(1).up_mark.activeInHierarchy);
	}

	[Fact]
	public void WinningShowsParkingAndLandingTextAndBlinksChangRukPlane()
	{
		// Level 1 has four targets: one kill, two more in one frame, then a fourth. Parking shows
		// only after the fourth.
		OtherScripts level = Start(1);
		Kill(1);
		// Two enemies destroyed in the same frame both count.
		GlovalScripts.Denstorny_flag += 2;
		Run(0.04f);
		Assert.False(level.parkking_up.activeInHierarchy);
		Kill(1);
		Assert.True(level.parkking_up.activeInHierarchy && level.parkking_down.activeInHierarchy && level.ChangRukPlane.activeInHierarchy);
		Assert.Equal("Nice. Now land it on the aircraft career.", level.otherLabel.text);
		Assert.Equal(0f, level.ChangRuckMaterial.color.r);
		// Each Run(0.8f) is 40 frames, and the red channel flips between 0 and 1 over each such
		// span.
		Run(0.8f);
		Assert.Equal(1f, level.ChangRuckMaterial.color.r);
		Run(0.8f);
		Assert.Equal(0f, level.ChangRuckMaterial.color.r);
	}

	[Fact]
	public void WinningLevelTwoClearsTimeBombFlagsAndLevelThreeHidesTimeBomb()
	{
		// Level 2 is won with five kills and level 3 with nine, the target counts from the theory
		// rows.
		Start(2);
		Kill(5);
		Assert.False(GlovalScripts.timeBBfalg || GlovalScripts.timebombflag);
		OtherScripts level = Start(3);
		Kill(9);
		Assert.False(level.TimeBomb.activeInHierarchy);
	}

	[Fact]
	public void LandingPausesTheGameAndSoundFollowsTheSetting()
	{
		OtherScripts level = Start(1);
		// soundBool drives AudioListener.pause both ways. Levelsuccesflag then hides the label and
		// sets the time scale to 0.
		GlovalScripts.soundBool = false;
		Run(0.02f);
		Assert.True(AudioListener.pause);
		GlovalScripts.soundBool = true;
		Run(0.02f);
		Assert.False(AudioListener.pause);
		GlovalScripts.Levelsuccesflag = true;
		Run(0.02f);
		Assert.False(level.otherLabel.gameObject.activeInHierarchy);
		Assert.Equal(0f, Time.timeScale);
	}
}
