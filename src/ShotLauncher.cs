/*
 * Fires a copy of prefab from "shotpoint" toward a world position, tied back to the "springjoint2"
 * anchor by a spring. Each call plays the shot animation on "thia", spawns the copy, points the
 * anchor's joint at the copy and then sets its velocity.
 */
using System;
using UnityEngine;

[Serializable]
public class ShotLauncher : MonoBehaviour
{
	public GameObject instance;

	public GameObject prefab;

	public Vector3 nvec = default(Vector3);

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(Collision theCollision)
	{
	}

	public virtual void shot(Vector3 worldpos)
	{
		print("ins guiibuttonflg=" + guibutton.guibuttonflg);
		((playeranime)GameObject.Find("thia").GetComponent(typeof(playeranime))).shot_anime();
		// The copy takes the position and rotation of "shotpoint" at the moment of the call.
		instance = (GameObject)UnityEngine.Object.Instantiate(prefab, GameObject.Find("shotpoint").transform.position, GameObject.Find("shotpoint").transform.rotation);
		// The anchor keeps one spring joint, which each shot connects to its own copy.
		if (!GameObject.Find("springjoint2").GetComponent(typeof(SpringJoint)))
		{
			GameObject.Find("springjoint2").AddComponent("SpringJoint");
		}
		((SpringJoint)GameObject.Find("springjoint2").GetComponent(typeof(SpringJoint))).connectedBody = instance.rigidbody;
		((SpringJoint)GameObject.Find("springjoint2").GetComponent(typeof(SpringJoint))).spring = 5;
		// Freezing the anchor's position and rotation holds it in place, so only the shot moves
		// against the spring.
		GameObject.Find("springjoint2").rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		// Only the direction is kept, so the launch speed is always 100: a target 3 units away and
		// one 30 units away give the same speed.
		nvec = Vector3.Normalize(worldpos - instance.transform.position);
		instance.rigidbody.velocity = nvec * 100;
	}

	public virtual void Main()
	{
	}
}
