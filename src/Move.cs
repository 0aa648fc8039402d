using UnityEngine;

/// <summary>
/// The player train's script. Backcheck sets isbackcheck while the train is inside a back-check box.
/// </summary>
public class Move : MonoBehaviour {
	public static bool isbackcheck;
}
