using UnityEngine;

/// <summary>
/// Fall button on the object "gui_drawer". press is 1 while it is held, and rotate_button_s does not
/// rotate the block then.
/// </summary>
[System.Serializable]
public class fall_button_s : MonoBehaviour {

	public int press;
}
