/*
 * Waits baoliutime seconds, then either moves this object toward tagetpos or fades it out. With
 * imtheonlyone set, each frame halves the gap in x and y position and in x and y scale, using the
 * rect's width and height as the target scale. Otherwise alpha drops by xiaoshispeed per second
 * and the object is destroyed once alpha is no longer above 0.
 */
using System;
using UnityEngine;

[Serializable]
public class spt_titlesp : MonoBehaviour
{
	public float baoliutime;

	public float xiaoshispeed;

	public bool imtheonlyone;

	public Rect tagetpos;

	public spt_titlesp()
	{
	}

	public virtual void Update()
	{
		if (!(baoliutime <= 0f))
		{
			baoliutime -= Time.deltaTime;
			return;
		}
		if (imtheonlyone)
		{
			// Only x is tested, so y and scale stop moving when x arrives. From a gap of 1, ten
			// halvings bring x within 0.001.
			if (!(Mathf.Abs(transform.position.x - tagetpos.x) <= 0.001f))
			{
				Vector3 position = transform.position;
				position.x = 0.5f * (position.x + tagetpos.x);
				transform.position = position;
				Vector3 position2 = transform.position;
				position2.y = 0.5f * (position2.y + tagetpos.y);
				transform.position = position2;
				Vector3 localScale = transform.localScale;
				localScale.x = 0.5f * (localScale.x + tagetpos.width);
				transform.localScale = localScale;
				Vector3 localScale2 = transform.localScale;
				localScale2.y = 0.5f * (localScale2.y + tagetpos.height);
				transform.localScale = localScale2;
			}
		}
		else
		{
			Color color = guiTexture.color;
			color.a -= Time.deltaTime * xiaoshispeed;
			guiTexture.color = color;
			if (!(guiTexture.color.a > 0f))
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}

	public virtual void Main()
	{
	}
}
