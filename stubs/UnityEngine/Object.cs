// 代替Unity的物体与组件：Object、GameObject、Component、MonoBehaviour、Transform
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;

		public static void Destroy(Object obj) {
			// Only GameObjects are accepted and removal is immediate, whereas Unity also destroys
			// components and removes objects after the current frame's updates.
			GameObject go = (GameObject)obj;
			go.destroyed = true;
			Engine.scene.Remove(go);
		}

		//复制物体和它的组件，放进当前场景
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = original.transform.localScale;
			// Components are shallow copies and children are not copied, unlike Unity, which
			// clones the whole hierarchy.
			foreach (Component c in original.components)
				if (!(c is Transform))
					copy.Add((Component)c.MemberwiseClone());
			return copy;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			Add(new Transform());
			Engine.scene.Add(this);
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		public bool activeSelf {
			get { return active; }
		}

		//自己和所有父物体都激活
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			// No OnEnable or OnDisable runs here, unlike Unity.
			active = value;
		}

		public T GetComponent<T>() {
			foreach (Component c in components)
				if (c is T t)
					return t;
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new() {
			return (T)Add(new T());
		}

		internal Component Add(Component c) {
			c.gameObject = this;
			components.Add(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null) {
				Engine.behaviours.Add(b);
				if (activeInHierarchy)
					b.Call("Awake");
			}
			return c;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		//脚本的Awake、Start、Update是私有的，按名字调用
		internal void Call(string method) {
			System.Reflection.MethodInfo m = GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(this, null);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;
		public Transform parent;

		public void Translate(Vector3 translation) {
			position = position + translation;
		}

		//按名字找直接的子物体
		public Transform Find(string name) {
			foreach (GameObject go in Engine.scene)
				if (go.transform.parent == this && go.name == name)
					return go.transform;
			return null;
		}
	}
}
