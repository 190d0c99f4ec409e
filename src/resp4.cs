/*
 * Runs a timed round in which the player lists things found in a circus. Start picks the prompt
 * and the English or Portuguese answer list from the saved settings. pegaResposta accepts a typed
 * word only if it is still in ListaDePalavras, moves it to resultadoLista and raises pontos4. Each
 * frame, Update compares pontos4 with the goal of 8 or 15 and calls stopTimer on a match. Once
 * SetaOK is visible, Update shows a congratulations message, unlocks the next button and records
 * completion. Until then it advances the on-screen clock.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System;

public class resp4 : MonoBehaviour
{
    public InputField iField;
    TouchScreenKeyboard keyboard;
    public Button BtnVolta;
    public Button BtnProxima;
    public GameObject SetaOK;
    /// <summary>
    /// Error marker, shown after a miss and hidden on the next hit or when the round ends.
    /// </summary>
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
    /// Count of accepted answers. It is reset in Start and compared with the goal in Update.
    /// </summary>
    public int pontos4 = 0;
    public bool pauseTimer = false;
    float minutos;
    float segundos;
    public float tempoFinal;
    public Text timerText4;
    /// <summary>
    /// Elapsed seconds. It grows only while pauseTimer is false, so it freezes at the moment
    /// stopTimer runs.
    /// </summary>
    float time;
    public int dificuldade;


    #region Definindo valores

    /// <summary>
    /// Answers still open. A hit removes its word, so the same answer cannot raise pontos4 twice.
    /// </summary>
    List<String> ListaDePalavras = new List<string>();
    /// <summary>
    /// Accepted answers, upper-cased, in the order given. The result slots are drawn from it.
    /// </summary>
    List<String> resultadoLista = new List<string>();

    #endregion

    void Start()
    {
        pontos4 = 0;
        BtnVolta.interactable = true;
        BtnProxima.interactable = false;
        SetaOK.SetActive(false);
        wrong.SetActive(false);

        // With no saved "confg" value this reads 0. None of the four branches then runs, the list
        // stays empty and every answer is rejected.
        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling");


        if (dificuldade == 13)
        {
            painel.text = " 8 things that exist in a CIRCUS... ";
            listaoDePlavrasEN();
        }

        if (dificuldade == 14)
        {
            painel.text = " 15 things that exist in a CIRCUS... ";
            listaoDePlavrasEN();
        }

        if (dificuldade == 23)
        {
            painel.text = " 8 coisas que existem em um CIRCO... ";
            listaoDePalavrasPTbr();
        }

        if (dificuldade == 24)
        {
            painel.text = " 15 coisas que existem em um CIRCO... ";
            listaoDePalavrasPTbr();
        }

    }

    #region Listão com todas as respostas possíveis

    private void listaoDePlavrasEN()
    {
        ListaDePalavras.Add("TENT"); ListaDePalavras.Add("CLOWN"); ListaDePalavras.Add("MAGIC");
        ListaDePalavras.Add("ILLUSIONIST"); ListaDePalavras.Add("ELEPHANT"); ListaDePalavras.Add("JUGGLER");
        ListaDePalavras.Add("AERIALIST"); ListaDePalavras.Add("MUSIC"); ListaDePalavras.Add("ANIMAL");
        ListaDePalavras.Add("POPCORN"); ListaDePalavras.Add("TRAINER"); ListaDePalavras.Add("CONTORTION IN");
        ListaDePalavras.Add("CONTORTIONING"); ListaDePalavras.Add("CONTORTIONIST"); ListaDePalavras.Add("FANTASY");
        ListaDePalavras.Add("LION"); ListaDePalavras.Add("TIGER"); ListaDePalavras.Add("MONKEY");
        ListaDePalavras.Add("LIGHT"); ListaDePalavras.Add("BALLET"); ListaDePalavras.Add("DANCE");
        ListaDePalavras.Add("MIME"); ListaDePalavras.Add("OPERA"); ListaDePalavras.Add("PUPPETRY"); ListaDePalavras.Add("VENTRILOQUISM");
        ListaDePalavras.Add("ACROBATIC"); ListaDePalavras.Add("RINGMASTER"); ListaDePalavras.Add("GYMNASTIC");
        ListaDePalavras.Add("TUMBLING"); ListaDePalavras.Add("TRAMPOLINE"); ListaDePalavras.Add("EQUILIBRISTIC");
        ListaDePalavras.Add("TAMER"); ListaDePalavras.Add("TAMING"); ListaDePalavras.Add("PONY");
        ListaDePalavras.Add("LION TAMING");

    }
    private void listaoDePalavrasPTbr()
    {
        ListaDePalavras.Add("TENDA"); ListaDePalavras.Add("PALHAÇO"); ListaDePalavras.Add("MÁGICA"); 
        ListaDePalavras.Add("MÁGICO"); ListaDePalavras.Add("TRAPEZISTA"); ListaDePalavras.Add("MALABARISTA"); 
        ListaDePalavras.Add("ELEFANTE"); ListaDePalavras.Add("ILUSIONISTA"); ListaDePalavras.Add("MÚSICA");
        ListaDePalavras.Add("ANIMAL"); ListaDePalavras.Add("PICADEIRO"); ListaDePalavras.Add("LEÃO");
        ListaDePalavras.Add("TIGRE"); ListaDePalavras.Add("PIPOCA"); ListaDePalavras.Add("ADESTRADOR"); 
        ListaDePalavras.Add("EQUILIBRISTA"); ListaDePalavras.Add("PONEI"); ListaDePalavras.Add("FOGO");
        ListaDePalavras.Add("ACROBACIA"); ListaDePalavras.Add("RISO"); ListaDePalavras.Add("RISADA");
        ListaDePalavras.Add("BALLET");  ListaDePalavras.Add("TRAMPOLIM"); ListaDePalavras.Add("DANÇA");
        ListaDePalavras.Add("TREINADOR");
    }

    #endregion

    public void pegaResposta()
    {
        iField.text = iField.text.TrimEnd(' ');
        // A miss after trimming spaces is retried with all trailing s, S and spaces removed. For
        // example, "ACROBATICS" becomes "ACROBATIC", which is in the English list. The field keeps
        // the shortened text either way.
        if (!ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd('s', ' ', 'S');

        if (ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
        {
            // Upper-casing lines the input up with the all-caps entries, because Remove matches
            // exactly, unlike the case-insensitive Contains above.
            ListaDePalavras.Remove(iField.text.ToUpperInvariant());
            resultadoLista.Add(iField.text.ToUpperInvariant());

            // Cleared only after the two lines above have read the field.
            iField.text = string.Empty;
            pontos4++;
            wrong.SetActive(false);

            // resultados em etapas
            Text[] camposResposta = { respostas1, respostas2, respostas3, respostas4, respostas5, respostas6, respostas7, respostas8,
                respostas9, respostas10, respostas11, respostas12, respostas13, respostas14, respostas15 };
            // Each hit redraws all filled slots. Beyond 15 accepted words, the extra ones stay in
            // resultadoLista but are not shown.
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
    /// Marks the round as finished and saves the displayed time under "tempoProv4". It is called on
    /// every frame while pontos4 equals the goal, but the paused clock keeps the saved values
    /// unchanged.
    /// </summary>
    public void stopTimer()
    {
        SetaOK.SetActive(true);
        wrong.SetActive(false);
        pauseTimer = true;
        tempoFinal = time;
        timerText4.color = Color.yellow;
        PlayerPrefs.SetString("tempoProv4", timerText4.text);
    }
    #endregion


    private void Update()
    {
        // 13 and 23 end the round at 8 answers. Every other dificuldade ends it at 15.
        if (dificuldade == 13 || dificuldade == 23)
        {
            if (pontos4 == 8)
            {
                timerText4.color = Color.yellow;
                stopTimer();
            }
        }
        else if (pontos4 == 15)
        {
            timerText4.color = Color.yellow;
            stopTimer();
        }

        // These blocks repeat on every frame after the round ends, writing 4 under "terminouTemp4"
        // each time. A lingua outside 100 to 102 leaves the next button locked.
        if (SetaOK.activeSelf && lingua == 100)
        {
            congrats.text = " Congrats!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp4", 4);
        }

        if (SetaOK.activeSelf && lingua == 101)
        {
            congrats.text = " Parabéns!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp4", 4);
        }
        if (SetaOK.activeSelf && lingua == 102)
        {
            congrats.text = " Congratulazioni!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp4", 4);
        }

        if (pauseTimer == false)
        {
            time = time + Time.deltaTime;
            // With time at 61.2, minutes is 1 and seconds is 1, giving "01 : 01 ".
            float minutes = Mathf.Floor(time / 60);
            float seconds = Mathf.Floor(time % 60);
            timerText4.text = string.Format("{0:00} : {1:00} ", minutes, seconds);
        }

    }
}
