/*
 * Plays Levels 1 to 5 through TestScene, and Level6 as well for the keypad. Answer works out each
 * level's right answer from the faces on screen. The theories run once per level in Rounds and
 * check scoring and best scores, the countdown, round length and time played, and the keypad.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTests {
	static int Face (TestScene level, int face) {
		// A face's text may start with x, which is trimmed before parsing; a face that is not a
		// number fails the test here.
		return int.Parse (level.Text ("NumeroCara" + face).text.TrimStart ('x'));
	}

	static int Sum (TestScene level, params int[] faces) {
		return faces.Sum (face => Face (level, face));
	}

	/// <summary>
	/// Each level's rule, read from the faces it shows; the faces are checked against their range.
	/// </summary>
	public static int Answer (TestScene level) {
		string name = level.script.GetType ().Name;
		// Face counts are 8 for Level1 and Level4, 10 for Level2, 5 for Level3, and 6 otherwise.
		int last = name == "Level1" || name == "Level4" ? 8 : name == "Level2" ? 10 : name == "Level3" ? 5 : 6;
		int highest = name == "Level3" ? 4 : 9;
		for (int face = 1; face <= last; face++) {
			// Face 6 of Level1 and Level2 is a multiplier from 1 to 3. The largest answer,
			// Level3's 20 squared or 400, stays within the keypad's three digits.
			bool multiplier = face == 6 && (name == "Level1" || name == "Level2");
			Assert.InRange (Face (level, face), 1, multiplier ? 3 : highest);
		}
		switch (name) {
		case "Level1":
			// Faces of 2 on the seven summed faces and 3 on face 6 give 14 times 3, which is 42.
			return Sum (level, 1, 2, 3, 4, 5, 7, 8) * Face (level, 6);
		case "Level2":
			return Sum (level, 1, 2, 3, 4, 5, 7, 8, 9, 10) * Face (level, 6);
		case "Level3":
			// Faces 1, 2, 3, 4 and 4 give 14 times 14, which is 196.
			return Sum (level, 1, 2, 3, 4, 5) * Sum (level, 1, 2, 3, 4, 5);
		default:
			return Sum (level, Enumerable.Range (1, last).ToArray ());
		}
	}

	public static readonly TheoryData<Type> Rounds = new TheoryData<Type> {
		typeof (Level1), typeof (Level2), typeof (Level3), typeof (Level4), typeof (Level5)
	};

	static void Clear (TestScene level) {
		level.Press ("Delete", "Delete", "Delete");
	}

	[Theory]
	[MemberData (nameof (Rounds))]
	public void A_right_answer_scores_and_draws_new_faces_and_a_wrong_one_changes_nothing (Type levelType) {
		string best = "HighScore" + levelType.Name;
		PlayerPrefs.SetInt (best, 1);
		TestScene level = new TestScene (levelType);
		level.Seconds (3.125f);
		Assert.Equal ("1", level.Text ("HighScore1").text);

		// One more than the right answer is wrong: the score stays 0 and the faces stay, so Answer
		// still matches them.
		level.Type (Answer (level) + 1);
		level.Press ("OkRespuesta");
		level.Seconds (TestScene.Frame);
		Assert.Equal ("0", level.Text ("NumeroScore").text);
		Assert.Equal ((Answer (level) + 1).ToString (), level.Text ("NumeroMostrar").text);

		for (int score = 1; score <= 20; score++) {
			Clear (level);
			level.Type (Answer (level));
			// Blanking the face shows that a redraw wrote it, even if the new face equals the old
			// one.
			level.Text ("NumeroCara1").text = string.Empty;
			level.Press ("OkRespuesta");
			level.Seconds (TestScene.Frame);
			Assert.NotEqual (string.Empty, level.Text ("NumeroCara1").text);
			Assert.Equal ("0", level.Text ("NumeroMostrar").text);
			// Since the saved best is 1, each right answer from the first one raises the shown and
			// saved best, along with SavedScore.
			Assert.Equal (score.ToString (), level.Text ("NumeroScore").text);
			Assert.Equal (score.ToString (), level.Text ("HighScore1").text);
			Assert.Equal (score, PlayerPrefs.GetInt (best));
			Assert.Equal (score, PlayerPrefs.GetInt ("SavedScore"));
		}
	}

	[Theory]
	[MemberData (nameof (Rounds))]
	public void The_countdown_gives_way_to_play_and_the_round_ends_at_93_seconds (Type levelType) {
		PlayerPrefs.SetInt ("TiempoJugado", 10);
		TestScene level = new TestScene (levelType);
		// 3 s is 24 frames; on the 25th, at 3.125 s, the countdown canvas gives way and its 3
		// seconds are added to the 10 already saved.
		level.Seconds (3);
		Assert.True (level.Field<Canvas> ("Count321").enabled);
		level.Seconds (TestScene.Frame);
		Assert.False (level.Field<Canvas> ("Count321").enabled);
		Assert.True (level.Field<Canvas> ("EnabledCanvas").enabled);
		Assert.Equal (13, PlayerPrefs.GetInt ("TiempoJugado"));

		// This makes 93 s with no ending yet; the next frame, at 93.125 s, asks for Ending and
		// saves 10 plus 93, which is 103 seconds.
		level.Seconds (89.875f);
		Assert.Null (TestScene.Asked);
		level.Seconds (TestScene.Frame);
		Assert.Equal ("Ending", TestScene.Asked);
		Assert.Equal ("0", level.Text ("TimeLevel1Text").text);
		Assert.Equal (103, PlayerPrefs.GetInt ("TiempoJugado"));
		Assert.Equal (103, EndingGame.TimePlayed);

		level.Press ("ExitToSelector");
		Assert.Equal ("Selector", TestScene.Asked);
	}

	[Theory]
	[MemberData (nameof (Rounds))]
	[InlineData (typeof (Level6))]
	public void The_keypad_takes_three_digits_deletes_and_negates (Type levelType) {
		TestScene level = new TestScene (levelType);
		for (int digit = 1; digit <= 9; digit++) {
			Clear (level);
			level.Type (digit * 111);
			level.Seconds (TestScene.Frame);
			Assert.Equal ((digit * 111).ToString (), level.Text ("NumeroMostrar").text);
		}
		Clear (level);
		level.Type (100);
		level.Seconds (TestScene.Frame);
		Assert.Equal ("100", level.Text ("NumeroMostrar").text);

		Clear (level);
		// Past three digits, a new digit replaces the last one: 4, 7 and 2 show 472, then 5 gives
		// 475.
		level.Type (4725);
		level.Seconds (TestScene.Frame);
		Assert.Equal ("475", level.Text ("NumeroMostrar").text);
		level.Press ("Delete");
		level.Seconds (TestScene.Frame);
		Assert.Equal ("47", level.Text ("NumeroMostrar").text);
		level.Press ("Delete", "Delete", "Delete");
		level.Seconds (TestScene.Frame);
		Assert.Equal ("0", level.Text ("NumeroMostrar").text);

		// No level's answer is below 6, so these confirms never score.
		level.Type (5);
		level.Press ("Negative");
		level.Seconds (TestScene.Frame);
		Assert.Equal ("-5", level.Text ("NumeroMostrar").text);
		// A first confirm of the wrong -5 keeps it shown; a second confirm shows 5.
		level.Press ("OkRespuesta");
		level.Seconds (TestScene.Frame);
		Assert.Equal ("-5", level.Text ("NumeroMostrar").text);
		level.Press ("OkRespuesta");
		level.Seconds (TestScene.Frame);
		Assert.Equal ("5", level.Text ("NumeroMostrar").text);
	}
}
