/*
 * Counts meetings for the character from a child trigger. Each "friend" entering and each "enemy"
 * leaving raises the parent's numberOfEnemyMeets by one and passes the object to the parent's
 * spawner peopleChecker.
 */
using UnityEngine;

public class enemyCounter : MonoBehaviour
{
    private characterController characterControllerScript;
    private enemySpawner enemyGeneratorScript;
    //---
    public void Awake()
    {
        // Both components come from the parent, so this object must be a child of the character.
        characterControllerScript = (characterController)transform.parent.GetComponent(typeof(characterController));
        enemyGeneratorScript = (enemySpawner)transform.parent.GetComponent(typeof(enemySpawner));
    }
    //---
    public void OnTriggerEnter(Collider coll)
    {
        if (coll.tag == "friend")
        {
            characterControllerScript.numberOfEnemyMeets = characterControllerScript.numberOfEnemyMeets + 1;
            enemyGeneratorScript.peopleChecker(coll.gameObject);
        }
    }
    public void OnTriggerExit(Collider coll)
    {
        if (coll.tag == "enemy")
        {
            characterControllerScript.numberOfEnemyMeets = characterControllerScript.numberOfEnemyMeets + 1;
            enemyGeneratorScript.peopleChecker(coll.gameObject);
        }
    }
}
