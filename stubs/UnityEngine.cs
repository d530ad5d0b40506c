// Stand-in for the part of Unity that ModularFloor calls, not Unity itself.
// Its transforms hold a position alone (no rotation or scale).
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// This stub ignores the rotation argument, while Unity applies it to the copy.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : GameObject
		{
			GameObject gameObject = new GameObject();
			gameObject.transform.position = position;
			gameObject.transform.parent = parent;
			foreach (MonoBehaviour component in original.components)
			{
				gameObject.AddComponent((MonoBehaviour)component.MemberwiseClone());
			}
			parent.children.Add(gameObject.transform);
			return (T)gameObject;
		}

		/// <summary>
		/// This stub only detaches the object from its parent's child list, while Unity destroys
		/// the object and its components.
		/// </summary>
		public static void DestroyImmediate(GameObject gameObject)
		{
			gameObject.transform.parent.children.Remove(gameObject.transform);
		}
	}

	public class GameObject : Object
	{
		public Transform transform = new Transform();

		public List<MonoBehaviour> components = new List<MonoBehaviour>();

		public T AddComponent<T>(T component) where T : MonoBehaviour
		{
			component.gameObject = this;
			this.components.Add(component);
			component.GetType().GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
			return component;
		}

		public T GetComponent<T>()
		{
			return this.components.OfType<T>().FirstOrDefault();
		}
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;

		public Transform transform => this.gameObject.transform;

		public T GetComponent<T>()
		{
			return this.gameObject.GetComponent<T>();
		}
	}

	public class MeshFilter : MonoBehaviour
	{
		public Mesh mesh;

		public Mesh sharedMesh => this.mesh;
	}

	public class Transform
	{
		public Vector3 position;

		public Quaternion rotation;

		public Transform parent;

		public List<Transform> children = new List<Transform>();

		public Matrix4x4 localToWorldMatrix => Matrix4x4.CreateTranslation(this.position);

		public Matrix4x4 worldToLocalMatrix => Matrix4x4.CreateTranslation(-this.position);

		/// <summary>
		/// This stub returns the vector unchanged, while Unity applies the transform's rotation and
		/// scale.
		/// </summary>
		public Vector3 TransformVector(Vector3 vector)
		{
			return vector;
		}
	}

	public class Mesh : Object
	{
		public Vector3[] vertices;

		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices, bool hasLightmapData)
		{
			this.vertices = combine.SelectMany(instance => instance.mesh.vertices.Select(vertex => Vector3.Transform(vertex, instance.transform))).ToArray();
		}
	}

	public struct CombineInstance
	{
		public Mesh mesh;

		public Matrix4x4 transform;
	}

	public struct Vector2Int
	{
		public int x;

		public int y;
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message)
		{
		}
	}
}
