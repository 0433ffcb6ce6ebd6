/*
 * Each frame, places the icon over the car: it copies the car's x and z, uses the car's yaw with
 * pitch and roll zeroed, and sits plus units above it.
 */
using UnityEngine;

public class MApIconScript : MonoBehaviour
{
    public Transform car;
    public Transform icon;
    public int plus = 30;

    void  Start (){
       
    }
   void Update (){
    Vector3 iconPos = icon.position;
    iconPos.x = car.position.x;
    icon.position = iconPos;
    iconPos = icon.position;
    iconPos.z = car.position.z;
    icon.position = iconPos;
    Vector3 iconRot = icon.eulerAngles;
    // The icon takes the car's heading, with no pitch or roll.
    iconRot.y = car.eulerAngles.y;
    icon.eulerAngles = iconRot;
    iconRot = icon.eulerAngles;
    iconRot.x = 0;
    icon.eulerAngles = iconRot;
    iconRot = icon.eulerAngles;
    iconRot.z = 0;
    icon.eulerAngles = iconRot;
    // Height is relative, so with plus at 30 and the car at y 2, the icon sits at y 32.
    iconPos = icon.position;
    iconPos.y = car.position.y + plus;
    icon.position = iconPos;
    }
}
