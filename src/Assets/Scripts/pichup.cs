/*
 * Pickup that tints itself with CrazyMaterial while the character is within 4.5 units. Within
 * pichupRange it applies the effect for pickupKind to the characterController: 0 calls
 * foodSpeeding and lowers XaxisAmount while it is above its lower limit, 1 adds 250 Ammo, and 2
 * calls foodHealth. It is then destroyed, or hidden and re-enabled after deathDuration frames.
 */
using System;
using UnityEngine;

[Serializable]
public class pichup : MonoBehaviour
{
	private characterController characterControllerComponent;
	private Transform characterRefrence;
	public int pickupKind;
	public Material normalMateial;
	public Material CrazyMaterial;
	/// <summary>
	/// Records the applied material (1 normal, −1 crazy) so the material is only reassigned when it
	/// changes.
	/// </summary>
	private int state = 1;
	public float pichupRange;
	public bool ifDestor;
	private bool ifAlive = true;
	private float deathFrame;
	public float deathDuration = 1250;


	public virtual void Awake()
	{
		characterRefrence = GameObject.Find("character").transform;
		characterControllerComponent = characterRefrence.gameObject.GetComponent<characterController>();
	}


	public virtual void Update()
	{
		if ((transform.position - characterRefrence.transform.position).magnitude <= 4.5f)
		{
			if (state == 1)
			{
				renderer.material = CrazyMaterial;
				state = -1;
			}
		}
		else
		{
			if (state == -1)
			{
				renderer.material = normalMateial;
				state = 1;
			}
		}
		if (ifAlive)
		{
			if ((transform.position - characterRefrence.transform.position).magnitude <= pichupRange)
			{
				switch (pickupKind)
				{
					case 0:
						if (characterControllerComponent.minAndMaxOfXAxis.x < characterControllerComponent.XaxisAmount)
						{
							characterControllerComponent.foodSpeeding(1, null);
							characterControllerComponent.XaxisAmount--;
						}
						break;
					case 1:
						characterControllerComponent.Ammo = characterControllerComponent.Ammo + 250;
						break;
					case 2:
						characterControllerComponent.foodHealth(true);
						break;
				}
				if (ifDestor)
					Destroy(gameObject);
				else
				{
					ifAlive = false;
					deathFrame = Time.frameCount;
					renderer.enabled = false;
				}
			}
		}
		else
		{
			if (Time.frameCount - deathFrame > deathDuration)
			{
				ifAlive = true;
				renderer.enabled = true;
			}
		}
	}
}
