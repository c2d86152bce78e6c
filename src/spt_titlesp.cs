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
			if (!(Mathf.Abs(((Component)this).transform.position.x - tagetpos.x) <= 0.001f))
			{
				float num = 0.5f * (((Component)this).transform.position.x + tagetpos.x);
				Vector3 position = ((Component)this).transform.position;
				float num2 = position.x = num;
				Vector3 vector = ((Component)this).transform.position = position;
				float num3 = 0.5f * (((Component)this).transform.position.y + tagetpos.y);
				Vector3 position2 = ((Component)this).transform.position;
				float num4 = position2.y = num3;
				Vector3 vector2 = ((Component)this).transform.position = position2;
				// tagetpos width and height serve as the target x and y scale, not pixel sizes.
				float num5 = 0.5f * (((Component)this).transform.localScale.x + tagetpos.width);
				Vector3 localScale = ((Component)this).transform.localScale;
				float num6 = localScale.x = num5;
				Vector3 vector3 = ((Component)this).transform.localScale = localScale;
				float num7 = 0.5f * (((Component)this).transform.localScale.y + tagetpos.height);
				Vector3 localScale2 = ((Component)this).transform.localScale;
				float num8 = localScale2.y = num7;
				Vector3 vector4 = ((Component)this).transform.localScale = localScale2;
			}
		}
		else
		{
			float num9 = ((Component)this).guiTexture.color.a - Time.deltaTime * xiaoshispeed;
			Color color = ((Component)this).guiTexture.color;
			float num10 = color.a = num9;
			Color color2 = ((Component)this).guiTexture.color = color;
			// Destroys the object once alpha reaches 0 or below, at xiaoshispeed per second.
			if (!(((Component)this).guiTexture.color.a > 0f))
			{
				UnityEngine.Object.Destroy(((Component)this).gameObject);
			}
		}
	}

	public virtual void Main()
	{
	}
}
