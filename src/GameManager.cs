/*
 * Switches the camera animator between the ingame and losermenu states from the GameLost broadcast
 * and the retry button, and hides the touch-to-start text once GameStarted arrives.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public Animator cameraAnimator;
	public GameObject buttonTryAgainLoser;
	public TextMesh tmTouchToStart;
	
	void OnEnable()
	{
		Messenger.AddListener("GameLost", GameLost);
		Messenger.AddListener("GameStarted", GameStarted);
	}
	void OnDisable()
	{
		Messenger.RemoveListener("GameLost", GameLost);
		Messenger.RemoveListener("GameStarted", GameStarted);
	}
	private void GameLost()
	{
		cameraAnimator.Play("losermenu");
	}
	private void GameStarted()
	{
		tmTouchToStart.GetComponent<Renderer>().enabled = false;
	}
	
	void Start () {
		cameraAnimator.Play("ingame");
	}
	
	void Update () {
		if(Input.GetMouseButtonUp(0))
		{
			var worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector2 touchPos = new Vector2(worldPoint.x, worldPoint.y);
			// On release, the retry fires only when the collider found under the pointer is the
			// button's own; the ResetGame broadcast makes Ball start a fresh round.
			if(buttonTryAgainLoser.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
			{
				cameraAnimator.Play("ingame");
				Messenger.Broadcast("ResetGame");
				tmTouchToStart.GetComponent<Renderer>().enabled = true;
			}
		}
	}
	
	void LateUpdate()
	{
		// fuer den amazon fire tv wenn der back button gedrueckt wird
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();	
		}
	}
}
