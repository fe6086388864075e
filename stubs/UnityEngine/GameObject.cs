// Stand-in for Unity's scene objects: GameObject, its components, Transform and Rigidbody2D, a
// 2D physics body with no built-in gravity: forces are summed and applied at the next physics
// step, which the host runs.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public bool activeSelf=true;
		public List<Component> components=new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name=name;
			transform=AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component=new T();
			component.gameObject=this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			activeSelf=value;
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.GetComponent<Rigidbody2D>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion rotation;
		public Transform parent;
		public List<Transform> children=new List<Transform>();

		// World position: a child moves with its parent.
		public Vector3 position
		{
			get { return parent==null ? localPosition : parent.position+localPosition; }
			set { localPosition=parent==null ? value : value-parent.position; }
		}

		public void Translate(Vector3 translation)
		{
			localPosition=localPosition+translation;
		}

		// A direct child by name, or null.
		public Transform FindChild(string name)
		{
			return children.Find(child => child.gameObject.name==name);
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass=1;
		public bool fixedAngle;
		private Vector2 force;

		public void AddForce(Vector2 force)
		{
			this.force=this.force+force;
		}

		// The body does not rotate here, so only the force is applied, not its torque.
		public void AddForceAtPosition(Vector2 force, Vector2 position)
		{
			AddForce(force);
		}

		public void Step(float deltaTime)
		{
			velocity=velocity+force*(deltaTime/mass);
			force=Vector2.zero;
			transform.Translate(new Vector3(velocity.x*deltaTime,velocity.y*deltaTime,0));
		}
	}
}
