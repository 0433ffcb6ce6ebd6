/*
 * Drives a four-wheeled car from player input and keeps its visuals in step with the physics.
 * FixedUpdate sets rear motor torque and front steering from the Vertical and Horizontal axes,
 * then runs the handbrake, which can cancel that torque and change the rear friction stiffness.
 * Update spins, steers and places the wheel meshes, shows speed and a gear letter, and picks the
 * rear-light material. OnGUI draws a dial whose pointer follows currentSpeed. Speed always comes
 * from the rear-left wheel's rpm and radius, and the braked flag set by HandBrake is read by
 * Controle, BackLight and the gear display.
 */
using System;
using UnityEngine;
[Serializable]
public class CarControleScript : MonoBehaviour
{
	public WheelCollider wheelFL;
	public WheelCollider wheelFR;
	public WheelCollider wheelRL;
	public WheelCollider wheelRR;
	public Transform wheelFLTrans;
	public Transform wheelFRTrans;
	public Transform wheelRLTrans;
	public Transform wheelRRTrans;
	public float lowestSteerAtSpeed;
	public float lowSpeedSteerAngel;
	public float heighSpeedSteerAngel;
	/// <summary>
	/// Applied every Update as brake torque on both rear wheels, giving a constant drag; Main also
	/// uses it as the parking torque.
	/// </summary>
	public float decellarationSpeed;
	public float maxTorque;
	/// <summary>
	/// Rewritten each FixedUpdate by Controle, so the constructor's 150 only lasts until the first
	/// physics step.
	/// </summary>
	public float currentSpeed;
	public float topSpeed;
	public Texture2D speedOMeterDial;
	public Texture2D speedOMeterPointer;
	public GUIText speed;
	public GUIText gear;
	public bool park;
	public float maxReverseSpeed;
	public GameObject backLightsObject;
	public Material idleLightMaterial;
	public Material brakeLightMaterial;
	public Material reverseLightMaterial;
	public bool braked;
	public float maxBrakeTorque;
	/// <summary>
	/// Baseline rear stiffness, captured from wheelRR by SetValues and put back whenever the
	/// handbrake is released.
	/// </summary>
	private float mySidewaysFriction;
	private float myForwardFriction;
	private float slipSidewaysFriction;
	private float slipForwardFriction;
	public CarControleScript()
	{
		lowestSteerAtSpeed = 50F;
		lowSpeedSteerAngel = 10F;
		heighSpeedSteerAngel = 1F;
		decellarationSpeed = 25F;
		maxTorque = 1F;
		currentSpeed = 150F;
		topSpeed = 150F;
		maxReverseSpeed = 50F;
		maxBrakeTorque = 100F;
	}
	public virtual void Start()
	{
		Vector3 centerOfMass = rigidbody.centerOfMass;
		centerOfMass.y = -0.9F;
		rigidbody.centerOfMass = centerOfMass;
		// SetValues must run before the first HandBrake call, or releasing the handbrake would
		// restore zero stiffness.
		SetValues();
	}
	public virtual void SetValues()
	{
		myForwardFriction = wheelRR.forwardFriction.stiffness;
		mySidewaysFriction = wheelRR.sidewaysFriction.stiffness;
		slipForwardFriction = 0.04F;
		slipSidewaysFriction = 0.08F;
	}
	public virtual void FixedUpdate()
	{
		// Controle runs first, so while the handbrake is held, HandBrake's zero motor torque
		// overrides the input torque in the same step.
		Controle();
		HandBrake();
	}
	public virtual void Update()
	{
		// Turns rpm into degrees for this frame: 60 rpm at deltaTime 0.02 gives 60 / 60 * 360 *
		// 0.02 = 7.2 degrees.
		wheelFLTrans.Rotate(wheelFL.rpm / 60 * 360 * Time.deltaTime, 0.0F, 0.0F);
		wheelFRTrans.Rotate(wheelFR.rpm / 60 * 360 * Time.deltaTime, 0.0F, 0.0F);
		wheelRLTrans.Rotate(wheelRL.rpm / 60 * 360 * Time.deltaTime, 0.0F, 0.0F);
		wheelRRTrans.Rotate(wheelRR.rpm / 60 * 360 * Time.deltaTime, 0.0F, 0.0F);
		float kmh;
		// Only the y angle is replaced, so the x spin applied above is kept.
		float steerFL = wheelFL.steerAngle - wheelFLTrans.localEulerAngles.z;
		Vector3 anglesFL = wheelFLTrans.localEulerAngles;
		anglesFL.y = steerFL;
		wheelFLTrans.localEulerAngles = anglesFL;
		float steerFR = wheelFR.steerAngle - wheelFRTrans.localEulerAngles.z;
		Vector3 anglesFR = wheelFRTrans.localEulerAngles;
		anglesFR.y = steerFR;
		wheelFRTrans.localEulerAngles = anglesFR;
		wheelRL.brakeTorque = decellarationSpeed;
		wheelRR.brakeTorque = decellarationSpeed;
		// Example: radius 0.5 and rpm 100 give 6 * 0.5 * 100 * 60 / 1000 = 18, which is then
		// rounded.
		kmh = (6 * wheelRL.radius) * wheelRL.rpm * 60 / 1000;
		kmh = Mathf.Round(kmh);
		if (Input.GetKeyDown("p")){
			if (!park)
			{
				park = true;
			}
			else if (park)
			{
				park = false;
			}
		}
		// Negative speed shows R, positive shows D and zero shows P or N by the park toggle; a
		// held handbrake forces N while moving, and the sign is dropped for the readout.
		if (!(kmh >= 0))
		{
			kmh *= -1;
			if (!braked)
			{
				gear.text = "R";
				gear.color = Color.red;
			}
			else if (braked)
			{
				gear.text = "N";
				gear.color = Color.white;
			}
		}
		else if (!(kmh <= 0))
		{
			gear.color = Color.green;
			if (!braked)
			{
				gear.text = "D";
				gear.color = Color.green;
			}
			else if (braked)
			{
				gear.text = "N";
				gear.color = Color.white;
			}
		}
		else if (kmh == 0){
			if (park)
			{
				gear.text = "P";
				gear.color = Color.blue;
			}
			else if (!park)
			{
				gear.text = "N";
				gear.color = Color.white;
			}
		}
		speed.text = kmh + " KM/H";
		BackLight();
		WheelPosition();
	}
	public virtual void Controle()
	{
		currentSpeed = (6 * wheelRL.radius) * wheelRL.rpm * 60 / 1000;
		currentSpeed = Mathf.Round(currentSpeed);
		// The braked flag read here was set by the previous HandBrake call; torque follows input
		// only below topSpeed and above -maxReverseSpeed.
		if (!(currentSpeed >= topSpeed) && !(currentSpeed <= -maxReverseSpeed) && !braked)
		{
			wheelRR.motorTorque = maxTorque * Input.GetAxis("Vertical");
			wheelRL.motorTorque = maxTorque * Input.GetAxis("Vertical");
		}
		else
		{
			wheelRR.motorTorque = 0F;
			wheelRL.motorTorque = 0F;
		}
		wheelFR.steerAngle = 25 * Input.GetAxis("Horizontal");
		wheelFL.steerAngle = 25 * Input.GetAxis("Horizontal");
	}
	public virtual void OnGUI()
	{
		GUI.DrawTexture(new Rect(Screen.width - 300, Screen.height - 150, 300F, 150F), speedOMeterDial);
		// Mathf.Lerp clamps the factor to 0..1, so 75 of 150 gives 90 degrees, reverse uses the
		// magnitude, and anything past topSpeed stays at 180.
		float speedFactor = currentSpeed / topSpeed;
		float pointerAngle;
		if (!(currentSpeed < 0))
		{
			pointerAngle = Mathf.Lerp(0F, 180F, speedFactor);
		}
		else
		{
			pointerAngle = Mathf.Lerp(0F, 180F, -speedFactor);
		}
		// The pivot is the bottom center of the dial, so the pointer swings around it.
		GUIUtility.RotateAroundPivot(pointerAngle, new Vector2(Screen.width - 150, Screen.height));
		GUI.DrawTexture(new Rect(Screen.width - 300, Screen.height - 150, 300F, 300F), speedOMeterPointer);
	}
	public virtual void BackLight()
	{
		// Brake light when input opposes the direction of travel, reverse light when moving
		// backward with reverse input, idle otherwise; while braked nothing changes here because
		// HandBrake sets the lights.
		if (!(currentSpeed <= 0) && !(Input.GetAxis("Vertical") >= 0) && !braked)
		{
			backLightsObject.renderer.material = brakeLightMaterial;
		}
		else if (!(currentSpeed >= 0) && !(Input.GetAxis("Vertical") <= 0) && !braked)
		{
			backLightsObject.renderer.material = brakeLightMaterial;
		}
		else if (!(currentSpeed >= 0) && !(Input.GetAxis("Vertical") >= 0) && !braked)
		{
			backLightsObject.renderer.material = reverseLightMaterial;
		}
		else if (!braked)
		{
			backLightsObject.renderer.material = idleLightMaterial;
		}
	}
	public virtual void WheelPosition()
	{
		RaycastHit hit;
		Vector3 position;
		// The ray runs down the collider's up axis over radius plus suspension travel; on a hit
		// the mesh sits one radius above the ground, otherwise it hangs at full extension.
		if (Physics.Raycast(wheelFL.transform.position, -wheelFL.transform.up, out hit, wheelFL.radius + wheelFL.suspensionDistance))
		{
			position = hit.point + (wheelFL.transform.up * wheelFL.radius);
		}
		else
		{
			position = wheelFL.transform.position - (wheelFL.transform.up * wheelFL.suspensionDistance);
		}
		wheelFLTrans.position = position;
		if (Physics.Raycast(wheelFR.transform.position, -wheelFR.transform.up, out hit, wheelFR.radius + wheelFR.suspensionDistance))
		{
			position = hit.point + (wheelFR.transform.up * wheelFR.radius);
		}
		else
		{
			position = wheelFR.transform.position - (wheelFR.transform.up * wheelFR.suspensionDistance);
		}
		wheelFRTrans.position = position;
		if (Physics.Raycast(wheelRL.transform.position, -wheelRL.transform.up, out hit, wheelRL.radius + wheelRL.suspensionDistance))
		{
			position = hit.point + (wheelRL.transform.up * wheelRL.radius);
		}
		else
		{
			position = wheelRL.transform.position - (wheelRL.transform.up * wheelRL.suspensionDistance);
		}
		wheelRLTrans.position = position;
		if (Physics.Raycast(wheelRR.transform.position, -wheelRR.transform.up, out hit, wheelRR.radius + wheelRR.suspensionDistance))
		{
			position = hit.point + (wheelRR.transform.up * wheelRR.radius);
		}
		else
		{
			position = wheelRR.transform.position - (wheelRR.transform.up * wheelRR.suspensionDistance);
		}
		wheelRRTrans.position = position;
	}
	public virtual void HandBrake()
	{
		if (Input.GetButton("Jump"))
		{
			braked = true;
		}
		else
		{
			braked = false;
		}
		if (braked)
		{
			wheelFL.brakeTorque = maxBrakeTorque;
			wheelFR.brakeTorque = maxBrakeTorque;
			wheelRR.motorTorque = 0F;
			wheelRL.motorTorque = 0F;
			// Above 1 m/s the rear wheels get the slip stiffness and slide; at or below it,
			// stiffness 1 holds them.
			if (!(rigidbody.velocity.magnitude <= 1))
			{
				SetSlip(slipForwardFriction, slipSidewaysFriction);
			}
			else
			{
				SetSlip(1F, 1F);
			}
			if (!(currentSpeed >= 1) && !(currentSpeed <= -1))
			{
				backLightsObject.renderer.material = idleLightMaterial;
			}
			else
			{
				backLightsObject.renderer.material = brakeLightMaterial;
			}
		}
		else
		{
			wheelFL.brakeTorque = 0F;
			wheelFR.brakeTorque = 0F;
			SetSlip(myForwardFriction, mySidewaysFriction);
		}
	}
	/// <summary>
	/// Only the rear wheels change. WheelFrictionCurve is a struct, so each curve is copied, edited
	/// and assigned back; editing the copy alone would have no effect.
	/// </summary>
	public virtual void SetSlip(float currentForwardFriction, float currentSidewayFriction)
	{
		WheelFrictionCurve rrForward = wheelRR.forwardFriction;
		rrForward.stiffness = currentForwardFriction;
		wheelRR.forwardFriction = rrForward;
		WheelFrictionCurve rlForward = wheelRL.forwardFriction;
		rlForward.stiffness = currentForwardFriction;
		wheelRL.forwardFriction = rlForward;
		WheelFrictionCurve rrSideways = wheelRR.sidewaysFriction;
		rrSideways.stiffness = currentSidewayFriction;
		wheelRR.sidewaysFriction = rrSideways;
		WheelFrictionCurve rlSideways = wheelRL.sidewaysFriction;
		rlSideways.stiffness = currentSidewayFriction;
		wheelRL.sidewaysFriction = rlSideways;
	}
	public virtual void Main()
	{
		if (park)
		{
			wheelRL.brakeTorque = decellarationSpeed;
			wheelRR.brakeTorque = decellarationSpeed;
		}
		else
		{
			wheelRL.brakeTorque = 0F;
			wheelRR.brakeTorque = 0F;
		}
	}
}
