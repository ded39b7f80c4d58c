// Stand-in for CFInput of the Control Freak touch-input asset: with no touch control on screen it
// answers from UnityEngine.Input, as the asset does.
using UnityEngine;

public static class CFInput
{
	public static bool GetButton(string buttonName) => Input.GetButton(buttonName);

	public static bool GetKeyDown(KeyCode key) => Input.GetKeyDown(key);
}
