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
		trail = ((Component) this).GetComponent<TrailRenderer>();
		trail.startWidth = ((Component) this).transform.localScale.x;
		((Renderer) trail).enabled = false;
	}


	public virtual void Start()
	{
		walkingSpeed = Mathf.Pow(((Component) this).transform.localScale.x/mainScale, 0.35f)*walkingSpeed;
	}


	public virtual void rotation()
	{
		enemyRotationVector = ((Component) characterRefrence).transform.position - ((Component) this).transform.position;
		if (!(enemyRotationVector.y < 0))
		{
			enemyRotationAngle = Vector3.Angle(enemyRotationVector, new Vector3(1, 0, 0));
		}
		else
		{
			enemyRotationAngle = 360 - Vector3.Angle(enemyRotationVector, new Vector3(1, 0, 0));
		}
		Quaternion tempQuaternion = ((Component) this).transform.rotation;
		Vector3 tempVec = tempQuaternion.eulerAngles;
		tempVec.z = enemyRotationAngle + 90;
		tempQuaternion.eulerAngles = tempVec;
		((Component) this).transform.rotation = tempQuaternion;
	}


	public virtual void Update()
	{
		if (ifReadyForFear)
		{
			if (((Component) this).transform.position.x > 60)
				Destroy(((Component) this).gameObject);
			if (((Component) this).transform.position.x < -60)
				Destroy(((Component) this).gameObject);
			if (((Component) this).transform.position.y < -30)
				Destroy(((Component) this).gameObject);
			if (((Component) this).transform.position.y > 30)
				Destroy(((Component) this).gameObject);
		}
		trail.startWidth = ((Component) this).transform.localScale.x;
		rotation();
		if (whatKindOfEnemyAmI == 0)
		{
			if (!(characterRefrence.localScale.x > onInstantiateCharacterScale))
				((Component) this).transform.position = ((Component) this).transform.position + ((Vector3) (characterRefrence.position - ((Component) this).transform.position).normalized)*walkingSpeed;
			else if (!(((Component) this).transform.position.magnitude >= 17))
				((Component) this).transform.position = ((Component) this).transform.position - ((Vector3) (((Component) characterRefrence).transform.position - ((Component) this).transform.position).normalized)*walkingSpeed;
		}
		else
		{
			((Component) this).transform.position = ((Vector3) (((Component) characterRefrence).transform.position - ((Component) this).transform.position).normalized)*walkingSpeed + ((Component) this).transform.position;
		}
		if (amIEnemy)
		{
			if (!((((Component) this).transform.position - ((Component) characterRefrence).transform.position).magnitude >= depthOfFear))
				ifReadyForFear = true;
		}
	}


	public virtual void OnTriggerEnter(Collider coll)
	{
		if (!amIFood && ((Component) coll).tag == "crazinessField")
		{
			((Component) this).renderer.material = crazinessMaterial;
			((Renderer) trail).enabled = true;
			((Component) this).tag = "enemy";
			amIEnemy = true;
		}
	}


	public virtual void OnTriggerExit(Collider coll)
	{
		if (!amIFood && ((Component) coll).tag == "crazinessField")
		{
			((Component) this).renderer.material = normalMaterial;
			((Renderer) trail).enabled = false;
			((Component) this).tag = "friend";
			amIEnemy = false;
			if (ifReadyForFear)
			{
				walkingSpeed *= -(float) 1.5;
				enemyGeneratorScript.peopleSntences_R(((Component) this).gameObject);
				((Component) this).renderer.material = escapingMaterial;
				normalMaterial = escapingMaterial;
			}
		}
	}


	public virtual void Main()
	{
	}
}
