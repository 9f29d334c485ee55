/*
 * Writes score, best score, lives and tokens into text meshes, changed only by the matching int
 * broadcasts.
 */
using UnityEngine;

public class PongGUI : MonoBehaviour {
	public TextMesh[] tmScores;
	public TextMesh tmBestScore;
	public TextMesh tmLives;
	public TextMesh tmTokens;
	
	/// <summary>
	/// Listeners are added on enable and removed on disable, so a disabled display receives no
	/// updates.
	/// </summary>
	void OnEnable()
	{
		Messenger<int>.AddListener("ScoreUpdated", ScoreUpdated);
		Messenger<int>.AddListener("BestScoreUpdated", BestScoreUpdated);
		Messenger<int>.AddListener("LivesUpdated", LivesUpdated);
		Messenger<int>.AddListener("TokensUpdated", TokensUpdated);
	}
	void OnDisable()
	{
		Messenger<int>.RemoveListener("ScoreUpdated", ScoreUpdated);
		Messenger<int>.RemoveListener("BestScoreUpdated", BestScoreUpdated);
		Messenger<int>.RemoveListener("LivesUpdated", LivesUpdated);
		Messenger<int>.RemoveListener("TokensUpdated", TokensUpdated);
	}
	
	private void ScoreUpdated(int score)
	{
		// Every text mesh in tmScores gets the same value; an empty array writes nothing.
		foreach(var tm in tmScores)
			tm.text = score.ToString();
	}
	
	private void LivesUpdated(int lives)
	{
		tmLives.text = lives.ToString();
	}
	
	private void BestScoreUpdated(int score)
	{
		tmBestScore.text = score.ToString();
	}
	
	private void TokensUpdated(int tokens)
	{
		tmTokens.text = tokens.ToString();
	}
}
