/*
 * Each frame mirrors three stored PlayerPrefs keys into the test fields and adds one to every
 * counter whose flag is set.
 */
using UnityEngine;

public class Freischalten : MonoBehaviour {
	public bool ads;
	public bool green;
	public bool blue;
	public bool write;
	
	public int greeni;
	public int bluei;
	public int adsi;
	
	public int testg;
	public int testb;
	public int testa;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		testg = PlayerPrefs.GetInt("GreenCar");
		testa = PlayerPrefs.GetInt("RemoveAds");
		testb = PlayerPrefs.GetInt("BlueCar");
		
		if(ads == true)
		{
		adsi =  adsi + 1;
		}
		
		if(green == true)
		{
			greeni = greeni + 1;
		}
		
		if(blue == true)
		{
			bluei = bluei +	1;
		}
		
		// The first counter to reach 100 is stored, its flag is cleared and write is set, which
		// stops any further store until write is cleared again.
		if(adsi >= 100 && write == false)
		{
			ads = false;
			write = true;
			PlayerPrefs.SetInt("RemoveAds", adsi);
		}
		
		if(greeni >= 100 && write == false)
		{
			PlayerPrefs.SetInt("GreenCar", greeni);
			green = false;
			write = true;
		}
		
		if(bluei >= 100 && write == false)
		{
			blue = false;
			write = true;
			PlayerPrefs.SetInt("BlueCar", bluei);
		}
	}
}
