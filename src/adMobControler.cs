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
		// A second copy destroys its GameObject here, but Destroy only takes effect at the end of
		// the frame, so the ad requests below still run for that copy.
		if (instance == null)
		{
			instance = this;
			DontDestroyOnLoad(this.gameObject);
		}
		else
		{
			Destroy(this.gameObject);
		}

		// Requests the banner and then the interstitial on every Start, including the Start of a
		// copy being destroyed.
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
