using UnityEngine;
using Xunit;

public class JobTests
{
	static WheelCollider Wheel()
	{
		WheelCollider wheel = new GameObject().AddComponent<WheelCollider>();
		wheel.radius = 0.5F;
		return wheel;
	}

	[Fact]
	public void DriveTheCar()
	{
		GameObject car = new GameObject();
		Rigidbody body = car.AddComponent<Rigidbody>();
		CarControleScript script = car.AddComponent<CarControleScript>();
		script.wheelFL = Wheel();
		script.wheelFR = Wheel();
		script.wheelRL = Wheel();
		script.wheelRR = Wheel();
		script.maxTorque = 200F;
		script.backLightsObject = new GameObject();
		script.backLightsObject.AddComponent<Renderer>();
		script.Start();
		Input.axes["Vertical"] = 1F;
		Input.axes["Horizontal"] = -1F;
		script.FixedUpdate();
		Assert.Equal(200F, script.wheelRL.motorTorque);
		Assert.Equal(200F, script.wheelRR.motorTorque);
		Assert.Equal(-25F, script.wheelFL.steerAngle);
		Input.buttons.Add("Jump");
		body.velocity = new Vector3(0F, 0F, 5F);
		script.FixedUpdate();
		Assert.Equal(0F, script.wheelRL.motorTorque);
		Assert.Equal(100F, script.wheelFL.brakeTorque);
		Assert.Equal(0.04F, script.wheelRR.forwardFriction.stiffness);
		Input.buttons.Clear();
		script.FixedUpdate();
		Assert.Equal(1F, script.wheelRR.forwardFriction.stiffness);
		Assert.Equal(0F, script.wheelFL.brakeTorque);
		Input.axes.Clear();
	}
}
