using UnityEngine;

/// <summary>
/// The level camera's script, disabled until Intro enables it. Camcheck swaps camview for a while
/// and resets angle.
/// </summary>
public class camfollow : MonoBehaviour {
	public static int camview;
	public static float angle;
}
