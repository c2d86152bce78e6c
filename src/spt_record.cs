/*
 * Reads the saved best record from PlayerPrefs when the object starts and shows it on this
 * object's GUIText. The hard-mode key is used when hardmode is set, and the normal one otherwise.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class spt_record : MonoBehaviour
{
	public int record;

	public bool hardmode;

	public spt_record()
	{
	}

	public virtual void Start()
	{
		ReStart();
	}

	public virtual void Update()
	{
	}

	public virtual void ReStart()
	{
		if (hardmode)
		{
			record = PlayerPrefs.GetInt("hardrecord");
		}
		else
		{
			record = PlayerPrefs.GetInt("normalrecord");
		}
		guiText.text = RuntimeServices.op_Addition(string.Empty, record);
	}

	public virtual void Main()
	{
	}
}
