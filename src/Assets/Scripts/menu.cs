/*
 * Shows a " play " button that loads scene 1 when clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class menu : MonoBehaviour
{
	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width/2 + 150, Screen.height/2, 200, 100), " play "))
			Application.LoadLevel(1);
	}
}
