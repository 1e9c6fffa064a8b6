using UnityEngine;

/// <summary>
/// The falling block, named "triple_block(Clone)". The buttons set left, right and change to 1 to
/// move it left, move it right or rotate it.
/// </summary>
[System.Serializable]
public class triple_block_s : MonoBehaviour {

	public int left;
	public int right;
	public int change;
}
