using UnityEngine;

using GoogleMobileAds.Api;

/// <summary>
/// Keeps one ad holder alive across scene loads through the static instance.
/// </summary>
public class adMobControler : MonoBehaviour
{
	public GoogleMobileAdsDemoScript Admob;

	private static adMobControler instance { get; set; }




	void Start()
	{
		// A second copy destroys its GameObject and requests no ads.
		if (instance == null)
		{
			instance = this;
			DontDestroyOnLoad(this.gameObject);
		}
		else
		{
			Destroy(this.gameObject);
			return;
		}

		// Requests the banner and then the interstitial once, for the kept copy.
		Admob.RequestBanner();
		DontDestroyOnLoad(this.gameObject);

		Admob.RequestInterstitial();
		DontDestroyOnLoad(this.gameObject);
	}

	private InterstitialAd interstitial;

	// Update is called once per frame
	void Update()
	{

	}
}
