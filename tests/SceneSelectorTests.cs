/*
 * Opens a fresh selector for each check, so each visit's Start reads PlayerPrefs anew. The tests
 * check which level buttons show for the coins in NationalBank and the seconds in TiempoJugado,
 * what the level buttons do, and the retry flag.
 */
using UnityEngine;
using Xunit;

public class SceneSelectorTests : SceneTests {
	static TestScene Visit () {
		return new TestScene (typeof (SceneSelector));
	}

	[Fact]
	public void Coins_unlock_Level2_Level4_and_Level5_for_good () {
		PlayerPrefs.SetInt ("NationalBank", 29);
		TestScene selector = Visit ();
		Assert.True (selector.Active ("Scene1"));
		Assert.False (selector.Active ("Scene2"));

		PlayerPrefs.SetInt ("NationalBank", 30);
		selector = Visit ();
		Assert.True (selector.Active ("Scene2"));
		Assert.False (selector.Active ("Scene4"));

		PlayerPrefs.SetInt ("NationalBank", 60);
		selector = Visit ();
		Assert.True (selector.Active ("Scene4"));
		Assert.False (selector.Active ("Scene5"));

		PlayerPrefs.SetInt ("NationalBank", 100);
		Assert.True (Visit ().Active ("Scene5"));

		// With the bank back at 0, the levels unlocked before stay shown, so an unlock does not
		// depend on the coins still being there.
		PlayerPrefs.SetInt ("NationalBank", 0);
		selector = Visit ();
		Assert.True (selector.Active ("Scene2") && selector.Active ("Scene4") && selector.Active ("Scene5"));
		// None of the coin counts here shows Scene3; that takes time played.
		Assert.False (selector.Active ("Scene3"));
	}

	[Fact]
	public void Fifty_seconds_of_play_show_Level3_from_the_next_visit () {
		PlayerPrefs.SetInt ("TiempoJugado", 49);
		Assert.False (Visit ().Active ("Scene3"));
		Assert.False (Visit ().Active ("Scene3"));

		PlayerPrefs.SetInt ("TiempoJugado", 50);
		// At 50 s the first visit still hides Scene3 and the second shows it, while at 49 s
		// neither visit shows it.
		Assert.False (Visit ().Active ("Scene3"));
		Assert.True (Visit ().Active ("Scene3"));
	}

	[Fact]
	public void Level_buttons_switch_the_music_off_and_open_their_level () {
		for (int level = 1; level <= 5; level++) {
			TestScene selector = Visit ();
			Assert.True (selector.Active ("Music"));
			selector.Press ("Level" + level);
			Assert.False (selector.Active ("Music"));
			Assert.Equal ("Level" + level, TestScene.Asked);
		}
		Visit ().Press ("BackToMain");
		Assert.Equal ("GameStart", TestScene.Asked);
	}

	[Fact]
	public void A_pending_retry_is_read_once_and_cleared () {
		PlayerPrefs.SetInt ("TheRetryCanvas", 1);
		Visit ();
		Assert.Equal (0, PlayerPrefs.GetInt ("TheRetryCanvas"));
	}
}
