using UnityEngine;

public class AnimateSprite : MonoBehaviour {
	
	public int rowNumber; //Zeile
	public int colNumber; //Spalte
	public int colCount =  4;  //Anzahl genutzter Spalte
	public int rowCount =  4;  //Anzahl genutzter Zeile
	public int totalCells = 4; //Anzahl an Frames
	public int fps = 10;	   //Frames pro Sekunde
	Vector2 offset;			   //Offset des Sprites zum Material

// Update ist der Loop -> Also einfach immer neu in das Material das Bild schreiben
	void Update () {
	  SetSpriteAnimation(colCount,rowCount,rowNumber ,colNumber,totalCells,fps);
	}
	
	void SetSpriteAnimation(int colCount, int rowCount,int rowNumber,int colNumber,int totalCells, int fps)
	{
		 // Elapsed time gives the frame. At fps 10 and 2.35 s the index is 23, and modulo 4 cells
		 // that is frame 3.
		 int index = (int)(Time.time * fps);		//Zeit mal Frames pro Sekunde -> gibt index(wieviele Frames pro Sekunde kommen)
    	 index = index % totalCells;				//index um den Wert der Cells verkleinern
    	 
    	 // Size of every cell
    	 float sizex = 1.0f / colCount;
    	 float sizey = 1.0f / rowCount;
    	 var size= new Vector2(sizex,sizey);
    	
    	//Das ist für die Spritetile Nummer
    	 var v = index % colCount;
    	 var u = index / colCount;
    	
    	 // Change texture offset
    	 float offsetx = (v + colNumber)*size.x;
    	 // Texture v runs upward, so rows count down from the top. With rowCount 4, row 1 gives
    	 // 0.75 - 0.25 = 0.5.
    	 float offsety = (1.0f - size.y) - (u + rowNumber)*size.y;
    	
    	 var offset = new Vector2(offsetx,offsety);

		// Reading renderer.material gives this object its own material instance.
		renderer.material.SetTextureOffset ("_MainTex", offset);
       renderer.material.SetTextureScale("_MainTex", size);
	}
}
