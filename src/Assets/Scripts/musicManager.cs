/*
 * While the static ifplay flag is set, alternates clip1 and clip2 on the attached AudioSource,
 * starting the next clip whenever nothing is playing, beginning with clip1.
 */
using System;
using UnityEngine;

[Serializable]
public class musicManager : MonoBehaviour
{
	public AudioClip clip1;
	public AudioClip clip2;
	private int num;
	public static bool ifplay;


	public virtual void Awake()
	{
		num = 1;
	}


	public virtual void Update()
	{
		if (ifplay)
		{
			if (!audio.isPlaying)
			{
				if (num == 1)
				{
					audio.clip = clip1;
					num = 2;
					audio.Play();
				}
				else if (num == 2)
				{
					audio.clip = clip2;
					num = 1;
					audio.Play();
				}
			}
		}

	}
}
