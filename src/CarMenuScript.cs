/*
 * Drives a car on its own with rear torque of maxTorque * 10 (500 by default), cutting the torque
 * each frame once the speed, taken from the rear-left wheel's rpm and radius, reaches topSpeed
 * (50) and restoring it when the speed falls below.
 */
using System;
using UnityEngine;
[Serializable]
public class CarMenuScript : MonoBehaviour
{
	public WheelCollider wheelRL;
	public WheelCollider wheelRR;
	public float maxTorque;
	public float currentSpeed;
	public float topSpeed;
	public CarMenuScript()
	{
		maxTorque = 50F;
		currentSpeed = 150F;
		topSpeed = 50F;
	}
	public virtual void Start()
	{
		Vector3 centerOfMass = rigidbody.centerOfMass;
		centerOfMass.y = -0.9F;
		rigidbody.centerOfMass = centerOfMass;
		wheelRR.motorTorque = maxTorque * 10;
		wheelRL.motorTorque = maxTorque * 10;
	}
	public virtual void Update()
	{
		currentSpeed = (6 * wheelRL.radius) * wheelRL.rpm * 60 / 1000;
		currentSpeed = Mathf.Round(currentSpeed);
		if (!(currentSpeed >= topSpeed))
		{
			wheelRR.motorTorque = maxTorque * 10;
			wheelRL.motorTorque = maxTorque * 10;
		}
		else
		{
			wheelRR.motorTorque = 0F;
			wheelRL.motorTorque = 0F;
		}
	}
	public virtual void Main()
	{
	}
}
