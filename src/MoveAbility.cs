using UnityEngine;

public class MoveAbility : Ability
{
	public float moveSpeed = 3f;
	public float rotateSpeed = 90f;
	public bool rotateToGround = true;

	[HideInInspector]
	public float speedMultiplyer = 1f;
	[HideInInspector]
	public Vector3 moveDirection;

	protected Vector3 totalVelocity;

	public override void Act()
	{
		base.Act();
		this.Move();
	}

	protected virtual void Move()
	{
		this.totalVelocity = this.animal.transform.forward * this.moveDirection.z * this.moveSpeed * this.speedMultiplyer;
		if (this.animal.cc != null)
		{
			this.animal.cc.Move(this.totalVelocity * this.refreshTime);
		}
		else
		{
			this.animal.rb.velocity = this.totalVelocity;
		}
	}

	protected virtual void Update()
	{
		if (this.active)
		{
			this.animal.transform.Rotate(Vector3.up * this.moveDirection.x * this.rotateSpeed * Time.deltaTime);
		}
	}

	protected virtual void FixedUpdate()
	{
		RaycastHit raycastHit;
		if (this.active && this.rotateToGround && Physics.Raycast(new Ray(this.transform.position, Vector3.down), out raycastHit, float.PositiveInfinity, ~0, QueryTriggerInteraction.Ignore))
		{
			this.animal.transform.LookAt(this.animal.transform.position + Vector3.Cross(this.animal.transform.right, raycastHit.normal), raycastHit.normal);
		}
	}
}
