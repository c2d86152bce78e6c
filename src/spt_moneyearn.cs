/*
 * Reads the saved total of money earned from PlayerPrefs when the object starts and shows it on
 * this object's GUIText.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class spt_moneyearn : MonoBehaviour
{
	public int totalmoneyearned;

	public spt_moneyearn()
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
		totalmoneyearned = PlayerPrefs.GetInt("totalmoneyearned");
		guiText.text = RuntimeServices.op_Addition(string.Empty, totalmoneyearned);
	}

	public virtual void Main()
	{
	}
}
