using UnityEngine;
using System.Collections.Generic;
public class Sprites : MonoBehaviour {
	public Sprite Rot;
	public Sprite Blau;
	public Sprite Gruen;
	private SpriteRenderer spriteRenderer;
	public float speed = 1f;
	
	public List<Texture2D> Rotl;
	public List<Texture2D> Blaul;
	public List<Texture2D> Gruenl;
	
	public int cars;
	
	// Use this for initialization
	void Start () {
		SetTexture (Rotl);	
	}
	
	// Update is called once per frame
	void Update () {
		
		cars = PlayerPrefs.GetInt ("Cars");
		//get current sprite
		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		// The garage's choice: 1 plays Rotl, 2 plays Blaul and 3 plays Gruenl. Any other value leaves
		// the last texture in place.
		if (cars == 1) {
			SetTexture (Rotl);}
		if (cars == 2) {
			SetTexture (Blaul);}
		if (cars == 3) {
			SetTexture (Gruenl);}
		
	}
	void SetTexture (List<Texture2D> animationSprite) {
		// The frame index advances speed frames per second and wraps. Speed 2 at time 3.6 gives 7,
		// which is index 2 with 5 textures. An empty list throws here.
		int index = (int)(Time.time * speed);
		index = index % animationSprite.Count;
		
		renderer.material.mainTexture = animationSprite[index];
	}
}
