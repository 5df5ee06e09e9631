/*
 * Loads scene 2 exactly 150 frames after this object's Start.
 */
using System;
using UnityEngine;

[Serializable]
public class secondeMenu : MonoBehaviour
{
	private float i;


	public virtual void Start()
	{
		i = Time.frameCount;
	}


	public virtual void Update()
	{
		if (Time.frameCount - i == 150)
			Application.LoadLevel(2);
	}
}
