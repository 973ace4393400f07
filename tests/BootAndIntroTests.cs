/*
 * Checks where the boot scene sends the player, judged by the scene it asks for, and how the intro
 * moves with each press. SceneTests empties PlayerPrefs first, so the first boot reads
 * StartorIntro as 0 and goes to Intro.
 */
using UnityEngine;
using Xunit;

public class BootAndIntroTests : SceneTests {
	[Fact]
	public void The_boot_opens_the_intro_on_the_fourth_second_until_it_has_been_seen () {
		TestScene boot = new TestScene (typeof (NumbersLoading));
		Assert.Equal (60, Application.targetFrameRate);
		// 3.875 s is 31 frames of 0.125 s, and Intro is asked only on the 32nd frame, at 4 s.
		boot.Seconds (3.875f);
		Assert.Null (TestScene.Asked);
		boot.Seconds (TestScene.Frame);
		Assert.Equal ("Intro", TestScene.Asked);

		PlayerPrefs.SetInt ("StartorIntro", 1);
		new TestScene (typeof (NumbersLoading)).Seconds (4);
		Assert.Equal ("GameStart", TestScene.Asked);

		PlayerPrefs.SetInt ("StartorIntro", 2);
		new TestScene (typeof (NumbersLoading)).Seconds (10);
		Assert.Null (TestScene.Asked);
	}

	[Fact]
	public void Each_press_moves_the_intro_one_step_and_the_fifteenth_opens_GameStart () {
		// Opening the intro sets StartorIntro to 1, the value with which a later boot goes to
		// GameStart.
		TestScene intro = new TestScene (typeof (IntroTutorial));
		Assert.Equal (1, PlayerPrefs.GetInt ("StartorIntro"));
		for (int press = 1; press <= 15; press++) {
			intro.Press ("TextPass");
			intro.Seconds (TestScene.Frame);
			Assert.Equal (press >= 4 && press <= 6, intro.Active ("Cara2Intro"));
			Assert.Equal (press >= 8 && press <= 12, intro.Active ("Prism"));
			Assert.Equal (press == 14, intro.Active ("TitleGameStart"));
			Assert.Equal (press < 14, intro.Active ("Kazu"));
			Assert.Equal (press == 15 ? "GameStart" : null, TestScene.Asked);
			if (press == 1) {
				Assert.Equal ("The only thing that matter.", intro.Text ("Explication").text);
			}
			if (press == 9) {
				Assert.Equal ("Your mission is to equal all the faces of the prism.", intro.Text ("ExplicationUp").text);
			}
		}
	}
}
