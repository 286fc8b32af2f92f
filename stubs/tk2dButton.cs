// Stand-in for 2D Toolkit's tk2dButton: a tap while enabled sends messageName to targetObject.
using UnityEngine;

public class tk2dButton : MonoBehaviour {

	public GameObject targetObject;
	public string messageName;

	void OnMouseUpAsButton () {
		if (enabled)
			targetObject.SendMessage (messageName);
	}
}
