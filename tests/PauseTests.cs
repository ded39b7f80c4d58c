/*
 * Checks the pause script: Escape stops time and frees the cursor for a two-button menu, Return
 * undoes both, and Main Menu loads index 0 with time running again.
 */
using UnityEngine;
using Xunit;

// Job 9.
public class PauseTests : SceneTest
{
	[Fact]
	public void EscapePausesReturnResumesMainMenuLeavesWithTimeRunning()
	{
		new GameObject("Pause").AddComponent<PauseScript>();
		Screen.lockCursor = true;
		Engine.Frame(0.25f);
		Assert.Empty(Engine.Drawn);

		Engine.Press(KeyCode.Escape);
		Engine.Frame(0.25f);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Screen.lockCursor);
		Assert.Equal(new[] { "Main Menu", "Return" }, Shown("Button"));

		ClickAndRun("Return");
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(Engine.Drawn);

		Engine.Press(KeyCode.Escape);
		Engine.Frame(0.25f);
		ClickAndRun("Main Menu");
		Assert.Equal(0, Engine.Loaded);
		Assert.Equal(1, Time.timeScale);
	}
}
