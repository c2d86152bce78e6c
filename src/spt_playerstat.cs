/*
 * Shows a player statistics screen. reloadexp copies seven per-gun experience values, kill and
 * headshot counts, money totals and the normal and hard records from PlayerPrefs into fields, and
 * OnGUI draws them as labels. RETURN loads mainmenu. RESET zeroes the same keys and reloads them.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class spt_playerstat : MonoBehaviour
{
	public string[] gunname;

	public int[] gunexp;

	public string gunexpname;

	public int totalkill;

	public float headshotrate;

	public int totalmoneyearned;

	public int totalmoneyspent;

	public int hardrecord;

	public int normalrecord;

	public spt_playerstat()
	{
	}

	public virtual void Start()
	{
		// Fields must be filled before the first OnGUI pass draws them.
		reloadexp();
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(130f, 260f, 100f, 50f), "RETURN"))
		{
			Application.LoadLevel("mainmenu");
		}
		if (GUI.Button(new Rect(250f, 260f, 100f, 50f), "RESET"))
		{
			// The keys are built as gunexp1 through gunexp7, the same ones reloadexp reads.
			for (int i = 1; i <= 7; i++)
			{
				PlayerPrefs.SetInt(RuntimeServices.op_Addition("gunexp", i), 0);
			}
			PlayerPrefs.SetInt("totalkill", 0);
			PlayerPrefs.SetInt("totalheadshot", 0);
			PlayerPrefs.SetInt("totalmoneyearned", 0);
			PlayerPrefs.SetInt("totalmoneyspent", 0);
			PlayerPrefs.SetInt("normalrecord", 0);
			PlayerPrefs.SetInt("hardrecord", 0);
			// Reloading at once lets the labels below show zeros in this same GUI pass.
			reloadexp();
		}
		// Row i sits at y = i*20, so gun 1 is drawn at 20 and gun 7 at 140. Index 0 is skipped, so
		// gunname and gunexp need at least eight entries.
		for (int i = 1; i <= 7; i++)
		{
			GUI.Label(new Rect(20f, i * 20, 120f, 24f), gunname[i]);
			GUI.Label(new Rect(170f, i * 20, 120f, 24f), RuntimeServices.op_Addition(string.Empty, gunexp[i]));
		}
		GUI.Label(new Rect(260f, 40f, 120f, 24f), RuntimeServices.op_Addition("totalkills: ", totalkill));
		GUI.Label(new Rect(260f, 60f, 200f, 24f), RuntimeServices.op_Addition(RuntimeServices.op_Addition("headshot rate: ", headshotrate), "%"));
		GUI.Label(new Rect(260f, 80f, 240f, 24f), RuntimeServices.op_Addition("total money earned: ", totalmoneyearned));
		GUI.Label(new Rect(260f, 100f, 240f, 24f), RuntimeServices.op_Addition("total money spent: ", totalmoneyspent));
		GUI.Label(new Rect(260f, 120f, 240f, 24f), RuntimeServices.op_Addition("normal record: ", normalrecord));
		GUI.Label(new Rect(260f, 140f, 240f, 24f), RuntimeServices.op_Addition("hard record: ", hardrecord));
	}

	public virtual void reloadexp()
	{
		for (int i = 1; i <= 7; i++)
		{
			gunexp[i] = PlayerPrefs.GetInt(RuntimeServices.op_Addition("gunexp", i));
		}
		totalkill = PlayerPrefs.GetInt("totalkill");
		// With no kills the rate stays 0 rather than dividing by zero.
		if (totalkill != 0)
		{
			// Integer maths keeps two decimals: 37 headshots of 120 kills gives 3083, then /100
			// gives 30.83 percent. The product is a long, so it cannot overflow.
			headshotrate = 10000L * PlayerPrefs.GetInt("totalheadshot") / PlayerPrefs.GetInt("totalkill");
		}
		else
		{
			headshotrate = 0f;
		}
		headshotrate /= 100f;
		totalmoneyearned = PlayerPrefs.GetInt("totalmoneyearned");
		totalmoneyspent = PlayerPrefs.GetInt("totalmoneyspent");
		normalrecord = PlayerPrefs.GetInt("normalrecord");
		hardrecord = PlayerPrefs.GetInt("hardrecord");
	}

	public virtual void Main()
	{
	}
}
