// Stand-in for the game-services plug-in (achievements and leaderboard, a sign-in service): while
// enabled it takes the scripts' "UnlockAchievement" and "SubmitScore" broadcasts and prints each
// achievement the first time it is unlocked and each submitted score that beats the best so far.
using System.Collections.Generic;
using UnityEngine;

public class GameServices : MonoBehaviour
{
	readonly HashSet<string> unlocked = new HashSet<string>();
	int best = -1;

	void OnEnable()
	{
		Messenger<string>.AddListener("UnlockAchievement", UnlockAchievement);
		Messenger<int>.AddListener("SubmitScore", SubmitScore);
	}

	void OnDisable()
	{
		Messenger<string>.RemoveListener("UnlockAchievement", UnlockAchievement);
		Messenger<int>.RemoveListener("SubmitScore", SubmitScore);
	}

	void UnlockAchievement(string id)
	{
		if (unlocked.Add(id))
			Debug.Log("Achievement: " + id);
	}

	void SubmitScore(int score)
	{
		if (score > best)
		{
			best = score;
			Debug.Log("Leaderboard: " + score);
		}
	}
}
