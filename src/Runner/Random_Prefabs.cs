/*
 * Spawns random prefabs along a line, the i-th at i times (floatx, floaty, floatz). Start places
 * SpawnAmountStart pieces from PrefabArray. Afterwards, each frame, once the rounded score exceeds
 * NeededScoreUnendelichi, SpawnUnendlich continues the same index from PrefabArrayUnendlich up to
 * SpawnUnendlichi and raises the score threshold.
 */
using UnityEngine;
using System;
namespace Runner{
	public class Random_Prefabs : MonoBehaviour {
		public int SpawnAmountStart = 10;
		public int SpawnAmountLevel1 = 50;
		public int SpawnAmountLevel2 = 50;
		public int SpawnAmountLevel3 = 50;
		public int SpawnAmountLevel4 = 50;
		public int SpawnAmountLevel5 = 50;
		public int SpawnAmountLevelUnendlich = 50;
		public int unendichgenerated = 295;

		public int neededscore1;
		public int neededscore2;
		public int neededscore3;
		public int neededscore4;
		public int neededscore5;
		public int SpawnUnendlichi = 20;
		public int NeededScoreUnendelichi = 5;
		public int allgenerated;
		public int generated;
		public int unendlichtest;
		public float s1;
		public float s2;
		public float s3;
		public float s4;
		public float s5;
		public float sunendlich;

		public float levelfloat;
		bool generatedLevel1 = false;
		bool generatedLevel2 = false;
		bool generatedLevel3 = false;
		bool generatedLevel4 = false;
		bool generatedLevel5 = false;
		bool generatedLevelUnendlich = false;
		public float currentScore;

		bool generatedstart = false;
		bool generated1 = false;
		bool generated2 = false;
		bool generated3 = false;
		bool generated4 = false;
		bool generated5 = false;
		bool generatedunendlich = false;

		public float floatx;
		public float floaty;
		public float floatz;
		public int plusunendlich = 0;
		public int plusunendlichtesta = 0;
		public int plusneedescoreunendlichi = 0;
		public int test;
		public int currentscore1;
		/// <summary>
		/// Shared position index for both spawn loops; the endless loop resumes where Start
		/// stopped, so no two pieces share a position.
		/// </summary>
		public int i = 0;
		public int unendlichtesta = 10;
		public ColliderBG score;
		
		[SerializeField]
		GameObject[] PrefabArray;
		[SerializeField]
		GameObject[] PrefabArrayUnendlich;
		[SerializeField]
		public GameObject[] Counter;
		// Update is called once per frame
		void Update () {
			
			// Runs before the score copy below, so it compares against the score rounded in the
			// previous frame.
			SpawnUnendlich();
			currentScore = score.counter;
			currentscore1 = Mathf.RoundToInt (currentScore);
			
		}
		void Start () {
			while (i < SpawnAmountStart){
				Vector3 center = new Vector3(i * floatx,i * floaty,i * floatz);
				// Range with ints excludes the upper bound, so any element can be picked; an empty
				// array throws.
				Instantiate(PrefabArray[UnityEngine.Random.Range(0, PrefabArray.Length)], center, Quaternion.identity);
				i++;
				allgenerated++;
				generatedstart = true;
			}
		}
		void SpawnUnendlich(){
			if(currentscore1>NeededScoreUnendelichi){
				while(i < SpawnUnendlichi){
					
					unendlichtest++;
					Vector3 center = new Vector3(i * floatx,i * floaty,i * floatz);
					Instantiate(PrefabArrayUnendlich[UnityEngine.Random.Range(0, PrefabArrayUnendlich.Length)], center, Quaternion.identity);
					i++;
					allgenerated++;
					// unendlichtest counts endless spawns across all calls. With the defaults
					// (start 10, SpawnUnendlichi 20, unendlichtesta 10), the first pass spawns i =
					// 10 to 19, and the tenth spawn reaches the checkpoint just as the loop would
					// end anyway.
					if (unendlichtest == unendlichtesta){
						SpawnUnendlichi += plusunendlich;
						unendlichtesta += plusunendlichtesta;
						
						break;
					}
				}
				// Raised on every pass that clears the score check, even when nothing is spawned;
				// while the increment is 0, the check stays true.
				NeededScoreUnendelichi += plusneedescoreunendlichi;
			}
			
		}
		void GetCount(){

		}
		void ApplyDamage(int spawned){
			generated += spawned;
		}
	}
}
