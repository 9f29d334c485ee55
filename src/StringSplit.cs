using UnityEngine;

public class StringSplit : MonoBehaviour {
	public int test;
	public int scorei;
	public string abc;
	public string ausgabe;
	public string asdf;
	public int i;
	
	public int zahl1;
	public int zahl2;
	public int zahl3;
	public int zahl4;
	
	public ColliderBG score;
	
	// Use this for initialization
	void Start () {	
	
	}
	
	// Update is called once per frame
	void Update ()
	{	
		scorei = score.counter;
		
		Selector();		
	}
	
	void Unnötig()
	{
	}
	
	void Selector()
	{
		// Example: 1234 gives 1, 2, 3, 4. Scores of 10000 or more push zahl4 above 9.
		zahl4= scorei/1000;//erste Zahl
		zahl3= (scorei%1000)/100;//zweite Zahl
		zahl2= ((scorei%1000)%100)/10;//dritte Zahl
		zahl1= ((scorei%1000)%100)%10;//Vierte Zahl
	}
	
	void Test()
	{ 
	zahl4= scorei/1000;//erste Zahl
	zahl3= (scorei%1000)/100;//zweite Zahl
	zahl2= ((scorei%1000)%100)/10;//dritte Zahl
	zahl1= ((scorei%1000)%100)%10;//Vierte Zahl
	}

}
