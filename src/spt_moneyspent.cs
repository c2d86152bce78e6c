/*
 * Reads the saved total of money spent from PlayerPrefs when the object starts and shows it on
 * this object's GUIText.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class spt_moneyspent : MonoBehaviour
{
	public int totalmoneyspent;

	public spt_moneyspent()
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
		totalmoneyspent = PlayerPrefs.GetInt("totalmoneyspent");
		guiText.text = RuntimeServices.op_Addition(string.Empty, totalmoneyspent);
	}

	public virtual void Main()
	{
	}
}
