// Stand-in for the Unity engine's components: the members this project calls.
namespace UnityEngine {

	public class Component {

		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Behaviour {
	}

	public class Animator : Behaviour {
	}

	public class Collider2D : Behaviour {
	}

	/// <summary>
	/// A 1 x 1 box around its object's position.
	/// </summary>
	public class BoxCollider2D : Collider2D {
	}

	public class Transform : Component {

		public Transform parent;
		public Vector3 localPosition;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
	}
}
