using UnityEngine;

public class donotdestroy : MonoBehaviour {

	// Use this for initialization
	void Awake () {

        DontDestroyOnLoad(this.gameObject);
        GetComponent<GoogleMobileAdsDemoScript>().RequestBanner();

    }
	
	// Use this for initialization
	void Start () {

       
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Application.loadedLevel != 0) {
			if (Application.loadedLevel == 4) {
				this.gameObject.GetComponent <GoogleMobileAdsDemoScript>().HideBanner();
				
			}
			else {
				this.gameObject.GetComponent <GoogleMobileAdsDemoScript>().ShowBanner();
			}
		}
	
	}

}
