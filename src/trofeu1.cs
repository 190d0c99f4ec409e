/*
 * Shows trophies and saved times for rounds 12 to 21, continuing the range that trofeu covers for
 * rounds 1 to 11. Start hides all ten trophies and reads "terminouTemp12" to "terminouTemp21" and
 * "tempoProv12" to "tempoProv21" from PlayerPrefs. It then shows a trophy with its time only when
 * the flag equals that round's number. A missing flag reads as 0 and a missing time as an empty
 * string, so unfinished rounds stay hidden and their labels untouched. Nothing runs after Start,
 * so the screen reflects the saved values as they were when it loaded.
 */
using UnityEngine;
using UnityEngine.UI;

public class trofeu1 : MonoBehaviour
{
    /// <summary>
    /// Completion flags, one per round, each expected to equal its own round number.
    /// </summary>
    private int termi12;
    private int termi13;
    private int termi14;
    private int termi15;
    private int termi16;
    private int termi17;
    private int termi18;
    private int termi19;
    private int termi20;
    private int termi21;
    
    /// <summary>
    /// Trophy objects for rounds 12 to 21, matched one to one with the flags above.
    /// </summary>
    public GameObject trofeuInicio12;
    public GameObject trofeuInicio13;
    public GameObject trofeuInicio14;
    public GameObject trofeuInicio15;
    public GameObject trofeuInicio16;
    public GameObject trofeuInicio17;
    public GameObject trofeuInicio18;
    public GameObject trofeuInicio19;
    public GameObject trofeuInicio20;
    public GameObject trofeuInicio21;

    /// <summary>
    /// Saved time strings, used only for rounds whose flag matches.
    /// </summary>
    private string tempo12;
    private string tempo13;
    private string tempo14;
    private string tempo15;
    private string tempo16;
    private string tempo17;
    private string tempo18;
    private string tempo19;
    private string tempo20;
    private string tempo21;


    /// <summary>
    /// Labels that receive the saved time when their trophy is shown; otherwise they are left as
    /// they were.
    /// </summary>
    public Text textoTempo12;
    public Text textoTempo13;
    public Text textoTempo14;
    public Text textoTempo15;
    public Text textoTempo16;
    public Text textoTempo17;
    public Text textoTempo18;
    public Text textoTempo19;
    public Text textoTempo20;
    public Text textoTempo21;
    
    // Start is called before the first frame update
    void Start()
    {
        // All trophies start hidden, so a round with no saved flag stays hidden.
        trofeuInicio12.SetActive(false);
        trofeuInicio13.SetActive(false);
        trofeuInicio14.SetActive(false);
        trofeuInicio15.SetActive(false);
        trofeuInicio16.SetActive(false);
        trofeuInicio17.SetActive(false);
        trofeuInicio18.SetActive(false);
        trofeuInicio19.SetActive(false);
        trofeuInicio20.SetActive(false);
        trofeuInicio21.SetActive(false);


        // Unlike trofeu's first key, every key here carries its round number.
        termi12 = PlayerPrefs.GetInt("terminouTemp12");
        termi13 = PlayerPrefs.GetInt("terminouTemp13");
        termi14 = PlayerPrefs.GetInt("terminouTemp14");
        termi15 = PlayerPrefs.GetInt("terminouTemp15");
        termi16 = PlayerPrefs.GetInt("terminouTemp16");
        termi17 = PlayerPrefs.GetInt("terminouTemp17");
        termi18 = PlayerPrefs.GetInt("terminouTemp18");
        termi19 = PlayerPrefs.GetInt("terminouTemp19");
        termi20 = PlayerPrefs.GetInt("terminouTemp20");
        termi21 = PlayerPrefs.GetInt("terminouTemp21");

        // Time text is stored already formatted by the round that wrote it, so it is copied
        // straight to the labels.
        tempo12 = PlayerPrefs.GetString("tempoProv12");
        tempo13 = PlayerPrefs.GetString("tempoProv13");
        tempo14 = PlayerPrefs.GetString("tempoProv14");
        tempo15 = PlayerPrefs.GetString("tempoProv15");
        tempo16 = PlayerPrefs.GetString("tempoProv16");
        tempo17 = PlayerPrefs.GetString("tempoProv17");
        tempo18 = PlayerPrefs.GetString("tempoProv18");
        tempo19 = PlayerPrefs.GetString("tempoProv19");
        tempo20 = PlayerPrefs.GetString("tempoProv20");
        tempo21 = PlayerPrefs.GetString("tempoProv21");


        // Round 12 needs exactly 12; any other stored value leaves the trophy hidden and its label
        // unchanged.
        if (termi12 == 12)
        {
            trofeuInicio12.SetActive(true);
            textoTempo12.text = tempo12;
        }
        else
        {
            trofeuInicio12.SetActive(false);
        }

        if (termi13 == 13)
        {
            trofeuInicio13.SetActive(true);
            textoTempo13.text = tempo13;
        }
        else
        {
            trofeuInicio13.SetActive(false);
        }

        if (termi14 == 14)
        {
            trofeuInicio14.SetActive(true);
            textoTempo14.text = tempo14;
        }
        else
        {
            trofeuInicio14.SetActive(false);
        }


        // The same pattern holds for each remaining round: the flag must equal the round's number
        // before its time is shown.
        if (termi15 == 15)
        {
            trofeuInicio15.SetActive(true);
            textoTempo15.text = tempo15;
        }
        else
        {
            trofeuInicio15.SetActive(false);
        }

        if (termi16 == 16)
        {
            trofeuInicio16.SetActive(true);
            textoTempo16.text = tempo16;
        }
        else
        {
            trofeuInicio16.SetActive(false);
        }

        if (termi17 == 17)
        {
            trofeuInicio17.SetActive(true);
            textoTempo17.text = tempo17;
        }
        else
        {
            trofeuInicio17.SetActive(false);
        }

        if (termi18 == 18)
        {
            trofeuInicio18.SetActive(true);
            textoTempo18.text = tempo18;
        }
        else
        {
            trofeuInicio18.SetActive(false);
        }

        if (termi19 == 19)
        {
            trofeuInicio19.SetActive(true);
            textoTempo19.text = tempo19;
        }
        else
        {
            trofeuInicio19.SetActive(false);
        }

        if (termi20 == 20)
        {
            trofeuInicio20.SetActive(true);
            textoTempo20.text = tempo20;
        }
        else
        {
            trofeuInicio20.SetActive(false);
        }

        // The last check covers round 21; as in the others, the else branch only repeats the
        // hidden state set at the top of Start.
        if (termi21 == 21)
        {
            trofeuInicio21.SetActive(true);
            textoTempo21.text = tempo21;
        }
        else
        {
            trofeuInicio21.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
