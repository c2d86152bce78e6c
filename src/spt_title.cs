/*
 * Component with no behaviour of its own; its Update and Main are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class spt_title : MonoBehaviour
{
	public spt_title()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
