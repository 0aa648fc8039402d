/*
 * Holds references to two objects and a position for the inspector; its Start and Update do
 * nothing.
 */
using UnityEngine;

public class Attachtrack:MonoBehaviour
{
	public GameObject track;
	public GameObject trackobstacle;
	public Vector3 setposition;
	void Start()
	{
	}
	void Update()
	{
	}
}
