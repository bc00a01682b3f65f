/*
 * Update counts frames and, when the count reaches the current threshold, picks a position index
 * unlike the previous one and a random enemy prefab. InitialEnemy then places that car, a coin of
 * the current tier at the matching coin slot, and a barrier for indices 2 and 3. Before each
 * placement, cargenerationcount compares the coin total with level thresholds to shorten the
 * interval and choose the coin prefab.
 */
using UnityEngine;

public class hardlescarscript : MonoBehaviour {


	public GameObject[]  enemyCar;
	public GameObject[] barriers;
	public GameObject[] coinobject;
	public Transform[]  positionarr;
	public Transform[]  positionarrcoin;

	public static float enemystrengtcounter=50;
	private static int carcount =45;
	
	public static int randompositioncoin;
	public static int randompositioncar;
	
	public static  int counterhrdles;
	
	private int[] arrayrandom;
	
	int i;
	
	
	private static int lastRandomNumber;
	
	// Use this for initialization
	void Start () {
		

	}
	public int coinchoose;
	
	
	
	
	
	float spawnCycle = 0.5f;
	bool spawnPowerup = true;
	
	
	
	
	
	private float timeElapsed;
	

	
	// Update is called once per frame
	void Update () {

        if (counterhrdles > 45)
            counterhrdles = 0;
        counterhrdles++;
        
		
        // With the default threshold of 45, a spawn comes every 45 frames, about 0.75 seconds at
        // 60 frames a second; the threshold falls to 25 at the top tier.
        if (counterhrdles == carcount)
        {
            randompositioncar = generateRandomNumber(0, 6);
            Debug.Log("generate no" + randompositioncar);

            int randomrange = UnityEngine.Random.Range(0, enemyCar.Length);
            InitialEnemy(randomrange,randompositioncar);
			counterhrdles =0;
        }
		
		
	}
	

	void InitialEnemy (int  choose,int randpositioncar)
	{
		if (!carscript.gameover && !gamepauseuihandlescript.gamepausestate) {

            cargenerationcount();


            Instantiate(enemyCar[choose], positionarr [randpositioncar].position, Quaternion.identity);
            Instantiate(coinobject[coinchoose], positionarrcoin[randompositioncar].position, Quaternion.identity);
            if (randompositioncar == 3 || randpositioncar == 2)
            {
                Instantiate(barriers[0], positionarr[randpositioncar].position, Quaternion.identity);
            }
        }
    }

	/// <summary>
	/// Rerolls recursively until the result differs from the value in the static lastRandomNumber,
	/// so two calls in a row never return the same index; since max is exclusive, (0, 6) yields 0
	/// to 5.
	/// </summary>
	public static int generateRandomNumber(int min, int max) {
		
		int randomNumber = UnityEngine.Random.Range(min, max);
		if (randomNumber == lastRandomNumber) {
			return generateRandomNumber(min, max);
		}
		lastRandomNumber = randomNumber;
		return randomNumber;
	}
	
	
	public void cargenerationcount()
	{
		
		
		
		if (carscript.coincounter < levelscript.testlevel [2]) {
			carcount = 45;
			coinchoose=0;
			
		}
		else if (carscript.coincounter > levelscript.testlevel [2] && carscript.coincounter < levelscript.testlevel [3]) {
			carcount = 38;
			coinchoose=1;
			
		} else if (carscript.coincounter > levelscript.testlevel [3] && carscript.coincounter < levelscript.testlevel [4]) {
			
			carcount = 30;
			coinchoose=2;
			
		} else if (carscript.coincounter > levelscript.testlevel [4] && carscript.coincounter < levelscript.testlevel [5]) {
			
			carcount = 28;
			coinchoose=3;
			
		} else if (carscript.coincounter > levelscript.testlevel [5]) {
			
			carcount = 25;
			coinchoose=4;
			
		}
		
		
	}


}
