using System;
using UnityEngine;

/// <summary>
/// Main menu; the story scene hands it the level to load in needload.
/// </summary>
[Serializable]
public class spt_mainmenu : MonoBehaviour
{
	[NonSerialized]
	public static int needload;

	public spt_mainmenu()
	{
	}

	public virtual void Main()
	{
	}
}
