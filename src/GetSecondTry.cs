using UnityEngine;

public class GetSecondTry : MonoBehaviour {
	public PlayerCollider collided;
	public int secondtry;
	public bool replay;
	public int minus = 1;
	public float time;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		secondtry = PlayerPrefs.GetInt ("Second Try");
		SecondTry();
		time += Time.deltaTime;


}
	/// <summary>
	/// This runs every frame while both flags hold, so the stored "Second Try" count keeps
	/// dropping.
	/// </summary>
	void SecondTry(){
		if(collided.collided==true && replay== true){
		secondtry -= minus;
		PlayerPrefs.SetInt ("Second Try",secondtry);
		}
	}
	
}
