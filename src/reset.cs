using UnityEngine;
using UnityEngine.UI;


using GoogleMobileAds;
using GoogleMobileAds.Api;

public class reset : MonoBehaviour
{
	public GoogleMobileAdsDemoScript Admob;
	public int reseta;

	private InterstitialAd interstitial;
	
	public static GoogleMobileAdsDemoScript Instance;

	//Seu id do aplicativo
	private string adUnitId = "YOUR_AD_UNIT_ID";

	//Deleta todos os pontos salvos do através do playerPrefs
	public void resetPontos()
    {

        // Deletes every PlayerPrefs key, including the language and difficulty, not only the saved
        // times.
        PlayerPrefs.DeleteAll();

    }

    /// <summary>
    /// Loading starts just before the IsLoaded check, so the ad is usually not ready yet and
    /// nothing is shown on that call.
    /// </summary>
    public void ShowInterstitial()
    {

        // Inicializa o Interstitial.
        interstitial = new InterstitialAd(adUnitId);

        // Carrega o interstitial com um  request.
        interstitial.LoadAd(new AdRequest.Builder().Build());

        //Mostra o interstitial
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
