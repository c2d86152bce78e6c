/*
 * Reads the saved kill total from PlayerPrefs when the object starts and shows it on this object's
 * GUIText.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class spt_totalkill : MonoBehaviour
{
	public int totalkill;

	public spt_totalkill()
	{
	}

	public virtual void Start()
	{
		ReStart();
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Can be called again to re-read the value; a missing key reads as 0.
	/// </summary>
	public virtual void ReStart()
	{
		totalkill = PlayerPrefs.GetInt("totalkill");
		guiText.text = RuntimeServices.op_Addition(string.Empty, totalkill);
	}

	public virtual void Main()
	{
	}
}
