/*
 * Option sets for navigation agent commands and legacy animation playback modes.
 */
namespace QuickCutscene.Utils
{
	public enum NavAgentActions { SetDestination, Stop, Warp }
	public enum LegacyAnimationOptions { Play, Crossfade }
}
