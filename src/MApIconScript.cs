using UnityEngine;

public class MApIconScript : MonoBehaviour
{
    public Transform car;
    public Transform icon;
    public int plus = 30;

    void  Start (){
       
    }
   /// <summary>
   /// Each frame the icon follows the car's x and z and stays plus units above it.
   /// </summary>
   void Update (){
    Vector3 iconPos = icon.position;
    iconPos.x = car.position.x;
    icon.position = iconPos;
    iconPos = icon.position;
    iconPos.z = car.position.z;
    icon.position = iconPos;
    Quaternion iconRot = icon.rotation;
    // Only the raw quaternion y component is copied, with x and z zeroed. The result is not
    // normalized, so it only approximates the car's heading.
    iconRot.y = car.rotation.y;
    icon.rotation = iconRot;
    iconRot = icon.rotation;
    iconRot.x = 0;
    icon.rotation = iconRot;
    iconRot = icon.rotation;
    iconRot.z = 0;
    icon.rotation = iconRot;
    float carO = car.position.y + plus;
    iconPos = icon.position;
    iconPos.y = carO;
    icon.position = iconPos;
    }
}
