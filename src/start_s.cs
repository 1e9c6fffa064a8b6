using UnityEngine;

/// <summary>
/// Game state on the object "start". Holds the score that submit_button_s sends to a leaderboard.
/// </summary>
[System.Serializable]
public class start_s : MonoBehaviour {

	public int score;
}
