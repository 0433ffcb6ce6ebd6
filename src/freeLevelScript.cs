/*
 * Free-ride button: reads money and the freeRide flag to show a locked or unlocked look, then
 * either moves cam1 or sells the unlock for 250.
 */
using UnityEngine;
using System.Collections;

public class freeLevelScript : MonoBehaviour
{
public Material locked;
public Material unlocked;
public Transform button;
public Material img;
public int i;
public bool b;
public Transform cam1;
public int money;
public GUIText mD;
public GUIText load;

void Start (){
money = PlayerPrefs.GetInt("money");
mD.text = " "+money; 
i = PlayerPrefs.GetInt("freeRide",0);
// Only 0 and 1 are handled; any other value leaves b and the material as they were.
if (i == 0)
{
b=false;
button.renderer.material = locked;
}else if (i == 1)
{
b=true;
button.renderer.material = unlocked;
}
}

void OnMouseEnter(){
		button.renderer.material = img;
		Vector3 buttonPos = button.transform.position;
		buttonPos.z = 27;
		button.transform.position = buttonPos;
	}
	void OnMouseExit (){
		// Re-running Start restores the locked or unlocked material and refreshes the money text.
		Start();
		Vector3 buttonPos = button.transform.position;
		buttonPos.z = 28;
		button.transform.position = buttonPos;
	}
	IEnumerator OnMouseUp(){
		if (b==true){
				Vector3 camPos = cam1.position;
				camPos.x = 420;
				cam1.position = camPos;
				camPos = cam1.position;
				camPos.y = 17;
				cam1.position = camPos;
				camPos = cam1.position;
				camPos.z = 10;
				cam1.position = camPos;
			}else{
				money = PlayerPrefs.GetInt("money");
				// At 270 money the purchase leaves 20 and sets freeRide to 1; at 249 the text
				// turns red for two seconds.
				if (money > 250 || money == 250){
				money = money - 250;
				PlayerPrefs.SetInt("money",money);
				PlayerPrefs.SetInt("freeRide",1);
				Start();	
			}else{
			mD.color = Color.red;
			load.text = "Nemáš dosť peňazí. Potrebuješ 250.";
			yield return new WaitForSeconds (2);
			load.text = "";
			mD.color = Color.white;
}
}
}
}
