/*
 * Lets an animal crawl on walls and ceilings by turning it to match the surface found by short
 * raycasts and pressing it toward that surface. Gravity is off while active. Each move drains
 * endurance. A fall button appears on steep surfaces. FallOff drops the animal with gravity until
 * any contact, through AnimalOnCollisionStay, ends the fall.
 */
using UnityEngine;
using System.Collections;

public class WallMoveAbility : MoveAbility
{
	public float raycastLength = 1f;
	public LayerMask raycastMask;
	public float animalRadius = 0.01f;
	public float enduranceDecrease = 1f;
	public GameObject buttonFall;
	public float fallOffButtonShowAngle = 45f;
	
	private bool falling = false;
	private Coroutine fallCoroutine;
	
	private Endurance endurance;

	public override void AbilityStart()
	{
		base.AbilityStart();
		
		this.endurance = this.GetAbility<Endurance>();
		this.animal.collisionCheckers.Add(this);
	}

	/// <summary>
	/// These empty overrides mean the base FixedUpdate and Update never run for this ability.
	/// </summary>
	protected override void FixedUpdate()
	{
	}
	
	protected override void UpdateState()
	{
		base.UpdateState();
		this.animal.rb.useGravity = !active;
	}

	protected override void Update()
	{
	}

	protected override void Move()
	{
		// When falling, the early return below skips steering and the velocity write, so physics
		// moves the body.
		this.totalVelocity = this.animal.transform.forward * this.moveDirection.z * this.moveSpeed * this.speedMultiplyer;

		if (falling)
		{
			return;
		}

		if (this.endurance != null)
		{
			this.endurance.Value -= this.enduranceDecrease * this.refreshTime;
		}
		
		Ray ray = new Ray(this.transform.position, this.transform.up * -1);
		RaycastHit raycastHit;
		bool downside = Physics.Raycast(ray, out raycastHit, this.raycastLength, this.raycastMask, QueryTriggerInteraction.Ignore);
		// Casts backward when moving in reverse, so a wall is found in the direction of travel.
		Ray forwardRay = new Ray(this.transform.position, this.transform.forward * (this.moveDirection.z >= 0 ? 1 : -1));
		RaycastHit forwardRaycastHit;
		bool forward = Physics.Raycast(forwardRay, out forwardRaycastHit, this.raycastLength, this.raycastMask, QueryTriggerInteraction.Ignore);
		
		// A surface ahead wins over the one below, so the animal climbs onto walls it runs into.
		// If neither ray hits, it searches around an edge.
		if (forward)
		{
			this.LerpRotate(forwardRaycastHit);
		}
		else if (downside)
		{
			this.LerpRotate(raycastHit);
		}
		else
		{
			SideRaycasts(this.moveDirection.z >= 0 ? 1 : -1);
		}
		this.animal.transform.Rotate(Vector3.up * moveDirection.x * this.rotateSpeed * this.refreshTime);
		// Subtracting the local up pushes the body into the surface it clings to.
		this.totalVelocity -= this.animal.transform.up;
		this.animal.rb.velocity = totalVelocity;
	}
	
	private void SideRaycasts(float direction)
	{
		RaycastHit raycastHit = new RaycastHit();
		Ray ray = new Ray(this.transform.position, this.transform.up * -1);
		float space = this.raycastLength; 
		
		// Each pass sweeps the ray from straight down toward backward in 0.2 steps, then lengthens
		// it by four animal radii. With the default raycastLength of 1 the loop never runs and
		// only the sphere cast is tried.
		while (space < 1 && raycastHit.collider == null)
		{
			for (float side = 1; !Physics.Raycast(ray, out raycastHit, space, this.raycastMask, QueryTriggerInteraction.Ignore) && side >= 0; side -= 0.2f)
			{
				Debug.DrawRay(ray.origin, ray.direction);
				ray.direction = this.transform.up * -side + this.transform.forward * -direction * (1 - side);
			}
			space += this.animalRadius * 4f;
		}
		
		if (raycastHit.collider != null)
		{
			this.LerpRotate(raycastHit);
		}
		else if (Physics.SphereCast(ray, 100, out raycastHit, 100, this.raycastMask))
		{
			this.LerpRotate(raycastHit);
		}
	}

	private void LerpRotate(RaycastHit raycastHit)
	{
		// Eases up toward the surface normal and forward toward a direction along the surface. At
		// 60 fps, up moves about 13% of the way per call.
		Vector3 newUp = Vector3.Lerp(this.animal.transform.up, raycastHit.normal, Time.deltaTime * 8f);
		Vector3 newForward = Vector3.Lerp(this.transform.forward, Vector3.Cross(this.transform.right, raycastHit.normal), Time.deltaTime * 12f);
		this.animal.transform.LookAt(this.animal.transform.position + newForward, newUp);
		if (this.buttonFall != null)
		{
			float angle = Vector3.Angle(raycastHit.normal, Vector3.up);
			// For example, a vertical wall is at 90 degrees, above the 45-degree default, so the
			// fall button shows.
			if (angle > this.fallOffButtonShowAngle)
			{
				this.buttonFall.SetActive(true);
			}
			else
			{
				this.buttonFall.SetActive(false);
			}
		}
	}
	
	public void FallOff()
	{
		// Ignored while a fall is already running.
		if (!falling)
		{
			fallCoroutine = StartCoroutine(this.FallCoroutine());
		}
	}
	
	public override void AnimalOnCollisionStay(Collision col)
	{
		// Any contact ends the fall and turns gravity back off, even if the coroutine is stopped
		// before its last line.
		falling = false;
		if (fallCoroutine != null)
		{
			StopCoroutine(fallCoroutine);
		}
		this.animal.rb.useGravity = false;
	}
	
	IEnumerator FallCoroutine()
	{
		this.buttonFall.SetActive(false);
		falling = true;
		// The small lift clears the current surface before gravity takes over.
		this.animal.transform.Translate(Vector3.up * 0.1f);
		this.animal.transform.eulerAngles = this.animal.transform.eulerAngles.Y();
		this.animal.rb.useGravity = true;
		while (falling)
		{
			this.animal.transform.eulerAngles = this.animal.transform.eulerAngles.YZ();
			yield return 0;
		}
		this.animal.rb.useGravity = false;
	}
}
