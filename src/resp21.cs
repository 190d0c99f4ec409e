/*
 * Runs a timed round in which the player names things found at an airport. Start takes the
 * difficulty and language codes from PlayerPrefs, fills ListaDePalavras with the English or
 * Portuguese terms and writes the prompt. pegaResposta normalizes each answer, transfers a match
 * to resultadoLista, increments pontos21 and redraws the labels. Update ticks the clock each
 * frame, calls stopTimer when pontos21 reaches 8 or 15, and while SetaOK is active shows the
 * congratulation and makes BtnProxima clickable. Many entries have several words or hyphens and
 * must be typed with that spacing and punctuation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class resp21 : MonoBehaviour
{
    public InputField iField;
    public Button BtnVolta;
    public Button BtnProxima;
    public GameObject SetaOK;
    public GameObject wrong;
    public Text painel;
    public Text congrats;
    /// <summary>
    /// Up to 15 accepted answers are shown here in the order given; later ones score without being
    /// displayed.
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
    int lingua;
    /// <summary>
    /// Accepted-answer count, checked against exactly 8 or 15 in Update.
    /// </summary>
    public int pontos21;

    /// <summary>
    /// Freezes time and the timer label once stopTimer sets it; nothing in this class clears it.
    /// </summary>
    public bool pauseTimer = false;
    float minutos = 0.0F;
    float segundos = 0.0F;
    float fracao = 0.0F;
    public float tempoFinal = 0.0F;
    public Text timerText21;
    /// <summary>
    /// Running round time in seconds, increased by Time.deltaTime on every frame until paused.
    /// </summary>
    private float time;
    public int dificuldade;

    /// <summary>
    /// Remaining accepted terms; each match is removed, so typing it again counts as wrong.
    /// </summary>
    List<string> ListaDePalavras = new List<string>();
    /// <summary>
    /// Upper-cased accepted terms in entry order; this is the source for the answer labels.
    /// </summary>
    List<string> resultadoLista = new List<string>();

    void Start()
    {
        pontos21 = 0;
        BtnVolta.interactable = true;
        BtnProxima.interactable = false;
        SetaOK.SetActive(false);
        wrong.SetActive(false); 


        // Codes 13 and 14 use English and 23 and 24 Portuguese; other codes leave the list empty,
        // so no answer scores and the round never ends.
        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling");

        if (dificuldade == 13)
        {
            painel.text = " 8 things that exist in an AIRPORT... ";
            listaoDePlavrasEN();
        }
        if (dificuldade == 14)
        {
            painel.text = " 15 things that exist in an AIRPORT... ";
            listaoDePlavrasEN();
        }
        if (dificuldade == 23)
        {
            painel.text = " 8 coisas que existem em um AEROPORTO... ";
            listaoDePalavrasPTbr();
        }
        if (dificuldade == 24)
        {
            painel.text = " 15 coisas que existem em um AEROPORTO... ";
            listaoDePalavrasPTbr();
        }

    }

    /// <summary>
    /// Overlapping entries are separate terms that each score, for example "TRAFFIC", "AIR TRAFFIC"
    /// and "AIR TRAFFIC CONTROL". Both "X-RAY" and "X RAY" are listed, so either spelling is
    /// accepted. All entries are upper-case to match the upper-cased Remove in pegaResposta.
    /// </summary>
    void listaoDePlavrasEN()
    {
        ListaDePalavras.Add("LANDSIDE");
        ListaDePalavras.Add("AIRSIDE");
        ListaDePalavras.Add("PARKING LOT");
        ListaDePalavras.Add("PUBLIC TRANSPORTATION");
        ListaDePalavras.Add("TRAIN STATION");
        ListaDePalavras.Add("ROAD");
        ListaDePalavras.Add("RUNWAY");
        ListaDePalavras.Add("TAXIWAY");
        ListaDePalavras.Add("APRON");
        ListaDePalavras.Add("TERMINAL");
        ListaDePalavras.Add("TICKET");
        ListaDePalavras.Add("SECURITY");
        ListaDePalavras.Add("LUGGAGE");
        ListaDePalavras.Add("CLAIM LUGGAGE");
        ListaDePalavras.Add("GATE");
        ListaDePalavras.Add("AIRPLANE");
        ListaDePalavras.Add("AIR TRAFFIC");
        ListaDePalavras.Add("TRAFFIC");
        ListaDePalavras.Add("WI-FI");
        ListaDePalavras.Add("VIP");
        ListaDePalavras.Add("VIP AREA");
        ListaDePalavras.Add("FREIGHT SERVICE");
        ListaDePalavras.Add("EMERGENCY LANDING");
        ListaDePalavras.Add("AIRPORT SECURITY");
        ListaDePalavras.Add("AIR TRAFFIC CONTROL");
        ListaDePalavras.Add("TRAFFIC CONTROL");
        ListaDePalavras.Add("CONTROL TOWER");
        ListaDePalavras.Add("CONTROLLED AIRSPACE");
        ListaDePalavras.Add("CHAIR");
        ListaDePalavras.Add("GROUNDCREW");
        ListaDePalavras.Add("DUTY FREE");
        ListaDePalavras.Add("LOUNGE");
        ListaDePalavras.Add("INTERNATIONAL ZONE");
        ListaDePalavras.Add("TAXI");
        ListaDePalavras.Add("CAB");
        ListaDePalavras.Add("AIRLINE");
        ListaDePalavras.Add("CHECK-IN");
        ListaDePalavras.Add("HUB");
        ListaDePalavras.Add("PASSENGER");
        ListaDePalavras.Add("PILOT");
        ListaDePalavras.Add("BAGGAGE HANDLER");
        ListaDePalavras.Add("BAGGAGE");
        ListaDePalavras.Add("HAND LUGGAGE");
        ListaDePalavras.Add("FLIGHT");
        ListaDePalavras.Add("FLIGHT ATTENDANT");
        ListaDePalavras.Add("PLANE");
        ListaDePalavras.Add("AIRCRAFT");
        ListaDePalavras.Add("ATM");
        ListaDePalavras.Add("X-RAY");
        ListaDePalavras.Add("X RAY");
    }

    /// <summary>
    /// Accented terms match only with their accents, as in "avião" for "AVIÃO". Spacing and hyphens
    /// must match exactly, as in "RAIO-X".
    /// </summary>
    void listaoDePalavrasPTbr()
    {
        ListaDePalavras.Add("SEGURANÇA");
        ListaDePalavras.Add("AVIÃO");
        ListaDePalavras.Add("CHECK-IN");
        ListaDePalavras.Add("PASSAGEIRO");
        ListaDePalavras.Add("PORTÃO");
        ListaDePalavras.Add("TAXI");
        ListaDePalavras.Add("LOUNGE");
        ListaDePalavras.Add("FREE SHOP");
        ListaDePalavras.Add("DUTY FREE");
        ListaDePalavras.Add("CADEIRA");
        ListaDePalavras.Add("RESTAURANTE");
        ListaDePalavras.Add("CAFÉ");
        ListaDePalavras.Add("MALA");
        ListaDePalavras.Add("ESTEIRA");
        ListaDePalavras.Add("POLÍCIA");
        ListaDePalavras.Add("BANCO");
        ListaDePalavras.Add("VIP");
        ListaDePalavras.Add("ÁREA VIP");
        ListaDePalavras.Add("PILOTO");
        ListaDePalavras.Add("AEROMOÇA");
        ListaDePalavras.Add("WI-FI");
        ListaDePalavras.Add("TICKET");
        ListaDePalavras.Add("BILHETE");
        ListaDePalavras.Add("FILA");
        ListaDePalavras.Add("COMPANHIA AÉREA");
        ListaDePalavras.Add("PISTA");
        ListaDePalavras.Add("POUSO");
        ListaDePalavras.Add("DECOLAGEM");
        ListaDePalavras.Add("TORRE DE CONTROLE");
        ListaDePalavras.Add("TERMINAL");
        ListaDePalavras.Add("ESTACIONAMENTO");
        ListaDePalavras.Add("TRÁFEGO AÉREO");
        ListaDePalavras.Add("HUB");
        ListaDePalavras.Add("RAIO-X");
    }

    /// <summary>
    /// Checks one submitted term, ignoring case, trailing spaces and trailing plural letters.
    /// </summary>
    public void pegaResposta()
    {
        char[] charsToTrim = { 's', ' ', 'S' };
        // Only trailing spaces are trimmed here, so a leading space or a double space inside a
        // multi-word term prevents a match.
        iField.text = iField.text.TrimEnd(' ');
        if (!ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd(charsToTrim);

        if (ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
        {
            // Upper-casing the input reproduces the stored string, because List.Remove matches
            // exactly while Contains ignored case.
            ListaDePalavras.Remove(iField.text.ToUpperInvariant());
            resultadoLista.Add(iField.text.ToUpperInvariant());
            // The counter and resultadoLista both grow by one per accepted term, so they stay
            // equal.
            pontos21 += 1;
            iField.text = string.Empty;
            wrong.SetActive(false);

            // The labels are rebuilt from index 0 each time; the loop bound stops at whichever is
            // shorter, the accepted terms or the 15 labels.
            Text[] respostas = { respostas1, respostas2, respostas3, respostas4, respostas5, respostas6, respostas7, respostas8,
                                 respostas9, respostas10, respostas11, respostas12, respostas13, respostas14, respostas15 };
            for (int i = 0; i < resultadoLista.Count && i < respostas.Length; i++)
            {
                respostas[i].text = resultadoLista[i];
            }


        }
        else
        {
            // A rejected term leaves the text in the field and the score unchanged.
            wrong.SetActive(true);
        }
    }

    /// <summary>
    /// Finishes the round: shows SetaOK, hides the wrong marker, stops the clock, copies time to
    /// tempoFinal and saves the formatted timer text under "tempoProv21".
    /// </summary>
    public void stopTimer()
    {
        SetaOK.SetActive(true);
        wrong.SetActive(false);
        pauseTimer = true;
        tempoFinal = time;
        timerText21.color = Color.yellow;
        PlayerPrefs.SetString("tempoProv21", timerText21.text);
    }

    void Update()
    {
        // An 8-answer round for codes 13 and 23. Calling stopTimer again on later frames is
        // harmless here because time is already frozen.
        if (dificuldade == 13 || dificuldade == 23)
        {
            if (pontos21 == 8)
            {
                timerText21.color = Color.yellow;
                stopTimer();
            }
        }
        // A 15-answer round for codes 14 and 24; other codes never reach stopTimer.
        if (dificuldade == 14 || dificuldade == 24)
        {
            if (pontos21 == 15)
            {
                timerText21.color = Color.yellow;
                stopTimer();
            }
        }
        // Languages 100, 101 and 102 pick English, Portuguese or Italian text. Any other code
        // leaves BtnProxima disabled even after the round ends. The "terminouTemp21" value is
        // rewritten on every frame while SetaOK is active.
        if (SetaOK.activeSelf && lingua == 100)
        {
            congrats.text = " Congrats!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp21", 21);
        }
        if (SetaOK.activeSelf && lingua == 101)
        {
            congrats.text = " Parabéns!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp21", 21);
        }
        if (SetaOK.activeSelf && lingua == 102)
        {
            congrats.text = " Congratulazioni!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp21", 21);
        }
        if (pauseTimer == false)
        {
            time = time + Time.deltaTime;

            // Example: time 61.7 gives minutes 1 and seconds 1, which is shown as "01 : 01".
            float minutes = Mathf.Floor(time / 60);
            // % 60 and Floor give whole seconds from 0 to 59, so the display steps once per
            // second.
            float seconds = Mathf.Floor(time % 60);

            // Minutes and seconds are zero-padded to two digits, such as "00 : 07" after 7.4
            // seconds.
            timerText21.text = string.Format("{0:00} : {1:00} ", minutes, seconds);
        }
    }
}
