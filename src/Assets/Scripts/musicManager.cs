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
		bool go = true;
		if (ifplay)
		{
			if (((Component) this).audio.isPlaying != go)
			{
				if (num == 1)
				{
					((Component) this).audio.clip = clip1;
					num = 2;
					((Component) this).audio.Play();
				}
				else if (num == 2)
				{
					((Component) this).audio.clip = clip2;
					num = 1;
					((Component) this).audio.Play();
				}
			}
		}

	}


	public virtual void Main()
	{
	}
}
