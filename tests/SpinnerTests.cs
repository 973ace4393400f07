/*
 * Steps each spinner for two seconds, which is 16 frames, and compares its euler angles.
 * RotaSimple turns 50 degrees a second about y, and RotaSimpleLevel1 turns the same about z.
 */
using UnityEngine;
using Xunit;

public class SpinnerTests : SceneTests {
	static Vector3 AfterTwoSeconds (TestScene spinner) {
		spinner.Seconds (2);
		return spinner.script.transform.eulerAngles;
	}

	[Fact]
	public void Each_spinner_turns_about_its_own_axis_at_its_speed () {
		Vector3 simple = AfterTwoSeconds (new TestScene (typeof (RotaSimple)));
		Assert.Equal (new Vector3 (0, 100, 0), simple);
		Vector3 level1 = AfterTwoSeconds (new TestScene (typeof (RotaSimpleLevel1)));
		Assert.Equal (new Vector3 (0, 0, 100), level1);

		TestScene torus = new TestScene (typeof (RotaSimpleTorus));
		Assert.Equal (new Vector3 (0, 0, 0), AfterTwoSeconds (torus));
		((RotaSimpleTorus)torus.script).Rotacion = 30;
		Assert.Equal (new Vector3 (0, 0, 60), AfterTwoSeconds (torus));
	}
}
