using UnityEngine;
using Xunit;

public class JobTests
{
	[Fact]
	public void DriveTheCar()
	{
		Engine.LoadScene();
		CarControleScript car = Engine.Car();
		car.maxTorque = 200F;
		Input.axes["Vertical"] = 1F;
		Input.axes["Horizontal"] = -1F;
		Engine.Frame();
		Assert.Equal(200F, car.wheelRL.motorTorque);
		Assert.Equal(200F, car.wheelRR.motorTorque);
		Assert.Equal(-25F, car.wheelFL.steerAngle);
		Input.buttons.Add("Jump");
		car.rigidbody.velocity = new Vector3(0F, 0F, 5F);
		Engine.Frame();
		Assert.Equal(0F, car.wheelRL.motorTorque);
		Assert.Equal(100F, car.wheelFL.brakeTorque);
		Assert.Equal(0.04F, car.wheelRR.forwardFriction.stiffness);
		Input.buttons.Clear();
		Engine.Frame();
		Assert.Equal(1F, car.wheelRR.forwardFriction.stiffness);
		Assert.Equal(0F, car.wheelFL.brakeTorque);
		Input.axes.Clear();
	}
}
