/*
 * Runs a timed round in which the player lists kitchen items. Start sets the prompt and loads the
 * English or Portuguese answers, chosen by the stored dificuldade. pegaResposta checks each
 * submission. A hit deletes the word from ListaDePalavras, appends it to resultadoLista, raises
 * pontos5 and refreshes the result slots, while a miss shows the wrong marker. Update polls
 * pontos5 against the goal every frame and calls stopTimer when it is met. It then uses SetaOK's
 * visibility to show the congratulations text and unlock BtnProxima, and it otherwise keeps the
 * clock running.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System;

public class resp5 : MonoBehaviour
{
    /// <summary>
    /// The player's answer. pegaResposta trims and upper-cases what it reads, clears it after a hit
    /// and leaves it in place after a miss.
    /// </summary>
    public InputField iField;
    public Button BtnVolta;
    public Button BtnProxima;
    /// <summary>
    /// Completion marker. stopTimer shows it, and Update reads it as the finished state.
    /// </summary>
    public GameObject SetaOK;
    public GameObject wrong;
    public Text painel;
    public Text congrats;

    public Text respostas1; public Text respostas2; public Text respostas3;
    public Text respostas4; public Text respostas5; public Text respostas6;
    public Text respostas7; public Text respostas8; public Text respostas9;
    public Text respostas10; public Text respostas11; public Text respostas12;
    public Text respostas13; public Text respostas14; public Text respostas15;

    int terminou;
    int lingua;
    /// <summary>
    /// Accepted answers so far. 8 or 15 ends the round, depending on dificuldade.
    /// </summary>
    public int pontos5 = 0;
    public bool pauseTimer = false;
    float minutos;
    float segundos;
    /// <summary>
    /// Snapshot of time taken when stopTimer runs.
    /// </summary>
    public float tempoFinal;
    public Text timerText5;
    /// <summary>
    /// Running seconds. Update adds Time.deltaTime to it while pauseTimer is false.
    /// </summary>
    float time;
    /// <summary>
    /// From the "confg" preference. 13 and 14 choose English, 23 and 24 Portuguese, and in Update
    /// 13 and 23 mean an 8-answer goal.
    /// </summary>
    public int dificuldade;


    #region Definindo valores

    /// <summary>
    /// Remaining valid answers. Each hit shrinks it.
    /// </summary>
    List<String> ListaDePalavras = new List<string>();
    /// <summary>
    /// Every accepted word in upper case, in the order given. It supplies the text for the result
    /// slots.
    /// </summary>
    List<String> resultadoLista = new List<string>();

    #endregion

    void Start()
    {
        pontos5 = 0;
        BtnVolta.interactable = true;
        // Kept locked until Update sees SetaOK visible.
        BtnProxima.interactable = false;
        SetaOK.SetActive(false);
        wrong.SetActive(false);

        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling");


        // The checks are separate ifs. Any value other than 13, 14, 23 or 24 loads no words, so
        // every answer counts as wrong.
        if (dificuldade == 13)
        {
            painel.text = " 8 things that exist in a KITCHEN... ";
            listaoDePlavrasEN();
        }

        if (dificuldade == 14)
        {
            painel.text = " 15 things that exist in a KITCHEN... ";
            listaoDePlavrasEN();
        }

        if (dificuldade == 23)
        {
            painel.text = " 8 coisas que existem em uma COZINHA... ";
            listaoDePalavrasPTbr();
        }

        if (dificuldade == 24)
        {
            painel.text = " 15 coisas que existem em uma COZINHA... ";
            listaoDePalavrasPTbr();
        }

    }

    #region Listão com todas as respostas possíveis

    private void listaoDePlavrasEN()
    {
        ListaDePalavras.Add("SINK"); ListaDePalavras.Add("FORK"); ListaDePalavras.Add("KNIFE"); ListaDePalavras.Add("COOKER");
        ListaDePalavras.Add("FOOD"); ListaDePalavras.Add("REFRIGERATOR"); ListaDePalavras.Add("PLATE");
        ListaDePalavras.Add("DIRTY DISH"); ListaDePalavras.Add("STOOL"); ListaDePalavras.Add("CHAIR"); 
        ListaDePalavras.Add("PAN"); ListaDePalavras.Add("FRYING PAN"); ListaDePalavras.Add("CABINET"); 
        ListaDePalavras.Add("TAP"); ListaDePalavras.Add("WATER TAP"); ListaDePalavras.Add("OVEN"); 
        ListaDePalavras.Add("STOVE"); ListaDePalavras.Add("MICROWAVE"); ListaDePalavras.Add("MICROWAVE OVEN");
        ListaDePalavras.Add("DISHWASHER"); ListaDePalavras.Add("SPOON"); ListaDePalavras.Add("WINE REFRIGERATOR");
        ListaDePalavras.Add("FRIDGE"); ListaDePalavras.Add("FRUIT"); ListaDePalavras.Add("VEGETABLE");
        ListaDePalavras.Add("SHELF"); ListaDePalavras.Add("TEA"); ListaDePalavras.Add("TEA BAG"); 
        ListaDePalavras.Add("BISTO"); ListaDePalavras.Add("CHIP FRYER"); ListaDePalavras.Add("FRUIT BOWL");
        ListaDePalavras.Add("BOWL"); ListaDePalavras.Add("DOG BOWL"); ListaDePalavras.Add("MUG");
        ListaDePalavras.Add("LIGHT"); ListaDePalavras.Add("LAMP"); ListaDePalavras.Add("TABLE");
        ListaDePalavras.Add("HOOD COOKER"); ListaDePalavras.Add("WATER"); ListaDePalavras.Add("FILTER");
        ListaDePalavras.Add("FOOD MIXER"); ListaDePalavras.Add("WATER FILTER"); ListaDePalavras.Add("BAKING TRAY"); 
        ListaDePalavras.Add("BLENDER"); ListaDePalavras.Add("SPONGE"); ListaDePalavras.Add("DISHWASHING");
     }

    /// <summary>
    /// The Portuguese list holds DETERGENTE twice. A hit removes every copy, so it scores once.
    /// </summary>
    private void listaoDePalavrasPTbr()
    {
        ListaDePalavras.Add("PANELA"); ListaDePalavras.Add("PIA"); ListaDePalavras.Add("GARFO"); ListaDePalavras.Add("FACA");
        ListaDePalavras.Add("FOGÃO"); ListaDePalavras.Add("GELADEIRA"); ListaDePalavras.Add("COMIDA"); ListaDePalavras.Add("PRATO");
        ListaDePalavras.Add("LOUÇA"); ListaDePalavras.Add("CADEIRA"); ListaDePalavras.Add("FORNO"); ListaDePalavras.Add("FRIGIDEIRA");
        ListaDePalavras.Add("CONCHA"); ListaDePalavras.Add("COPO"); ListaDePalavras.Add("ARMÁRIO");
        ListaDePalavras.Add("MICRO-ONDA"); ListaDePalavras.Add("FORNO ELÉTRICO"); ListaDePalavras.Add("BOTIJÃO");
        ListaDePalavras.Add("TORNEIRA"); ListaDePalavras.Add("DETERGENTE"); ListaDePalavras.Add("CANECA");
        ListaDePalavras.Add("LUZ"); ListaDePalavras.Add("LÂMPADA"); ListaDePalavras.Add("MESA");
        ListaDePalavras.Add("FRUTEIRA"); ListaDePalavras.Add("FILTRO"); ListaDePalavras.Add("ÁGUA"); 
        ListaDePalavras.Add("COLHER"); ListaDePalavras.Add("FORMA"); ListaDePalavras.Add("ASSADEIRA");
        ListaDePalavras.Add("BATEDEIRA"); ListaDePalavras.Add("LIQUIDIFICADOR"); ListaDePalavras.Add("ESPONJA");
        ListaDePalavras.Add("DETERGENTE");
    }

    #endregion

    public void pegaResposta()
    {

        iField.text = iField.text.TrimEnd(' ');
        // A miss is retried after every trailing s, S and space is stripped, so "FORKS" becomes
        // "FORK". The strip removes all such trailing characters at once, and leading spaces are
        // never trimmed.
        if (!ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd('s', ' ', 'S');

        if (ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
        {
            // The predicate compares each stored entry exactly with the upper-cased input, and it
            // reads iField.text while RemoveAll runs. Clearing the field therefore has to come
            // after this line and the next.
            ListaDePalavras.RemoveAll(p => p == iField.text.ToUpperInvariant());
            resultadoLista.Add(iField.text.ToUpperInvariant());
            pontos5++;
            wrong.SetActive(false);
            iField.text = string.Empty;

            // resultados em etapas
            Text[] camposResposta = { respostas1, respostas2, respostas3, respostas4, respostas5, respostas6, respostas7, respostas8,
                respostas9, respostas10, respostas11, respostas12, respostas13, respostas14, respostas15 };
            // Redraws every filled slot from resultadoLista. The limit on both lengths keeps it
            // within the 15 slots.
            for (int i = 0; i < camposResposta.Length && i < resultadoLista.Count; i++)
            {
                camposResposta[i].text = resultadoLista[i];
            }

        }
        else
        {
            wrong.SetActive(true);
        }
    }

    #region PAUSE TIMER
    /// <summary>
    /// Saves the visible clock text under "tempoProv5". Update calls it on each frame while pontos5
    /// equals the goal, and since the clock is paused, the same values are written each time.
    /// </summary>
    public void stopTimer()
    {
        SetaOK.SetActive(true);
        wrong.SetActive(false);
        pauseTimer = true;
        tempoFinal = time;
        timerText5.color = Color.yellow;
        PlayerPrefs.SetString("tempoProv5", timerText5.text);
    }
    #endregion


    private void Update()
    {
        // This check comes before the clock step. On the frame the goal is reached, the clock is
        // therefore not advanced, and the saved text matches tempoFinal.
        if (dificuldade == 13 || dificuldade == 23)
        {
            if (pontos5 == 8)
            {
                timerText5.color = Color.yellow;
                stopTimer();
            }
        }
        else if (pontos5 == 15)
        {
            timerText5.color = Color.yellow;
            stopTimer();
        }

        // Once finished, each frame sets the message for lingua 100, 101 or 102, unlocks
        // BtnProxima and writes 5 under "terminouTemp5". Any other lingua leaves the button
        // locked.
        if (SetaOK.activeSelf && lingua == 100)
        {
            congrats.text = " Congrats!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp5", 5);
        }

        if (SetaOK.activeSelf && lingua == 101)
        {
            congrats.text = " Parabéns!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp5", 5);
        }
        if (SetaOK.activeSelf && lingua == 102)
        {
            congrats.text = " Congratulazioni!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp5", 5);
        }

        if (pauseTimer == false)
        {
            time = time + Time.deltaTime;
            // For example, time 754.9 gives minutes 12 and seconds 34, drawn as "12 : 34 ".
            float minutes = Mathf.Floor(time / 60);
            float seconds = Mathf.Floor(time % 60);
            timerText5.text = string.Format("{0:00} : {1:00} ", minutes, seconds);
        }

    }
}
