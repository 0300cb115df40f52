// Stand-in for the Unity engine's Transform and RectTransform (not rebuilt here): translation only,
// so an object's world position is its parent's world position plus its localPosition.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		public int childCount { get { return children.Count; } }

		/// <summary>Nothing turns, so up is always the world's up.</summary>
		public Vector3 up { get { return new Vector3(0, 1, 0); } }

		public void SetParent(Transform value)
		{
			Vector3 world = position;
			Attach(value);
			position = world;
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		internal void Attach(Transform value)
		{
			if (parentTransform != null)
			{
				parentTransform.children.Remove(this);
			}
			parentTransform = value;
			if (value != null)
			{
				value.children.Add(this);
			}
		}

		internal override Component CopyTo(GameObject owner)
		{
			Transform copy = (Transform)base.CopyTo(owner);
			copy.parentTransform = null;
			copy.children = new List<Transform>();
			return copy;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get { return localPosition; } }
	}
}
