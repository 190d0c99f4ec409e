/*
 * Runs a timed round in which the player names things found in a fridge. Start reads the
 * difficulty and language codes from PlayerPrefs, loads the English or Portuguese word set and
 * sets the prompt. pegaResposta checks each typed answer against ListaDePalavras, moves a hit into
 * resultadoLista, counts it in pontos20 and refreshes the answer labels. Every frame, Update
 * advances the clock, calls stopTimer once the count hits 8 or 15, and shows the congratulation
 * and unlocks BtnProxima while SetaOK is active. Answers can only score after Start has loaded the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class resp20 : MonoBehaviour
{
    public InputField iField;
    public Button BtnVolta;
    public Button BtnProxima;
    public GameObject SetaOK;
    public GameObject wrong;
    public Text painel;
    public Text congrats;
    /// <summary>
    /// Answer slots filled from resultadoLista in order; only the first 15 accepted words are
    /// shown.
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
    /// Accepted-answer count; Update ends the round when it exactly equals the target for the
    /// difficulty.
    /// </summary>
    public int pontos20;

    /// <summary>
    /// Set by stopTimer; from then on Update no longer changes time or the timer text.
    /// </summary>
    public bool pauseTimer = false;
    float minutos = 0.0F;
    float segundos = 0.0F;
    float fracao = 0.0F;
    public float tempoFinal = 0.0F;
    public Text timerText20;
    /// <summary>
    /// Elapsed seconds, built by adding Time.deltaTime on each unpaused frame.
    /// </summary>
    private float time;
    public int dificuldade;

    /// <summary>
    /// Remaining valid answers; matched words are removed, so a repeat shows the wrong marker
    /// instead of scoring.
    /// </summary>
    List<string> ListaDePalavras = new List<string>();
    /// <summary>
    /// Accepted words, upper-cased, in the order entered.
    /// </summary>
    List<string> resultadoLista = new List<string>();

    void Start()
    {
        pontos20 = 0;
        BtnVolta.interactable = true;
        BtnProxima.interactable = false;
        SetaOK.SetActive(false);
        wrong.SetActive(false); 


        // Codes 13 and 14 load the English list and 23 and 24 the Portuguese list. Any other value
        // leaves the list empty, so no answer can score and the round never ends.
        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling");

        if (dificuldade == 13)
        {
            painel.text = " 8 things that exist in a FRIDGE... ";
            listaoDePlavrasEN();
        }
        if (dificuldade == 14)
        {
            painel.text = " 15 things that exist in a FRIDGE... ";
            listaoDePlavrasEN();
        }
        if (dificuldade == 23)
        {
            painel.text = " 8 coisas que existem em uma GELADEIRA... ";
            listaoDePalavrasPTbr();
        }
        if (dificuldade == 24)
        {
            painel.text = " 15 coisas que existem em uma GELADEIRA... ";
            listaoDePalavrasPTbr();
        }

    }

    /// <summary>
    /// Entries are stored upper-case; pegaResposta relies on this when it removes the upper-cased
    /// input.
    /// </summary>
    void listaoDePlavrasEN()
    {
        ListaDePalavras.Add("MILK");
        ListaDePalavras.Add("EGG");
        ListaDePalavras.Add("VEGETABLE");
        ListaDePalavras.Add("VERDURE");
        ListaDePalavras.Add("LETTUCE");
        ListaDePalavras.Add("SALAD");
        ListaDePalavras.Add("ICE");
        ListaDePalavras.Add("FREEZER");
        ListaDePalavras.Add("FRUIT");
        ListaDePalavras.Add("BUTTER");
        ListaDePalavras.Add("MARGARINE");
        ListaDePalavras.Add("YOGURT");
        ListaDePalavras.Add("FOOD");
        ListaDePalavras.Add("WATER");
        ListaDePalavras.Add("BEER");
        ListaDePalavras.Add("JELLY");
        ListaDePalavras.Add("ICE CREAM");
        ListaDePalavras.Add("SHELF");
        ListaDePalavras.Add("GAS");
        ListaDePalavras.Add("LEITE");
        ListaDePalavras.Add("MAYONNAISE");
        ListaDePalavras.Add("LAMP");
        ListaDePalavras.Add("LIGHT");
        ListaDePalavras.Add("KETCHUP");
        ListaDePalavras.Add("FROZEN FOOD");
        ListaDePalavras.Add("LOCKER");
        ListaDePalavras.Add("DRAWER");
        ListaDePalavras.Add("MEAT");
        ListaDePalavras.Add("CHICKEN");
        ListaDePalavras.Add("SODA");
        ListaDePalavras.Add("JUICE");
        ListaDePalavras.Add("ORANGE JUICE");
        ListaDePalavras.Add("GARLIC");
        ListaDePalavras.Add("APPLE");
        ListaDePalavras.Add("POTATO");
        ListaDePalavras.Add("CHEESE");
        ListaDePalavras.Add("SAUSAGE");
        ListaDePalavras.Add("MUSTARD");
        ListaDePalavras.Add("CREAM CHEESE");
    }

    /// <summary>
    /// Accented words match by case only, so "água" scores as "ÁGUA" but "agua" without the accent
    /// does not.
    /// </summary>
    void listaoDePalavrasPTbr()
    {
        ListaDePalavras.Add("LEITE");
        ListaDePalavras.Add("OVO");
        ListaDePalavras.Add("LEGUME");
        ListaDePalavras.Add("VERDURA");
        ListaDePalavras.Add("SALADA");
        ListaDePalavras.Add("GELO");
        ListaDePalavras.Add("CONGELADOR");
        ListaDePalavras.Add("FRUTA");
        ListaDePalavras.Add("MANTEIGA");
        ListaDePalavras.Add("IOGURTE");
        ListaDePalavras.Add("VEGETAL");
        ListaDePalavras.Add("COMIDA");
        ListaDePalavras.Add("ÁGUA");
        ListaDePalavras.Add("CERVEJA");
        ListaDePalavras.Add("GELATINA");
        ListaDePalavras.Add("SORVETE");
        ListaDePalavras.Add("PRATELEIRA");
        ListaDePalavras.Add("FREEZER");
        ListaDePalavras.Add("GÁS");
        ListaDePalavras.Add("MAIONESE");
        ListaDePalavras.Add("GAVETA");
        ListaDePalavras.Add("LÂMPADA");
        ListaDePalavras.Add("LUZ");
        ListaDePalavras.Add("KETCHUP");
        ListaDePalavras.Add("COMIDA CONGELADA");
        ListaDePalavras.Add("CARNE");
        ListaDePalavras.Add("FRANGO");
        ListaDePalavras.Add("ALFACE");
        ListaDePalavras.Add("REFRIGERANTE");
        ListaDePalavras.Add("SUCO");
        ListaDePalavras.Add("MARGARINA");
        ListaDePalavras.Add("MAÇÃ");
        ListaDePalavras.Add("MOSTARDA");
    }

    /// <summary>
    /// Processes one submitted answer; case, trailing spaces and a trailing plural s or S are
    /// ignored.
    /// </summary>
    public void pegaResposta()
    {
        char[] charsToTrim = { 's', ' ', 'S' };
        // The exact text is tried before the s is stripped, so a listed word that ends in s can
        // still match as typed.
        iField.text = iField.text.TrimEnd(' ');
        if (!ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd(charsToTrim);

        if (ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
        {
            // The stored entries are upper-case, so the upper-cased input equals the string found
            // by the case-insensitive Contains, and the exact-match Remove deletes it.
            ListaDePalavras.Remove(iField.text.ToUpperInvariant());
            resultadoLista.Add(iField.text.ToUpperInvariant());
            // pontos20 and resultadoLista grow together, so the count equals the number of
            // accepted words.
            pontos20 += 1;
            iField.text = string.Empty;
            wrong.SetActive(false);

            // Each success redraws the labels from the start of resultadoLista; after 15 accepted
            // words the extra ones are not displayed.
            Text[] respostas = { respostas1, respostas2, respostas3, respostas4, respostas5, respostas6, respostas7, respostas8,
                                 respostas9, respostas10, respostas11, respostas12, respostas13, respostas14, respostas15 };
            for (int i = 0; i < resultadoLista.Count && i < respostas.Length; i++)
            {
                respostas[i].text = resultadoLista[i];
            }
        }
        else
        {
            // Failure only shows the marker; the typed text stays in the field and no state
            // changes.
            wrong.SetActive(true);
        }
    }

    /// <summary>
    /// Ends the round: hides the wrong marker, pauses the clock, records the elapsed seconds and
    /// saves the shown time string under "tempoProv20". SetaOK becoming active drives the
    /// congratulation branch in Update.
    /// </summary>
    public void stopTimer()
    {
        SetaOK.SetActive(true);
        wrong.SetActive(false);
        pauseTimer = true;
        tempoFinal = time;
        timerText20.color = Color.yellow;
        PlayerPrefs.SetString("tempoProv20", timerText20.text);
    }

    void Update()
    {
        // 13 or 23 means an 8-word round. stopTimer runs again on each frame while the count stays
        // at 8, storing the same frozen values.
        if (dificuldade == 13 || dificuldade == 23)
        {
            if (pontos20 == 8)
            {
                timerText20.color = Color.yellow;
                stopTimer();
            }
        }
        // 14 or 24 means a 15-word round. Unlike a single else, any other code matches neither
        // branch and never stops the clock.
        if (dificuldade == 14 || dificuldade == 24)
        {
            if (pontos20 == 15)
            {
                timerText20.color = Color.yellow;
                stopTimer();
            }
        }
        // Only codes 100, 101 and 102 show a message (English, Portuguese, Italian) and enable
        // BtnProxima. Each frame with SetaOK active writes "terminouTemp20" again.
        if (SetaOK.activeSelf && lingua == 100)
        {
            congrats.text = " Congrats!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp20", 20);
        }
        if (SetaOK.activeSelf && lingua == 101)
        {
            congrats.text = " Parabéns!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp20", 20);
        }
        if (SetaOK.activeSelf && lingua == 102)
        {
            congrats.text = " Congratulazioni!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp20", 20);
        }
        if (pauseTimer == false)
        {
            time = time + Time.deltaTime;

            // Example: time 130.2 gives minutes 2 and seconds 10, which is shown as "02 : 10".
            float minutes = Mathf.Floor(time / 60);
            // Both values are floored, so 59.9 seconds still reads "00 : 59".
            float seconds = Mathf.Floor(time % 60);

            // The two-digit padding turns 5 minutes 3 seconds into "05 : 03".
            timerText20.text = string.Format("{0:00} : {1:00} ", minutes, seconds);
        }
    }
}
