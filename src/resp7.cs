/*
 * Runs one timed word-listing round on a car theme. Start loads the setting and language from
 * PlayerPrefs, writes the prompt and fills the accepted words. Each call to pegaResposta from the
 * UI either moves a matching word into the results, adds a point and redraws the answer slots, or
 * shows the wrong marker. Update ends the round through stopTimer when the score reaches 8 or 15.
 * It then shows a localized congratulation and enables the next button, and while the round runs
 * it adds frame time to the clock shown on screen.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class resp7 : MonoBehaviour
{

    public InputField iField;
    public Button BtnVolta;
    public Button BtnProxima;
    public GameObject SetaOK;
    public GameObject wrong;

    public Text painel;
    public Text congrats;
    public Text respostas1;
    public Text respostas2;
    public Text respostas3;
    public Text respostas4;
    public Text respostas5;
    public Text respostas6;
    public Text respostas7;
    public Text respostas8;
    public Text respostas9;
    public Text respostas10;
    public Text respostas11;
    public Text respostas12;
    public Text respostas13;
    public Text respostas14;
    public Text respostas15;

    int terminou;
    int lingua;

    /// <summary>
    /// Number of accepted answers, reset in Start and compared with the round target in Update.
    /// </summary>
    public int pontos7;

    public bool pauseTimer = false;
    float minutos;
    float segundos;
    /// <summary>
    /// Elapsed seconds captured by stopTimer. The formatted clock text is what goes to PlayerPrefs.
    /// </summary>
    public float tempoFinal;
    public Text timerText7;
    /// <summary>
    /// Running clock in seconds, advanced only while pauseTimer is false.
    /// </summary>
    float time;

    /// <summary>
    /// 13 gives 8 English words, 14 gives 15 English words, 23 gives 8 Portuguese words and 24
    /// gives 15 Portuguese words.
    /// </summary>
    public int dificuldade;



    /// <summary>
    /// Remaining accepted words. Hits are removed from it, so a repeated answer misses.
    /// </summary>
    List<string> ListaDePalavras = new List<string>();
    /// <summary>
    /// Hits in the order entered, upper-cased, used to fill the answer slots.
    /// </summary>
    List<string> resultadoLista = new List<string>();


    // Use this for initialization
    void Start()
    {
        pontos7 = 0;
        
        BtnVolta.interactable = true;
        BtnProxima.interactable = false;

        SetaOK.SetActive(false);
        wrong.SetActive(false);

        // An unmatched setting leaves the list empty and the prompt unchanged, so no answer can
        // score.
        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling");

        

        if (dificuldade == 13)
        {
            painel.text = " 8 things that exist in a CAR... ";
            listaoDePlavrasEN();
        }

        else if (dificuldade == 14)
        {
            painel.text = " 15 things that exist in a CAR... ";
            listaoDePlavrasEN();
        }

        else if (dificuldade == 23)
        {
            painel.text = " 8 coisas que existem em um CARRO... ";
            listaoDePalavrasPTbr();
        }

        else if (dificuldade == 24)
        {
            painel.text = " 15 coisas que existem em um CARRO... ";
            listaoDePalavrasPTbr();
        }
    }

    //EN
    private void listaoDePlavrasEN()
    {
        ListaDePalavras.Add("ENGINE");
        ListaDePalavras.Add("HEADLIGHT");
        ListaDePalavras.Add("TIRE");
        ListaDePalavras.Add("TYRE");
        ListaDePalavras.Add("WHEEL");
        ListaDePalavras.Add("SEAT");
        ListaDePalavras.Add("SEAT BELT");
        ListaDePalavras.Add("SAFETY BELT");
        ListaDePalavras.Add("BRAKE");
        ListaDePalavras.Add("STEERING WHEEL");
        ListaDePalavras.Add("HONK");
        ListaDePalavras.Add("BUMPER");
        ListaDePalavras.Add("MIRROR");
        ListaDePalavras.Add("RADIATOR");
        ListaDePalavras.Add("DOOR HANDLE"); 
        ListaDePalavras.Add("FUEL");
        ListaDePalavras.Add("SUNROOF");
        ListaDePalavras.Add("ANTENNA");
        ListaDePalavras.Add("RADIO");
        ListaDePalavras.Add("AIRBAG");
        ListaDePalavras.Add("ALARM");
        ListaDePalavras.Add("CARPET");
        ListaDePalavras.Add("CAR SEAT");
        ListaDePalavras.Add("PISTON");
        ListaDePalavras.Add("WATER PUMP");
        ListaDePalavras.Add("OIL FILTER");
        ListaDePalavras.Add("CARBURETOR");
        ListaDePalavras.Add("CLUTCH");
    }

    //PTbr
    private void listaoDePalavrasPTbr()
    {
        ListaDePalavras.Add("MOTOR");
        ListaDePalavras.Add("FAROL");
        ListaDePalavras.Add("CINTO");
        ListaDePalavras.Add("RODA");
        ListaDePalavras.Add("PNEU");
        ListaDePalavras.Add("TAPETE");
        ListaDePalavras.Add("PISTÃO");
        ListaDePalavras.Add("ESPELHO");
        ListaDePalavras.Add("FREIO");
        ListaDePalavras.Add("ALARME");
        ListaDePalavras.Add("AIRBAG");
        ListaDePalavras.Add("RADIADOR");
        ListaDePalavras.Add("BOMBA INJETORA");
        ListaDePalavras.Add("RADIO");
        ListaDePalavras.Add("DVD");
        ListaDePalavras.Add("ANTENA");
        ListaDePalavras.Add("TETO SOLAR");

        ListaDePalavras.Add("VOLANTE");
        ListaDePalavras.Add("EMBREAGEM");
        ListaDePalavras.Add("FREIO DE MÃO");
        ListaDePalavras.Add("CARPETE");
        ListaDePalavras.Add("BUZINA");
    }

    public void pegaResposta()
    {
        // Trailing 's', 'S' and spaces are cut off, so plurals match the singular words. A listed
        // word that ends in S is matched as typed.
        char[] trimmer = new[] { 's', ' ', 'S' };

        // A first check without the plural trim lets a listed word ending in S match as typed.
        iField.text = iField.text.TrimEnd(' ');
        if (!ListaDePalavras.Contains(iField.text, System.StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd(trimmer);

        if (ListaDePalavras.Contains(iField.text, System.StringComparer.OrdinalIgnoreCase))
        {
            // Removing the upper-cased text takes out the matching upper-case entry. Words with a
            // space, such as "SEAT BELT", match only when typed with the space.
            ListaDePalavras.Remove(iField.text.ToUpperInvariant());
            resultadoLista.Add(iField.text.ToUpperInvariant());
            pontos7++;
            wrong.SetActive(false);

            iField.text = string.Empty;

            // The slots are refilled in order from the results. A sixteenth hit still scores but
            // is not displayed.
            Text[] campos = { respostas1, respostas2, respostas3, respostas4, respostas5,
                              respostas6, respostas7, respostas8, respostas9, respostas10,
                              respostas11, respostas12, respostas13, respostas14, respostas15 };
            for (int i = 0; i < campos.Length && i < resultadoLista.Count; i++)
                campos[i].text = resultadoLista[i];

        }
        else
        {
            // The field is not cleared on a miss and keeps its trimmed text.
            wrong.SetActive(true);

        }


    }//pegaResposta


    /// <summary>
    /// Marks the round as finished by showing the check mark, pauses the clock and stores the
    /// current display text under tempoProv7.
    /// </summary>
    public void stopTimer()
    {
        SetaOK.SetActive(true);
        wrong.SetActive(false);

        pauseTimer = true;
        tempoFinal = time;

        timerText7.color = Color.yellow;

        // The stored text comes from the last frame in which the clock ran.
        PlayerPrefs.SetString("tempoProv7", timerText7.text);
    }


    // Update is called once per frame
    void Update()
    {

        // Settings other than 13 and 23 fall through to the 15-word target. stopTimer is called on
        // each frame in which the score equals the target.
        if (dificuldade == 13 || dificuldade == 23)
        {
            if (pontos7 == 8)
            {
                timerText7.color = Color.yellow;
                stopTimer();
            }
        }

        else if (pontos7 == 15)
        {
            timerText7.color = Color.yellow;
            stopTimer();

        }

        //SetaOk e Final
        if (SetaOK.activeSelf == true && lingua == 100)
        {
            // Language 100 is English, 101 Portuguese and 102 Italian. Other codes leave the
            // congratulation blank and the next button locked.
            congrats.text = " Congrats!!";

            BtnProxima.interactable = true;

            // terminouTemp7 is set to 7 on every frame after the round ends.
            PlayerPrefs.SetInt("terminouTemp7", 7);

        }

        if (SetaOK.activeSelf == true && lingua == 101)
        {
            congrats.text = " Parabéns!!";

            BtnProxima.interactable = true;

            PlayerPrefs.SetInt("terminouTemp7", 7);

        }

        if (SetaOK.activeSelf == true && lingua == 102)
        {
            congrats.text = " Congratulazioni!!";

            BtnProxima.interactable = true;

            PlayerPrefs.SetInt("terminouTemp7", 7);

        }

        // This runs after the score check, so the frame that pauses the clock does not advance it.
        if (pauseTimer == false)
        {
            time += Time.deltaTime;

            float minutos = Mathf.Floor(time / 60);
            // For example, a time of 125.9 gives 2 minutes and 5 seconds, shown as "02 : 05".
            float segundos = Mathf.Floor(time % 60);

            timerText7.text = string.Format("{0:00} : {1:00} ", minutos, segundos);

        }

    }//UPDATE

}//Resp7
