/*
 * Walks the player through the controls one prompt at a time. Each frame it sets a flag when the
 * matching key is held, then shows the prompt for the first step whose flag is still false. Flags
 * are never cleared, so a step done early is skipped when its turn comes. Once all seven flags are
 * set, it shows the completion text and adds 25 to the saved money.
 */
using System;
using UnityEngine;
[Serializable]
public class TutorialLevelScript : MonoBehaviour
{
	public GUIText quest;
	public string w_u;
	public string s_d;
	public string a_l;
	public string d_r;
	public string space;
	public string r;
	public string q;
	public string comp;
	public bool cw;
	public bool cs;
	public bool ca;
	public bool cd;
	public bool csp;
	public bool cr;
	public bool cq;
	public int money;
	public bool m;
	public TutorialLevelScript()
	{
		w_u = "Stlač W alebo šípku hore pre zrýchlenie.";
		s_d = "Stlač S alebo šípku dole pre brzdenie a cúvanie.";
		a_l = "Stlač A alebo šípku doľave pre bočenie doľava.";
		d_r = "Stlač D alebo šípku doprava pre bočenie doprava.";
		space = "Stlač MEDZERNIK pre aktivovanie ručnej brzdy";
		r = "Stlač R pre otočenie auta na štandardnú rotáciu.";
		q = "Stlač Q pre zmenu pohľadu a stlač M pre zapnutie mapy.";
		comp = "Tutoriál dokončený! Môžeš stlačiť ESC pre návrat do menu v hociktorom leveli.";
	}
	public virtual void Start()
	{
		quest.text = w_u;
	}
	public virtual void Update()
	{
		if (Input.GetKey("w"))
		{
			cw = true;
		}
		if (Input.GetKey("s"))
		{
			cs = true;
		}
		if (Input.GetKey("a"))
		{
			ca = true;
		}
		if (Input.GetKey("d"))
		{
			cd = true;
		}
		if (Input.GetKey("space"))
		{
			csp = true;
		}
		if (Input.GetKey("r"))
		{
			cr = true;
		}
		if (Input.GetKey("q"))
		{
			cq = true;
		}
		// The arrow keys set the same flags as W, S, A and D, so either key completes those steps.
		if (Input.GetKey("up"))
		{
			cw = true;
		}
		if (Input.GetKey("down"))
		{
			cs = true;
		}
		if (Input.GetKey("left"))
		{
			ca = true;
		}
		if (Input.GetKey("right"))
		{
			cd = true;
		}
		if (!cw)
		{
			quest.text = w_u;
		}
		else if (!cs)
		{
			quest.text = s_d;
		}
		else if (!ca)
		{
			quest.text = a_l;
		}
		else if (!cd)
		{
			quest.text = d_r;
		}
		else if (!csp)
		{
			quest.text = space;
		}
		else if (!cr)
		{
			quest.text = r;
		}
		else if (!cq)
		{
			quest.text = q;
		}
		else{
			quest.text = comp;
			// m stops the 25 from being added again on later frames, since this branch runs every
			// frame after completion.
			if (!m)
			{
				money = PlayerPrefs.GetInt("money");
				money += 25;
				PlayerPrefs.SetInt("money", money);
				m = true;
			}
		}
	}
	public virtual void Main()
	{
	}
}
