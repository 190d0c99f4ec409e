/*
 * Runs the subway-station round of a timed naming game. Start uses the stored difficulty code to
 * choose the English or Portuguese answers and a target of 8 or 15. pegaResposta trims each guess,
 * tests it case-insensitively against the remaining answers, and on a match moves it to the given
 * list, adds a point and refreshes the fifteen slots. Update compares the score with the target
 * each frame and calls stopTimer, which marks the round finished and saves the shown time. Later
 * frames then unlock the next button for a known language code. The clock advances only until
 * stopTimer pauses it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class resp13 : MonoBehaviour
{    
    /// <summary>
    /// Source of each guess; its text is rewritten with the trimmed form and cleared after a hit.
    /// </summary>
    public InputField iField;
    public Button BtnVolta;
    /// <summary>
    /// Locked by Start and unlocked only in Update after the round is finished.
    /// </summary>
    public Button BtnProxima;
    /// <summary>
    /// Acts as the finished flag: stopTimer activates it, and Update checks activeSelf before
    /// congratulating.
    /// </summary>
    public GameObject SetaOK;
    public GameObject wrong;
    public Text painel;
    public Text congrats;

    /// <summary>
    /// The slots follow resultadoLista by index, so the sixteenth and later answers score without
    /// being displayed.
    /// </summary>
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
    /// <summary>
    /// Language code from "ling"; any value other than 100, 101 or 102 leaves the round finished
    /// but the next button still locked.
    /// </summary>
    int lingua;
    public int pontos13 = 0;

    /// <summary>
    /// Once stopTimer sets it, Update stops adding frame time, since nothing here resets it.
    /// </summary>
    public bool pauseTimer = false;
    float minutos;
    float segundos;
    float fracao;
    public float tempoFinal;
    public Text timerText13;
    float time;

    /// <summary>
    /// Read from "confg": 13 and 23 finish at 8 answers, all other values at 15; 13 and 14 load
    /// English, 23 and 24 Portuguese.
    /// </summary>
    public int dificuldade;
    
    /// <summary>
    /// Holds only unanswered entries; each hit removes one, so repeating a word is rejected.
    /// </summary>
    private List<string> ListaDePalavras = new List<string>();
    private List<string> resultadoLista = new List<string>();

    void Start()
    {
        pontos13 = 0;
        BtnVolta.interactable = true;
        BtnProxima.interactable = false;
        SetaOK.SetActive(false);
        wrong.SetActive(false);

        // With no stored value, GetInt gives 0, no list is filled and the round cannot be
        // finished.
        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling");

        if (dificuldade == 13) // facil ingle
        {
            painel.text = " 8 things that exist in a SUBWAY STATION... ";
            listaoDePlavrasEN();
        }
        else if (dificuldade == 14) // dificil ingle
        {
            painel.text = " 15 things that exist in a SUBWAY STATION... ";
            listaoDePlavrasEN();
        }

        else if (dificuldade == 23) // facil portugues
        {
            painel.text = " 8 coisas que existem em uma ESTAÇÃO DE METRÔ... ";
            listaoDePalavrasPTbr();
        }
        else if (dificuldade == 24) // dificil portugues
        {
            painel.text = " 15 coisas que existem em uma ESTAÇÃO DE METRÔ... ";
            listaoDePalavrasPTbr();
        }
    }
    private void listaoDePlavrasEN()
    {
        // Variants are separate entries, so "WAGON" and "WAGGON", or "GATE" and "TICKET GATE", can
        // each score a point.
        ListaDePalavras.Add("RAIL");
        ListaDePalavras.Add("TRAIN");
        ListaDePalavras.Add("PASSENGER");
        ListaDePalavras.Add("BOX OFFICE");
        ListaDePalavras.Add("TICKET OFFICE");
        ListaDePalavras.Add("GATE");
        ListaDePalavras.Add("TICKET GATE");
        ListaDePalavras.Add("ROW");
        ListaDePalavras.Add("CROWD");
        ListaDePalavras.Add("STAIRS");
        ListaDePalavras.Add("TRAIN DRIVER");
        ListaDePalavras.Add("DRIVER");
        ListaDePalavras.Add("CLOCK");
        ListaDePalavras.Add("PROPAGANDA");
        ListaDePalavras.Add("ADVERTISING");
        ListaDePalavras.Add("TICKET");
        ListaDePalavras.Add("MAP");
        ListaDePalavras.Add("WAGGON");
        ListaDePalavras.Add("WAGON");
        ListaDePalavras.Add("ART");
        ListaDePalavras.Add("MUSIC");
        ListaDePalavras.Add("GRAPHITE");
        ListaDePalavras.Add("GRAFFITI");
        ListaDePalavras.Add("PASS");
        ListaDePalavras.Add("EVENT");
        ListaDePalavras.Add("RAILROAD");
        ListaDePalavras.Add("TICKET MACHINE");
        ListaDePalavras.Add("CAR PARK");
        ListaDePalavras.Add("FAST FOOD");
        ListaDePalavras.Add("RESTAURANT");
        ListaDePalavras.Add("BOARD");
        ListaDePalavras.Add("DISEMBARK");
        ListaDePalavras.Add("STATION TRACK");
        ListaDePalavras.Add("HOUSE TRACK");
        ListaDePalavras.Add("PLATFORM");
        ListaDePalavras.Add("PLATFORM TRACK");
        ListaDePalavras.Add("THROUGH TRACK");
        ListaDePalavras.Add("PASSING TRACK");
        ListaDePalavras.Add("TERMINUS");
        ListaDePalavras.Add("TERMINAL");
        ListaDePalavras.Add("TRACK");
        ListaDePalavras.Add("STATION STOP");
        ListaDePalavras.Add("HALT");        
    }
    /// <summary>
    /// Accented entries such as "VAGÃO" match only when the accent is typed, because the comparison
    /// is ordinal.
    /// </summary>
    private void listaoDePalavrasPTbr()
    {
        ListaDePalavras.Add("TRILHO");
        ListaDePalavras.Add("TREM");
        ListaDePalavras.Add("PASSAGEIRO");
        ListaDePalavras.Add("BILHETERIA");
        ListaDePalavras.Add("CATRACA");
        ListaDePalavras.Add("FILA");
        ListaDePalavras.Add("SEGURANÇA");
        ListaDePalavras.Add("ESCADA");
        ListaDePalavras.Add("MAQUINISTA");
        ListaDePalavras.Add("RELÓGIO");
        ListaDePalavras.Add("PROPAGANDA");
        ListaDePalavras.Add("PASSAGEM");
        ListaDePalavras.Add("MAPA");
        ListaDePalavras.Add("TICKET");
        ListaDePalavras.Add("BILHETE");
        ListaDePalavras.Add("VENDEDOR");
        ListaDePalavras.Add("VAGÃO");
        ListaDePalavras.Add("ARTE");
        ListaDePalavras.Add("MÚSICA");
        ListaDePalavras.Add("ESCADA ROLANTE");
        ListaDePalavras.Add("TERMINAL");
        ListaDePalavras.Add("PLATAFORMA");
        ListaDePalavras.Add("TV");
        ListaDePalavras.Add("TELEVISÃO");
    }

    /// <summary>
    /// Accepts a guess if, after trailing spaces are removed, it equals an entry ignoring case.
    /// Failing that, it strips every trailing s, S and space and tries again: "trains" becomes
    /// "train" and matches "TRAIN", while "stairs" matches "STAIRS" on the first test.
    /// </summary>
    public void pegaResposta()
    {

        char[] ending = { 's', ' ', 'S' };
        iField.text = iField.text.TrimEnd(' ');
        // The second trim runs only on a miss, so entries ending in S stay reachable when typed in
        // full.
        if (!ListaDePalavras.Contains(iField.text, System.StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd(ending);

        if (ListaDePalavras.Contains(iField.text, System.StringComparer.OrdinalIgnoreCase)) //se encontrou igual 
        {
            // The uppercase form equals the stored entry, since all entries are uppercase; typing
            // "ticket gate" removes "TICKET GATE".
            ListaDePalavras.Remove(iField.text.ToUpperInvariant()); // remove a palavra criada pelo usuario
            resultadoLista.Add(iField.text.ToUpperInvariant());
            // Score only rises here, one point per accepted answer.
            pontos13++; // adiciona ponto
            iField.text = string.Empty;
            wrong.SetActive(false);

            // lista
            if (resultadoLista.Count > 0) respostas1.text = resultadoLista[0];
            // Every hit refreshes all filled slots from index 0; after five hits, slots 1 to 5
            // show the answers in order.
            if (resultadoLista.Count > 1) respostas2.text = resultadoLista[1];
            if (resultadoLista.Count > 2) respostas3.text = resultadoLista[2];
            if (resultadoLista.Count > 3) respostas4.text = resultadoLista[3];
            if (resultadoLista.Count > 4) respostas5.text = resultadoLista[4];
            if (resultadoLista.Count > 5) respostas6.text = resultadoLista[5];
            if (resultadoLista.Count > 6) respostas7.text = resultadoLista[6];
            if (resultadoLista.Count > 7) respostas8.text = resultadoLista[7];
            if (resultadoLista.Count > 8) respostas9.text = resultadoLista[8];
            if (resultadoLista.Count > 9) respostas10.text = resultadoLista[9];
            if (resultadoLista.Count > 10) respostas11.text = resultadoLista[10];
            if (resultadoLista.Count > 11) respostas12.text = resultadoLista[11];
            if (resultadoLista.Count > 12) respostas13.text = resultadoLista[12];
            if (resultadoLista.Count > 13) respostas14.text = resultadoLista[13];
            if (resultadoLista.Count > 14) respostas15.text = resultadoLista[14];
        }

        else
        {
            // On a miss the field keeps the trimmed text instead of being cleared.
            wrong.SetActive(true);
        }
    }

    /// <summary>
    /// Stores the displayed time string, in whole seconds, as "tempoProv13", and colours
    /// the timer as finished.
    /// </summary>
    public void stopTimer()
    {
        SetaOK.SetActive(true);
        wrong.SetActive(false);
        // Without this flag Update would keep adding frame time after the round ends.
        pauseTimer = true;
        tempoFinal = time;
        timerText13.color = Color.yellow;
        // Repeated calls from Update write the same text, because the clock no longer changes.
        PlayerPrefs.SetString("tempoProv13", timerText13.text); //tempo provisório
    }

    void Update()
    {
        // testa se tem pontos suficientes para finalizar
        if (dificuldade == 13 || dificuldade == 23)
        {
            // Equality test: stopTimer runs every frame while the score is exactly 8; a higher
            // score stops the calls, but the clock stays paused.
            if (pontos13 == 8)
            {
                timerText13.color = Color.yellow;
                stopTimer();
            }
        }

        else if (pontos13 == 15)
        {
            // Target for codes 14 and 24 and for any unrecognised or unset code.
            timerText13.color = Color.yellow;
            stopTimer();
        }


        // lista de terminar
        if (SetaOK.activeSelf && lingua == 100) // ingles
        {
            // Runs each frame while SetaOK is active, storing 13 under "terminouTemp13" every
            // time.
            congrats.text = " Congrats!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp13", 13);
        }

        if (SetaOK.activeSelf && lingua == 101) //portugues
        {
            congrats.text = " Parabéns!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp13", 13);
        }

        if (SetaOK.activeSelf && lingua == 102) //italiano
        {
            congrats.text = " Congratulazioni!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp13", 13);
        }

        // cronometro
        if (!pauseTimer)
        {
            time += Time.deltaTime;
            float minutos = Mathf.Floor(time / 60);
            float segundos = Mathf.Floor(time % 60);
            // At 600.9 seconds this shows "10 : 00 "; the fraction of a second is dropped by the
            // floor.
            timerText13.text = string.Format("{0:00} : {1:00} ", minutos, segundos);
        }
    }
}
