/*
 * Shows, when the scene starts, a trophy and a recorded time for each of eleven finished rounds.
 * Start hides all eleven trophies, then reads each round's completion flag and time text from
 * PlayerPrefs. The flag keys are "terminouTemp" for the first round and "terminouTemp2" to
 * "terminouTemp11" after it; the time keys are "tempoProv1" to "tempoProv11". A trophy and its
 * time appear only when the flag holds exactly that round's number, and a missing key reads as 0
 * and keeps it hidden. Rounds write these keys when finished, as resp9 does with 9 and
 * "tempoProv9".
 */
using UnityEngine;
using UnityEngine.UI;

public class trofeu : MonoBehaviour
{
    /// <summary>
    /// Completion flags filled in Start: termi comes from the unnumbered "terminouTemp" key, and
    /// termiN from "terminouTempN".
    /// </summary>
    private int termi;
    private int termi2;
    private int termi3;
    private int termi4;
    private int termi5;
    private int termi6;
    private int termi7;
    private int termi8;
    private int termi9;
    private int termi10;
    private int termi11;
    /// <summary>
    /// One trophy object per round, in the same order as the flags.
    /// </summary>
    public GameObject trofeuInicio;
    public GameObject trofeuInicio2;
    public GameObject trofeuInicio3;
    public GameObject trofeuInicio4;
    public GameObject trofeuInicio5;
    public GameObject trofeuInicio6;
    public GameObject trofeuInicio7;
    public GameObject trofeuInicio8;
    public GameObject trofeuInicio9;
    public GameObject trofeuInicio10;
    public GameObject trofeuInicio11;

    /// <summary>
    /// Saved time strings. GetString gives an empty string for a missing key, but a time is only
    /// shown when its round's flag matches.
    /// </summary>
    private string tempo1;
    private string tempo2;
    private string tempo3;
    private string tempo4;
    private string tempo5;
    private string tempo6;
    private string tempo7;
    private string tempo8;
    private string tempo9;
    private string tempo10;
    private string tempo11;

    /// <summary>
    /// Labels that receive the time of each shown trophy; labels of unfinished rounds keep whatever
    /// text they already had.
    /// </summary>
    public Text textoTempo1;
    public Text textoTempo2;
    public Text textoTempo3;
    public Text textoTempo4;
    public Text textoTempo5;
    public Text textoTempo6;
    public Text textoTempo7;
    public Text textoTempo8;
    public Text textoTempo9;
    public Text textoTempo10;
    public Text textoTempo11;
 
    // Start is called before the first frame update
    void Start()
    {
        // Hiding everything before any flag is read means a round with no saved flag never
        // appears.
        trofeuInicio.SetActive(false);
        trofeuInicio2.SetActive(false);
        trofeuInicio3.SetActive(false);
        trofeuInicio4.SetActive(false);
        trofeuInicio5.SetActive(false);
        trofeuInicio6.SetActive(false);
        trofeuInicio7.SetActive(false);
        trofeuInicio8.SetActive(false);
        trofeuInicio9.SetActive(false);
        trofeuInicio10.SetActive(false);
        trofeuInicio11.SetActive(false);


        // The first key has no number, unlike the other ten, so a flag saved as "terminouTemp1" is
        // not read here.
        termi = PlayerPrefs.GetInt("terminouTemp");
        termi2 = PlayerPrefs.GetInt("terminouTemp2");
        termi3 = PlayerPrefs.GetInt("terminouTemp3");
        termi4 = PlayerPrefs.GetInt("terminouTemp4");
        termi5 = PlayerPrefs.GetInt("terminouTemp5");
        termi6 = PlayerPrefs.GetInt("terminouTemp6");
        termi7 = PlayerPrefs.GetInt("terminouTemp7");
        termi8 = PlayerPrefs.GetInt("terminouTemp8");
        termi9 = PlayerPrefs.GetInt("terminouTemp9");
        termi10 = PlayerPrefs.GetInt("terminouTemp10");
        termi11 = PlayerPrefs.GetInt("terminouTemp11");

        // Times arrive as preformatted text, such as resp9's "01 : 15 ", and are shown without
        // parsing.
        tempo1 = PlayerPrefs.GetString("tempoProv1");
        tempo2 = PlayerPrefs.GetString("tempoProv2");
        tempo3 = PlayerPrefs.GetString("tempoProv3");
        tempo4 = PlayerPrefs.GetString("tempoProv4");
        tempo5 = PlayerPrefs.GetString("tempoProv5");
        tempo6 = PlayerPrefs.GetString("tempoProv6");
        tempo7 = PlayerPrefs.GetString("tempoProv7");
        tempo8 = PlayerPrefs.GetString("tempoProv8");
        tempo9 = PlayerPrefs.GetString("tempoProv9");
        tempo10 = PlayerPrefs.GetString("tempoProv10");
        tempo11 = PlayerPrefs.GetString("tempoProv11");

        // The first round counts only when its flag is exactly 1. Each else branch below repeats
        // the hidden state already set at the top of Start.
        if (termi == 1)
        {
            trofeuInicio.SetActive(true);
            textoTempo1.text = tempo1;
        }
        else
        {
            trofeuInicio.SetActive(false);
        }

        // Every later check uses the round's own number, so a value of 1 stored under
        // "terminouTemp2" does not show this trophy.
        if (termi2 == 2)
        {
            trofeuInicio2.SetActive(true);
            textoTempo2.text = tempo2;
        }
        else
        {
            trofeuInicio2.SetActive(false);
        }

        if (termi3 == 3)
        {
            trofeuInicio3.SetActive(true);
            textoTempo3.text = tempo3;
        }
        else
        {
            trofeuInicio3.SetActive(false);
        }


        if (termi4 == 4)
        {
            trofeuInicio4.SetActive(true);
            textoTempo4.text = tempo4;
        }
        else
        {
            trofeuInicio4.SetActive(false);
        }

        if (termi5 == 5)
        {
            trofeuInicio5.SetActive(true);
            textoTempo5.text = tempo5;
        }
        else
        {
            trofeuInicio5.SetActive(false);
        }

        if (termi6 == 6)
        {
            trofeuInicio6.SetActive(true);
            textoTempo6.text = tempo6;
        }
        else
        {
            trofeuInicio6.SetActive(false);
        }

        if (termi7 == 7)
        {
            trofeuInicio7.SetActive(true);
            textoTempo7.text = tempo7;
        }
        else
        {
            trofeuInicio7.SetActive(false);
        }

        if (termi8 == 8)
        {
            trofeuInicio8.SetActive(true);
            textoTempo8.text = tempo8;
        }
        else
        {
            trofeuInicio8.SetActive(false);
        }

        // Round 9's flag and time are the ones resp9 writes once its goal is reached.
        if (termi9 == 9)
        {
            trofeuInicio9.SetActive(true);
            textoTempo9.text = tempo9;
        }
        else
        {
            trofeuInicio9.SetActive(false);
        }

        if (termi10 == 10)
        {
            trofeuInicio10.SetActive(true);
            textoTempo10.text = tempo10;
        }
        else
        {
            trofeuInicio10.SetActive(false);
        }

        // The last check covers round 11; round 12 onward is handled by trofeu1.
        if (termi11 == 11)
        {
            trofeuInicio11.SetActive(true);
            textoTempo11.text = tempo11;
        }
        else
        {
            trofeuInicio11.SetActive(false);
        }








    }


    // Update is called once per frame
    void Update()
    {

    }
}
