/*
 * Pushes the bomb's Rigidbody along direction each physics step while isMoving is set, and runs
 * down the shared PoolManager.countdown while onGround is set. Start resets the countdown to
 * PoolManager.instance.delay. It also starts a coroutine that waits 1 second by default, 2.1
 * seconds when thisIslvl7.itsLvl7 is set, or 2.5 seconds when thisIsDhouse.itsLvlDhouse is set.
 * The coroutine then sets onGround and a force of 0.04. FixedUpdate clears onGround when several
 * success flags or counts are reached, which freezes the countdown that ModernHouseRating compares
 * against its thresholds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MH_BombMov : MonoBehaviour
{
	public static MH_BombMov instance;

	public float force;

	public bool isMoving;

	public Vector3 direction;

	public bool onGround;

	private void Awake()
	{
		MH_BombMov.instance = this;
	}

	private void Start()
	{
		if (thisIslvl7.itsLvl7)
		{
			base.StartCoroutine("waitlvl7", 1);
			PoolManager.countdown = PoolManager.instance.delay;
		}
		else if (thisIsDhouse.itsLvlDhouse)
		{
			base.StartCoroutine("waitlvlDh", 1);
			PoolManager.countdown = PoolManager.instance.delay;
		}
		else
		{
			base.StartCoroutine("wait", 1);
			PoolManager.countdown = PoolManager.instance.delay;
		}
	}

	private void FixedUpdate()
	{
		if (this.onGround)
		{
			// Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the countdown
			// drops by physics time.
			PoolManager.countdown -= Time.deltaTime;
		}
		// After bomb1 is delivered, two-bomb levels keep the countdown running and other levels
		// freeze it; the checks below can still clear it afterwards.
		if (ModernHouseSuccess.instance.bomb1sucess)
		{
			if (twoBnotify.IsTwoBombsLevel)
			{
				this.onGround = true;
			}
			else
			{
				this.onGround = false;
			}
		}
		if (lvl14BCount.bCount == 2)
		{
			this.onGround = false;
		}
		if (!case_touch.caseTouched && caseCheck.Casebombsucess)
		{
			this.onGround = false;
		}
		if (!case_touch.caseTouched && caseCheckGarage.Casebombsucess)
		{
			this.onGround = false;
		}
		if (this.isMoving)
		{
			base.GetComponent<Rigidbody>().AddForce(this.direction * this.force);
		}
		else
		{
			// Once zeroed, force stays 0 until a wait coroutine assigns it, so setting isMoving
			// again pushes nothing.
			this.force = 0f;
		}
	}

	/// <summary>
	/// Any of these tags stops the push; nothing here sets isMoving back to true.
	/// </summary>
	private void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "cc2")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "cc3")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "cc4")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "bt3")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "cc1")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "bt2")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "bt1")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "st3")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "st2")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "st1")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "b1")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "b2")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "st1")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "b3")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "b4")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "b5")
		{
			this.isMoving = false;
		}
		if (collision.gameObject.tag == "b6")
		{
			this.isMoving = false;
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "b6")
		{
			this.isMoving = false;
		}
		if (other.gameObject.tag == "push")
		{
			this.isMoving = false;
		}
	}

	/// <summary>
	/// Until this runs, onGround is false and force keeps its Inspector value.
	/// </summary>
	private IEnumerator wait()
	{
		yield return new WaitForSeconds(1f);
		this.onGround = true;
		this.force = 0.04f;
		yield break;
	}

	private IEnumerator waitlvl7()
	{
		yield return new WaitForSeconds(2.1f);
		this.onGround = true;
		this.force = 0.04f;
		yield break;
	}

	private IEnumerator waitlvlDh()
	{
		yield return new WaitForSeconds(2.5f);
		this.onGround = true;
		this.force = 0.04f;
		yield break;
	}
}
