using UnityEngine;

public class Endurance : Ability
{
	public float maxValue = 100f;

	private float value;

	public float Value
	{
		get { return this.value; }
		set { this.value = Mathf.Clamp(value, 0, this.maxValue); }
	}

	public override void AbilityStart()
	{
		base.AbilityStart();
		this.Value = this.maxValue;
	}
}
