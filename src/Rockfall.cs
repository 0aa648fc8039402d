/*
 * When the player body enters, every child of Objects gets a very heavy rigidbody and falls. Once
 * Timespan seconds pass, Freeze makes them all kinematic.
 */
using UnityEngine;

public class Rockfall:MonoBehaviour
{
	public Transform Objects;
	public int Timespan=3;
	void Start()
	{
	
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Playerbody")
		{	
			foreach(Transform row in Objects)
			{
			row.gameObject.AddComponent<Rigidbody>();
			row.gameObject.rigidbody.mass=100000;
			// Freeze is queued once for each child, so it runs that many times.
			Invoke("Freeze",Timespan);
			}
		}
	}
	void Freeze()
	{
		foreach(Transform row in Objects)
			{
			row.gameObject.rigidbody.isKinematic=true;
			}
	}
}
