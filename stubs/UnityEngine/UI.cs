// Stand-in for Unity's UI (UnityEngine.UI) and event system (UnityEngine.EventSystems): widgets
// as plain state, and a GraphicRaycaster that hits every active Image or Text under it whose
// rectangle (world position, sizeDelta) holds the event's position, topmost first.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public Image image { get { return GetComponent<Image>(); } }
	}

	public class InputField : Behaviour
	{
		public string text = "";
	}

	public class Canvas : Behaviour
	{
		public Camera worldCamera;
	}

	public class GraphicRaycaster : Behaviour
	{
		public void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
		{
			foreach (Graphic g in Enumerable.Reverse(gameObject.GetComponentsInChildren<Graphic>()))
			{
				if (!g.enabled) continue;
				Vector3 p = g.transform.position;
				Vector2 size = g.rectTransform.sizeDelta;
				if (Mathf.Abs(eventData.position.x - p.x) <= size.x / 2 && Mathf.Abs(eventData.position.y - p.y) <= size.y / 2)
				{
					resultAppendList.Add(new RaycastResult { gameObject = g.gameObject });
				}
			}
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour { }

	public class PointerEventData
	{
		public PointerEventData(EventSystem eventSystem) { }
		public Vector2 position;
		public Vector2 pressPosition;
		/// <summary>The camera of the canvas pressed, set by a host; null for an overlay canvas.</summary>
		public Camera pressEventCamera;
	}

	public struct RaycastResult
	{
		public GameObject gameObject;
	}

	public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IDragHandler { void OnDrag(PointerEventData eventData); }
	public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}
