/*
 * Plays Level5 rounds with a set score to their end and opens Ending, whose Start adds the round's
 * SavedScore to NationalBank. The selector then shows Scene2 only once the bank reaches 30 coins.
 */
using UnityEngine;
using Xunit;

public class EndingTests : SceneTests {
	static void Round (int score) {
		TestScene level = new TestScene (typeof (Level5));
		level.Seconds (3.125f);
		for (int answer = 0; answer < score; answer++) {
			level.Type (LevelTests.Answer (level));
			level.Press ("OkRespuesta");
		}
		level.Seconds (90);
		Assert.Equal ("Ending", TestScene.Asked);
		new TestScene (typeof (EndingGame));
	}

	[Fact]
	public void Each_rounds_score_becomes_coins_that_unlock_Level2 () {
		PlayerPrefs.SetInt ("NationalBank", 27);
		// 27 plus 1 is 28, so Scene2 is still hidden; the second round's 2 makes 30.
		Round (1);
		TestScene selector = new TestScene (typeof (SceneSelector));
		Assert.Equal (28, PlayerPrefs.GetInt ("NationalBank"));
		Assert.False (selector.Active ("Scene2"));

		Round (2);
		selector = new TestScene (typeof (SceneSelector));
		Assert.Equal (30, PlayerPrefs.GetInt ("NationalBank"));
		Assert.True (selector.Active ("Scene2"));
	}
}
