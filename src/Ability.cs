using UnityEngine;
using System.Collections.Generic;

public class Ability : MonoBehaviour
{
	public float refreshTime = 0.02f;

	[HideInInspector]
	public Animal animal;
	[HideInInspector]
	public bool active;

	private List<Object> deactivators = new List<Object>();

	public virtual void AbilityStart()
	{
		this.UpdateState();
	}

	public T GetAbility<T>() where T : Ability
	{
		return this.animal.GetAbility<T>();
	}

	public void AddDeactivator(Object deactivator)
	{
		this.deactivators.Add(deactivator);
		this.UpdateState();
	}

	public void RemoveDeactivator(Object deactivator)
	{
		this.deactivators.Remove(deactivator);
		this.UpdateState();
	}

	protected virtual void UpdateState()
	{
		this.active = this.deactivators.Count == 0;
	}

	public virtual void Act()
	{
	}

	public virtual void AnimalOnCollisionStay(Collision col)
	{
	}
}
