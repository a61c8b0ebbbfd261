using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests share static game state, so parallel test runs are disabled.
/// </summary>
static class Play
{
	public static void Check(string button, string window, bool open)
	{
		Levels.Tap(button);
		Assert.Equal(open, Levels.Open(window));
	}
}
