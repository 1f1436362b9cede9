/*
 * Makes an animal float and bob on water. Each Act casts down from 25 units above; if a
 * Water-layer hit is close enough, it slows movement, disables listed abilities, turns off ground
 * alignment and gravity, and moves the character controller to the wave height. Deactivate undoes
 * each change, and the activated flag keeps the changes from being applied or undone twice.
 */
using UnityEngine;
using System.Collections.Generic;

public class WaterSurfAbility : PassiveAbility
{
	public LayerMask layerMask;
	public float speedMultiplier = 0.3f;
	public float amplitude = 0.15f;
	public Ability[] abilitiesToDeactivate;
	
	private int waterLayer;
	private float time;
	private MoveAbility move;
	private bool rotateToGround;
	private bool activated;
	private float lastSinValue;

	public override void AbilityStart()
	{
		base.AbilityStart();

		this.waterLayer = LayerMask.NameToLayer("Water");
		this.move = this.GetAbility<MoveAbility>();
		if (this.move != null)
		{
			// Saves the move ability's own setting so Deactivate can restore it.
			this.rotateToGround = this.move.rotateToGround;
		}
		else
		{
			// With no MoveAbility to change, the ability registers itself as its own deactivator.
			this.AddDeactivator(this);
		}
	}
	
	public override void Act()
	{
		base.Act();
		
		RaycastHit raycastHit;
		// Triggers are included so water volumes count. The ray reaches 2 × amplitude below the
		// position, which is 0.3 with the default.
		List<RaycastHit> list = new List<RaycastHit>(Physics.RaycastAll(this.transform.position + Vector3.up * 25f, Vector3.down, 25f + amplitude * 2, layerMask, QueryTriggerInteraction.Collide));
		if (list.Exists(o => o.collider.gameObject.layer == this.waterLayer))
		{
			raycastHit = list.Find(o => o.collider.gameObject.layer == this.waterLayer);
			// The animal surfs while it is at most amplitude above the water hit point.
			if (raycastHit.point.y + this.amplitude >= this.transform.position.y)
			{
				this.Activate();
				var animalEulerAngles = this.animal.transform.eulerAngles;
				if (animalEulerAngles.x > 180)
				{
					// Maps, for example, 350 degrees to -10, so the lerp takes the short way back
					// toward level.
					animalEulerAngles.x -= 360;
				}
				this.animal.transform.rotation = Quaternion.Euler(Vector3.Lerp(animalEulerAngles, this.animal.transform.eulerAngles.YZ(), this.refreshTime));
				if (this.animal.cc != null)
				{
					// Closes the gap to the water surface plus a sine bob whose speed also uses
					// speedMultiplier.
					this.animal.cc.Move((raycastHit.point.y - this.transform.position.y + amplitude * Mathf.Sin(Time.time * speedMultiplier)) * Vector3.up);
				}
			}
			else
			{
				if (activated)
				{
					Debug.Log("Deactivate here");
				}
				this.Deactivate();
			}
			
		}
		else
		{
			if (activated)
			{
				Debug.Log("Deactivate here");
			}
			this.Deactivate();
		}
	}
	
	private void Activate()
	{
		if (!activated)
		{
			Debug.Log("Activate watersurf");
			this.move.rotateToGround = false;
			// The default 0.3 cuts speed to 30%; Deactivate divides by the same value to restore
			// it.
			this.move.speedMultiplyer *= speedMultiplier;
			foreach (Ability a in this.abilitiesToDeactivate)
			{
				a.AddDeactivator(this);
			}
			this.activated = true;
			this.animal.useGravity = false;
		}
	}
	
	private void Deactivate()
	{
		if (activated)
		{
			Debug.Log("Deactivate watersurf");
			this.move.rotateToGround = this.rotateToGround;
			this.move.speedMultiplyer /= speedMultiplier;
			foreach (Ability a in this.abilitiesToDeactivate)
			{
				a.RemoveDeactivator(this);
			}
			this.animal.useGravity = true;
			this.activated = false;
		}
	}
}
