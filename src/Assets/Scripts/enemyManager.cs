/*
 * Moves one spawned figure each frame toward or away from the object named "character" and turns
 * it to face that object. It switches between friend and enemy as it enters or leaves a trigger
 * tagged "crazinessField". Awake caches the character and its enemySpawner, and Start scales the
 * speed by size. An enemy that comes within depthOfFear of the character becomes ready for fear.
 * When it then leaves the field, its speed is flipped and boosted, the spawner attaches a sentence
 * to it, and it is destroyed once outside a ±60 by ±30 box.
 */
using System;
using UnityEngine;

[Serializable]
public class enemyManager : MonoBehaviour
{
	private enemySpawner enemyGeneratorScript;
	public Material escapingMaterial;
	public Material normalMaterial;
	public Material crazinessMaterial;
	public bool amIFood;
	private Transform characterRefrence;
	private TrailRenderer trail;
	/// <summary>
	/// Character's x scale when this figure was created; kind 0 chases only while the character has
	/// not grown beyond it.
	/// </summary>
	private float onInstantiateCharacterScale;
	private float mainScale = 0.5f;
	public int whatKindOfEnemyAmI;
	public float walkingSpeed;
	private Vector3 enemyRotationVector;
	private float enemyRotationAngle;
	private bool amIEnemy;
	public float depthOfFear = 0.75f;
	private bool ifReadyForFear;


	public virtual void Awake()
	{
		enemyGeneratorScript = GameObject.Find("character").GetComponent<enemySpawner>();
		characterRefrence = GameObject.Find("character").transform;
		onInstantiateCharacterScale = characterRefrence.localScale.x;
		trail = GetComponent<TrailRenderer>();
		trail.startWidth = transform.localScale.x;
		trail.enabled = false;
	}


	public virtual void Start()
	{
		// Speed grows with the 0.35 power of size relative to mainScale: scale 1.0 gives 2^0.35 ≈
		// 1.27 times the inspector speed, and scale 0.5 leaves it unchanged.
		walkingSpeed = Mathf.Pow(transform.localScale.x/mainScale, 0.35f)*walkingSpeed;
	}


	public virtual void rotation()
	{
		enemyRotationVector = characterRefrence.transform.position - transform.position;
		// Vector3.Angle only returns 0–180, so a target below (negative y) is mirrored into
		// 180–360. A target straight below gives 90, becomes 270, and ends at z = 360 after the
		// +90 offset.
		if (enemyRotationVector.y >= 0)
		{
			enemyRotationAngle = Vector3.Angle(enemyRotationVector, new Vector3(1, 0, 0));
		}
		else
		{
			enemyRotationAngle = 360 - Vector3.Angle(enemyRotationVector, new Vector3(1, 0, 0));
		}
		Quaternion tempQuaternion = transform.rotation;
		Vector3 tempVec = tempQuaternion.eulerAngles;
		tempVec.z = enemyRotationAngle + 90;
		tempQuaternion.eulerAngles = tempVec;
		transform.rotation = tempQuaternion;
	}


	public virtual void Update()
	{
		// Culling at the box edges is active only after the figure has come close to the character
		// as an enemy.
		if (ifReadyForFear)
		{
			if (transform.position.x > 60)
				Destroy(gameObject);
			if (transform.position.x < -60)
				Destroy(gameObject);
			if (transform.position.y < -30)
				Destroy(gameObject);
			if (transform.position.y > 30)
				Destroy(gameObject);
		}
		trail.startWidth = transform.localScale.x;
		rotation();
		// Kind 0 approaches while the character is no larger than at spawn; otherwise it retreats,
		// but only within 17 units of the origin. Other kinds always approach. Steps are
		// walkingSpeed per frame, not scaled by frame time.
		if (whatKindOfEnemyAmI == 0)
		{
			if (characterRefrence.localScale.x <= onInstantiateCharacterScale)
				transform.position = transform.position + (characterRefrence.position - transform.position).normalized*walkingSpeed;
			else if (transform.position.magnitude < 17)
				transform.position = transform.position - (characterRefrence.transform.position - transform.position).normalized*walkingSpeed;
		}
		else
		{
			transform.position = (characterRefrence.transform.position - transform.position).normalized*walkingSpeed + transform.position;
		}
		if (amIEnemy)
		{
			if ((transform.position - characterRefrence.transform.position).magnitude < depthOfFear)
				ifReadyForFear = true;
		}
	}


	public virtual void OnTriggerEnter(Collider coll)
	{
		if (!amIFood && coll.tag == "crazinessField")
		{
			renderer.material = crazinessMaterial;
			trail.enabled = true;
			tag = "enemy";
			amIEnemy = true;
		}
	}


	public virtual void OnTriggerExit(Collider coll)
	{
		if (!amIFood && coll.tag == "crazinessField")
		{
			renderer.material = normalMaterial;
			trail.enabled = false;
			tag = "friend";
			amIEnemy = false;
			if (ifReadyForFear)
			{
				// The negative factor sends the figure the other way along the same direction
				// Update uses, 1.5 times as fast. Copying escapingMaterial into normalMaterial
				// keeps the escaping look after any later exit.
				walkingSpeed *= -1.5f;
				enemyGeneratorScript.peopleSntences_R(gameObject);
				renderer.material = escapingMaterial;
				normalMaterial = escapingMaterial;
			}
		}
	}
}
