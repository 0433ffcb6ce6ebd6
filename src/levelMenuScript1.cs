/*
 * A level-select button that shows a level's saved state, lets the player buy a locked level and
 * loads an unlocked one. Start reads the state stored under the level name (0 locked, 1 reached, 2
 * unlocked) and picks the matching material. Hovering swaps in img1 and moves the button. Leaving
 * and buying both call Start again to restore the state material and refresh the money display.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class levelMenuScript1 : MonoBehaviour
{
	public Transform button;
	public Material locked;
	public Material unlocked;
	public Material reached;
	public Material bLocked;
	public Material bUnlocked;
	public Material bReached;
	public string level;
	public Transform cam;
	public GUIText load;
	public int Taxi;
	public int money;
	public GUIText mD;
	public int Taxi1;
	public int Taxi2;
	public int Taxi3;
	public int Taxi4;
	public int bonus;
	public Material img1;
	
	
	
	
		
	public void Start (){ //Check if the level is unlocked or locked
			money = PlayerPrefs.GetInt("money");
			mD.text = " " + money;
			// Level "0" has no saved state; it only moves the camera on click.
			if(level == "0")
				return;
			if(level == "levelTaxiBonus")
			{
				Taxi1 = PlayerPrefs.GetInt("levelTaxi1");
				Taxi2 = PlayerPrefs.GetInt("levelTaxi2");
				Taxi3 = PlayerPrefs.GetInt("levelTaxi3");
				Taxi4 = PlayerPrefs.GetInt("levelTaxi4");
				bonus = PlayerPrefs.GetInt(level);
				// All four taxi levels at state 1 open the bonus level for free, unless the bonus
				// is already reached.
				if(Taxi1==1 && Taxi2==1 && Taxi3==1 && Taxi4==1)
				{
					// A bonus already at 1 stays reached; any other value becomes 2.
					Taxi = PlayerPrefs.GetInt(level);
					if(Taxi==1){}
					else
					PlayerPrefs.SetInt(level, 2);
				}
				// Re-read so a value just written above decides the material.
				Taxi = PlayerPrefs.GetInt(level);
			
				if(Taxi==0)
				{
					button.renderer.material = bLocked;
				}
				else
					if(Taxi==1)
					{
						button.renderer.material = bReached;
					}
					else
						if(Taxi==2)
						{
							button.renderer.material = bUnlocked;
						}
				
				
			}
			else{
			
				// PlayerPrefs.GetInt returns 0 for a missing key, so a level never saved shows as
				// locked.
				Taxi = PlayerPrefs.GetInt(level);
			
				if(Taxi==0)
				{
					button.renderer.material = locked;
				}
				else
					if(Taxi==1)
					{
						button.renderer.material = reached;
					}
					else
						if(Taxi==2)
						{
							button.renderer.material = unlocked;
						}
			
				
			}
			
			
		}
	
	
		
	public void OnMouseEnter() {
		renderer.material.color = Color.red;
		Vector3 position = button.position;
		position.z=27;
		button.position = position;
		button.renderer.material = img1;
	}
	
	
	public void OnMouseExit() {
		// Restores the state material that OnMouseEnter replaced with img1.
		Start();
		renderer.material.color = Color.white;
		Vector3 position = button.position;
		position.z=28;
		button.position = position;
	}


	
	/// <summary>
	/// Runs as a coroutine so a message can be cleared after two seconds.
	/// </summary>
	public IEnumerator OnMouseUp() {
	
		if(level == "0")
		{
			// Each axis is set in turn, ending at (-2, 6, -48).
			Vector3 position = cam.position;
			position.x = -2;
			cam.position = position;
			position = cam.position;
			position.y = 6;
			cam.position = position;
			position = cam.position;
			position.z = -48;
			cam.position = position;
		}
		else
		{
			Taxi = PlayerPrefs.GetInt(level);
			
			if(Taxi==0)
			{
				money = PlayerPrefs.GetInt("money");
				// Exactly 20 is enough; for example, 25 leaves 5 and the level is saved as 2.
				if(money>20 || money==20)
				{
					money = money - 20;
					PlayerPrefs.SetInt("money", money);
					PlayerPrefs.SetInt(level, 2);
					Start();
				}
				else
				if(level == "levelTaxiBonus")
				{
					load.text = "You must reach all taxi levels.";
					yield return new WaitForSeconds(2);
					load.text = string.Empty;
				}
				else{
				mD.color = Color.red;
				load.text = "Nemáš dosť peňazí.";
				yield return new WaitForSeconds(2);
				load.text = string.Empty;
				mD.color = Color.white;
				}
			}
			else			
			{
						load.text = "Načítavanie.";
			Application.LoadLevel(level);
			}
		}
	}
}
