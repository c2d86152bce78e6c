using System;
using UnityEngine;

/// <summary>
/// Waits baoliutime seconds, then either eases toward tagetpos or fades out and destroys itself.
/// </summary>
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
			// Moves halfway to the target each frame, so the gap halves per frame; the stop test
			// checks x only, so y and scale stop easing once x is within 0.001.
			if (!(Mathf.Abs(transform.position.x - tagetpos.x) <= 0.001f))
			{
				float num = 0.5f * (transform.position.x + tagetpos.x);
				Vector3 position = transform.position;
				float num2 = position.x = num;
				Vector3 vector = transform.position = position;
				float num3 = 0.5f * (transform.position.y + tagetpos.y);
				Vector3 position2 = transform.position;
				float num4 = position2.y = num3;
				Vector3 vector2 = transform.position = position2;
				// tagetpos width and height serve as the target x and y scale, not pixel sizes.
				float num5 = 0.5f * (transform.localScale.x + tagetpos.width);
				Vector3 localScale = transform.localScale;
				float num6 = localScale.x = num5;
				Vector3 vector3 = transform.localScale = localScale;
				float num7 = 0.5f * (transform.localScale.y + tagetpos.height);
				Vector3 localScale2 = transform.localScale;
				float num8 = localScale2.y = num7;
				Vector3 vector4 = transform.localScale = localScale2;
			}
		}
		else
		{
			float num9 = guiTexture.color.a - Time.deltaTime * xiaoshispeed;
			Color color = guiTexture.color;
			float num10 = color.a = num9;
			Color color2 = guiTexture.color = color;
			// Destroys the object once alpha reaches 0 or below, at xiaoshispeed per second.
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
