using UnityEngine;

/// <summary>
/// Lets a piece follow the dragging finger while enabled; the scene scripts switch it on and off.
/// </summary>
public class Drag : MonoBehaviour {

	void OnMouseDrag () {
		if (!enabled)
			return;
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}
}
