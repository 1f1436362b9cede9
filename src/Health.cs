using UnityEngine;
using System;

public class Health : Ability
{
	public float value = 100f;

	[HideInInspector]
	public float lastDamage;

	public event Action Death;

	public void Damage(float amount)
	{
		this.value -= amount;
		this.lastDamage = Time.realtimeSinceStartup;
		if (this.value <= 0 && this.Death != null)
		{
			this.Death();
		}
	}
}
