/*
 * Spawns figures at a rate that rises after each spawn and attaches floating sentences to some of
 * them. While the static ifGenerate flag is set, Update spawns a figure and then fills up to three
 * text slots with new figures. It also keeps a second set of three slots, filled by enemyManager
 * through peopleSntences_R, in place beside their figures. A slot holds a followed Transform and a
 * TextMesh that is either placed next to it or parked at (100,100,0). Both sets share one frame
 * timer, so delayBetweanTexting spaces all sentence assignments.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class enemySpawner : MonoBehaviour
{
	/// <summary>
	/// Frame number of the last sentence assignment in either slot set.
	/// </summary>
	private int lastTimeTextWasSet;

	public int delayBetweanTexting;
	public string[] enemySentecnesArray_1 = new string[0];
	public Transform[] enemiesArray = new Transform[0];

	private characterController characterControllerComponent;
	public Transform enemyRefrence;
	public float enemyGenerationRate;
	public float enemyGenerationRateChangeSpeed;
	private float enemyGenerationTime;
	private float lastTimeAnEnemyWasCreated;
	/// <summary>
	/// Static, so setting it from any script starts or stops spawning and sentences for every
	/// spawner.
	/// </summary>
	public static bool ifGenerate;
	private Transform newEnemy;
	private Vector2 RandomeNum;
	public Vector2 minAndMaxOfScaleRandomizing;
	private float randomeFloatNum;
	private Vector3 mainCharacterScale;
	public TextMesh texmesh_1 ;
	public TextMesh texmesh_2 ;
	public TextMesh texmesh_3 ;
	public Transform textRef_1 ;
	public Transform textRef_2 ;
	public Transform textRef_3 ;
	public Transform sentenceRef_1 ;
	public Transform sentenceRef_2 ;
	public Transform sentenceRef_3 ;

	public string[] enemySentecnesArray_2 = new string[0];
	
	public TextMesh texmesh_R_1 ;
	public TextMesh texmesh_R_2 ;
	public TextMesh texmesh_R_3 ;
	public Transform textRef_R_1 ;
	public Transform textRef_R_2 ;
	public Transform textRef_R_3 ;
	public Transform sentenceRef_R_1 ;
	public Transform sentenceRef_R_2 ;
	public Transform sentenceRef_R_3 ;


	public virtual void Awake()
	{
		characterControllerComponent = GetComponent<characterController>();
		texmesh_1 = textRef_1.GetComponent<TextMesh>();
		texmesh_2 = textRef_2.GetComponent<TextMesh>();
		texmesh_3 = textRef_3.GetComponent<TextMesh>();
		texmesh_R_1 = textRef_R_1.GetComponent<TextMesh>();
		texmesh_R_2 = textRef_R_2.GetComponent<TextMesh>();
		texmesh_R_3 = textRef_R_3.GetComponent<TextMesh>();
		// A rate of 2 gives one spawn every 0.5 seconds; a rate of 0 gives an infinite interval,
		// so nothing spawns.
		enemyGenerationTime = 1 / enemyGenerationRate;
	}


	public virtual void Update()
	{
		// Cached each frame so new figures are sized relative to the character's current scale.
		mainCharacterScale = transform.localScale;
		if (ifGenerate)
		{
			// Order matters: enemyGenerator sets newEnemy, which peopleSntences can claim for a
			// sentence in the same frame.
			enemyGenerator();
			peopleSntences();
			peopleUpdate_R();
		}
	}


	public virtual void enemyGenerationPropertyChangeSpeed()
	{
		enemyGenerationRate += enemyGenerationRateChangeSpeed;
		// Example: rate 0.5 plus change speed 0.1 gives 0.6, so the next interval is about 1.67
		// seconds.
		enemyGenerationTime = 1 / enemyGenerationRate;
	}


	public virtual void enemyGenerator()
	{
		// Random values are drawn every frame, whether or not a figure is spawned.
		RandomeNum = Random.insideUnitCircle;
		randomeFloatNum = Random.Range(minAndMaxOfScaleRandomizing.x, minAndMaxOfScaleRandomizing.y);
		if (Time.time - lastTimeAnEnemyWasCreated >= enemyGenerationTime)
		{
			// insideUnitCircle times 40 places the figure within 40 units of the origin on the z =
			// 0 plane.
			newEnemy = (Transform) Instantiate(enemyRefrence, RandomeNum*40f, transform.rotation);
			// Each axis becomes the same random factor times the character's scale on that axis,
			// so proportions follow the character.
			newEnemy.transform.localScale = new Vector3(randomeFloatNum*mainCharacterScale.x, newEnemy.transform.localScale.y, newEnemy.transform.localScale.z);
			newEnemy.transform.localScale = new Vector3(newEnemy.transform.localScale.x, randomeFloatNum*mainCharacterScale.y, newEnemy.transform.localScale.z);
			newEnemy.transform.localScale = new Vector3(newEnemy.transform.localScale.x, newEnemy.transform.localScale.y, randomeFloatNum*mainCharacterScale.z);
			lastTimeAnEnemyWasCreated = Time.time;
			enemyGenerationPropertyChangeSpeed();
			// Records the figure in the first empty slot; setting i to Length ends the loop. When
			// every slot is filled, the figure is not recorded.
			for (int i = 0; i < enemiesArray.Length; i++)
			{
				if (enemiesArray[i] == null)
				{
					enemiesArray[i] = newEnemy.transform;
					i = enemiesArray.Length;
				}
			}
		}
	}


	/// <summary>
	/// Clears any sentence slot whose followed figure sits at exactly the given object's position,
	/// comparing positions rather than references.
	/// </summary>
	public virtual void peopleChecker(GameObject givenObject)
	{
		if (sentenceRef_1 && givenObject.transform.position == sentenceRef_1.transform.position)
			sentenceRef_1 = null;
		if (sentenceRef_2 && givenObject.transform.position == sentenceRef_2.transform.position)
			sentenceRef_2 = null;
		if (sentenceRef_3 && givenObject.transform.position == sentenceRef_3.transform.position)
			sentenceRef_3 = null;
		if (sentenceRef_R_1 && givenObject.transform.position == sentenceRef_R_1.transform.position)
			sentenceRef_R_1 = null;
		if (sentenceRef_R_2 && givenObject.transform.position == sentenceRef_R_2.transform.position)
			sentenceRef_R_2 = null;
		if (sentenceRef_R_3 && givenObject.transform.position == sentenceRef_R_3.transform.position)
			sentenceRef_R_3 = null;
	}


	public virtual void peopleUpdate_R()
	{
		if (sentenceRef_R_1 != null)
		{
			// The text sits outward from the spawner along the figure's direction, 0.7 times the
			// figure's x scale away. A figure at (3,4) from the spawner with scale 2 gets offset
			// (0.84, 1.12), with z −1 here and −5 in the other slots.
			textRef_R_1.transform.position = sentenceRef_R_1.position + new Vector3((sentenceRef_R_1.position - transform.position).normalized.x*sentenceRef_R_1.localScale.x*0.7f, (sentenceRef_R_1.position - transform.position).normalized.y*0.7f*sentenceRef_R_1.localScale.x, -1);
			textRef_R_1.transform.rotation = sentenceRef_R_1.rotation;
		}
		if (sentenceRef_R_2 != null)
		{
			textRef_R_2.transform.position = sentenceRef_R_2.position + new Vector3((sentenceRef_R_2.position - transform.position).normalized.x*sentenceRef_R_2.localScale.x*0.7f, (sentenceRef_R_2.position - transform.position).normalized.y*0.7f*sentenceRef_R_2.localScale.x, -5);
			textRef_R_2.transform.rotation = sentenceRef_R_2.rotation;
		}
		if (sentenceRef_R_3 != null)
		{
			textRef_R_3.transform.position = sentenceRef_R_3.position + new Vector3((sentenceRef_R_3.position - transform.position).normalized.x*0.7f*sentenceRef_R_3.localScale.x, (sentenceRef_R_3.position - transform.position).normalized.y*0.7f*sentenceRef_R_3.localScale.x, -5);
			textRef_R_3.transform.rotation = sentenceRef_R_3.rotation;
		}
		// Empty slots park their text at (100,100,0).
		if (sentenceRef_R_1 == null)
			textRef_R_1.transform.position = new Vector3(100, 100, 0);
		if (sentenceRef_R_2 == null)
			textRef_R_2.transform.position = new Vector3(100, 100, 0);
		if (sentenceRef_R_3 == null)
			textRef_R_3.transform.position = new Vector3(100, 100, 0);
	}


	/// <summary>
	/// Gives the escaping figure to the first empty slot once the frame delay has passed. Clearing
	/// givenObject afterwards stops later slots from taking it too. Filled slots are moved beside
	/// their figures.
	/// </summary>
	public virtual void peopleSntences_R(GameObject givenObject)
	{
		if (sentenceRef_R_1 == null)
		{
			if (Time.frameCount - lastTimeTextWasSet >= delayBetweanTexting && givenObject != null)
			{
				lastTimeTextWasSet = Time.frameCount;
				sentenceRef_R_1 = givenObject.transform;
				givenObject = null;
				// The random index covers 0 to Length − 0.1, so flooring gives 0 to Length − 1;
				// with 5 sentences, 0 through 4.
				texmesh_R_1.text = enemySentecnesArray_2[(int) Mathf.Floor(Random.Range(0, enemySentecnesArray_2.Length - 0.1f))];
			}
			else
				textRef_R_1.transform.position = new Vector3(100, 100, 0);
		}
		else
		{
			textRef_R_1.transform.position = sentenceRef_R_1.position + new Vector3((sentenceRef_R_1.position - transform.position).normalized.x*sentenceRef_R_1.localScale.x*0.7f, (sentenceRef_R_1.position - transform.position).normalized.y*0.7f*sentenceRef_R_1.localScale.x, -1);
			textRef_R_1.transform.rotation = sentenceRef_R_1.rotation;
		}
		if (sentenceRef_R_2 == null)
		{
			if (Time.frameCount - lastTimeTextWasSet >= delayBetweanTexting && givenObject != null)
			{
				lastTimeTextWasSet = Time.frameCount;
				sentenceRef_R_2 = givenObject.transform;
				givenObject = null;
				texmesh_R_2.text = enemySentecnesArray_2[(int) Mathf.Floor(Random.Range(0, enemySentecnesArray_2.Length - 0.1f))];
			}
			else
				textRef_R_2.transform.position = new Vector3(100, 100, 0);
		}
		else
		{
			textRef_R_2.transform.position = sentenceRef_R_2.position + new Vector3((sentenceRef_R_2.position - transform.position).normalized.x*sentenceRef_R_2.localScale.x*0.7f, (sentenceRef_R_2.position - transform.position).normalized.y*0.7f*sentenceRef_R_2.localScale.x, -5);
			textRef_R_2.transform.rotation = sentenceRef_R_2.rotation;
		}
		if (sentenceRef_R_3 == null)
		{
			if (Time.frameCount - lastTimeTextWasSet >= delayBetweanTexting && givenObject != null)
			{
				lastTimeTextWasSet = Time.frameCount;
				sentenceRef_R_3 = givenObject.transform;
				givenObject = null;
				texmesh_R_3.text = enemySentecnesArray_2[(int) Mathf.Floor(Random.Range(0, enemySentecnesArray_2.Length - 0.1f))];
			}
			else
				textRef_R_3.transform.position = new Vector3(100, 100, 0);
		}
		else
		{
			textRef_R_3.transform.position = sentenceRef_R_3.position + new Vector3((sentenceRef_R_3.position - transform.position).normalized.x*0.7f*sentenceRef_R_3.localScale.x, (sentenceRef_R_3.position - transform.position).normalized.y*0.7f*sentenceRef_R_3.localScale.x, -5);
			textRef_R_3.transform.rotation = sentenceRef_R_3.rotation;
		}
	}


	/// <summary>
	/// Works like peopleSntences_R but claims the newest spawned figure. Clearing newEnemy means
	/// each spawn gets at most one sentence and is only eligible in its spawn frame.
	/// </summary>
	public virtual void peopleSntences()
	{
		if (sentenceRef_1 == null)
		{
			if (Time.frameCount - lastTimeTextWasSet >= delayBetweanTexting && newEnemy != null)
			{
				lastTimeTextWasSet = Time.frameCount;
				sentenceRef_1 = newEnemy.transform;
				newEnemy = null;
				texmesh_1.text = enemySentecnesArray_1[(int) Mathf.Floor(Random.Range(0, enemySentecnesArray_1.Length - 0.1f))];
			}
			else
				textRef_1.transform.position = new Vector3(100, 100, 0);
		}
		else
		{
			textRef_1.transform.position = sentenceRef_1.position + new Vector3((sentenceRef_1.position - transform.position).normalized.x*sentenceRef_1.localScale.x*0.7f, (sentenceRef_1.position - transform.position).normalized.y*0.7f*sentenceRef_1.localScale.x, -5);
			textRef_1.transform.rotation = sentenceRef_1.rotation;
		}
		if (sentenceRef_2 == null)
		{
			if (Time.frameCount - lastTimeTextWasSet >= delayBetweanTexting && newEnemy != null)
			{
				lastTimeTextWasSet = Time.frameCount;
				sentenceRef_2 = newEnemy.transform;
				newEnemy = null;
				texmesh_2.text = enemySentecnesArray_1[(int) Mathf.Floor(Random.Range(0, enemySentecnesArray_1.Length - 0.1f))];
			}
			else
				textRef_2.transform.position = new Vector3(100, 100, 0);
		}
		else
		{
			textRef_2.transform.position = sentenceRef_2.position + new Vector3((sentenceRef_2.position - transform.position).normalized.x*sentenceRef_2.localScale.x*0.7f, (sentenceRef_2.position - transform.position).normalized.y*0.7f*sentenceRef_2.localScale.x, -5);
			textRef_2.transform.rotation = sentenceRef_2.rotation;
		}
		if (sentenceRef_3 == null)
		{
			if (Time.frameCount - lastTimeTextWasSet >= delayBetweanTexting && newEnemy != null)
			{
				lastTimeTextWasSet = Time.frameCount;
				sentenceRef_3 = newEnemy.transform;
				newEnemy = null;
				texmesh_3.text = enemySentecnesArray_1[(int) Mathf.Floor(Random.Range(0, enemySentecnesArray_1.Length - 0.1f))];
			}
			else
				textRef_3.transform.position = new Vector3(100, 100, 0);
		}
		else
		{
			textRef_3.transform.position = sentenceRef_3.position + new Vector3((sentenceRef_3.position - transform.position).normalized.x*0.7f*sentenceRef_3.localScale.x, (sentenceRef_3.position - transform.position).normalized.y*0.7f*sentenceRef_3.localScale.x, -5);
			textRef_3.transform.rotation = sentenceRef_3.rotation;
		}
	}


	/// <summary>
	/// Spawns like enemyGenerator but keeps the prefab's own scale, logging while it searches
	/// enemiesArray.
	/// </summary>
	public virtual void objectGenerator()
	{
		RandomeNum = Random.insideUnitCircle;
		if (Time.time - lastTimeAnEnemyWasCreated >= enemyGenerationTime)
		{
			newEnemy = (Transform) Instantiate(enemyRefrence, RandomeNum*40f, transform.rotation);
			lastTimeAnEnemyWasCreated = Time.time;
			enemyGenerationPropertyChangeSpeed();
			for (int i = 0; i < enemiesArray.Length; i++)
			{
				Debug.Log("0");
				if (enemiesArray[i] == null)
				{
					Debug.Log("1");
					enemiesArray[i] = newEnemy.transform;
					i = enemiesArray.Length;
				}
			}
		}
	}
}
