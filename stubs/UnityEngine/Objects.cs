// A stand-in for the engine's UnityEngine assembly, not the engine: the objects of a scene and their
// components, as plain values that the host (the example, the tests) fills in place of the scene and
// the physics.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		public bool active = true;
		public string tag = "Untagged";
		public readonly Transform transform;
		private readonly List<Component> components = new List<Component>();
		public GameObject()
		{
			transform = AddComponent<Transform>();
		}
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component
		{
			return GetComponents<T>().FirstOrDefault();
		}
		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}
		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform
		{
			get { return gameObject.transform; }
		}
		public Renderer renderer
		{
			get { return gameObject.renderer; }
		}
		public Rigidbody rigidbody
		{
			get { return gameObject.GetComponent<Rigidbody>(); }
		}
		public bool active
		{
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0F, 0F, 0F, 1F);
		public Vector3 localEulerAngles;
		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}
		/// <summary>
		/// Always straight up here, whatever the rotation; Unity's Transform.up follows the
		/// rotation.
		/// </summary>
		public Vector3 up
		{
			get { return new Vector3(0F, 1F, 0F); }
		}
		/// <summary>
		/// Only adds to localEulerAngles and leaves rotation as it is, unlike Unity, where Rotate
		/// turns the rotation itself.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localEulerAngles += new Vector3(xAngle, yAngle, zAngle);
		}
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
		public Vector3 velocity;
	}

	public class Collider : Component
	{
	}

	public class WheelCollider : Collider
	{
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public float rpm;
		public float radius;
		public float suspensionDistance;
		public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { stiffness = 1F };
		public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { stiffness = 1F };
	}

	public class GUIText : Component
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
	}

	public class Texture2D
	{
	}
}
