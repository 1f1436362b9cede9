using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class Animal : MonoBehaviour
{
	public Ability[] abilities;
	public Rigidbody rb;
	public CharacterController cc;
	public bool useGravity = true;

	[HideInInspector]
	public List<Ability> collisionCheckers = new List<Ability>();

	private float[] lastActTimes;

	private void Start()
	{
		this.lastActTimes = new float[this.abilities.Length];
		foreach (Ability a in this.abilities)
		{
			if (a != null)
			{
				a.animal = this;
				a.AbilityStart();
			}
		}
	}

	private void FixedUpdate()
	{
		// An ability acts at the fixed step nearest to refreshTime after its last act.
		for (int i = 0; i < this.abilities.Length; i++)
		{
			Ability a = this.abilities[i];
			if (a != null && a.active && Time.time - this.lastActTimes[i] > a.refreshTime - Time.fixedDeltaTime / 2)
			{
				this.lastActTimes[i] = Time.time;
				a.Act();
			}
		}
		if (this.cc != null && this.useGravity)
		{
			this.cc.Move(Physics.gravity * Time.fixedDeltaTime);
		}
	}

	private void OnCollisionStay(Collision col)
	{
		foreach (Ability a in this.collisionCheckers)
		{
			a.AnimalOnCollisionStay(col);
		}
	}

	public T GetAbility<T>() where T : Ability
	{
		return this.abilities.OfType<T>().FirstOrDefault();
	}
}
