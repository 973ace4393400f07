/*
 * Checks that Level6 takes an answer on its first frame, where the other levels wait out a 3 s
 * countdown, and that its timer reaches 0 without asking for Ending.
 */
using UnityEngine;
using Xunit;

public class Level6Tests : SceneTests {
	[Fact]
	public void A_right_answer_draws_new_faces_and_the_timer_stops_at_0_after_60_seconds () {
		TestScene level = new TestScene (typeof (Level6));
		level.Type (LevelTests.Answer (level));
		level.Text ("NumeroCara1").text = string.Empty;
		level.Press ("OkRespuesta");
		level.Seconds (TestScene.Frame);
		Assert.NotEqual (string.Empty, level.Text ("NumeroCara1").text);
		Assert.Equal ("0", level.Text ("NumeroMostrar").text);
		Assert.Equal (1, Level6.ScoreLevel6);

		// Together with the first frame this makes 60 s, and the timer still reads 1.
		level.Seconds (59.875f);
		Assert.Equal ("1", level.Text ("TimeLevel1Text").text);
		level.Seconds (10);
		Assert.Equal ("0", level.Text ("TimeLevel1Text").text);
		Assert.Null (TestScene.Asked);
	}
}
