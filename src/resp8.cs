/*
 * Runs one timed word-listing round on a school theme. Start loads the difficulty and language,
 * chooses the prompt and fills the accepted words. pegaResposta, triggered from the UI, normalizes
 * the typed text and either records a hit or shows the wrong marker. Recording a hit removes the
 * word from the accepted list, appends it to the results and redraws the answer slots. Update ends
 * the round when the score reaches the target for the difficulty, then shows the congratulation
 * text and enables the next button; otherwise it keeps advancing the clock display.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class resp8 : MonoBehaviour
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
    /// Hits so far. Update ends the round when this reaches 8 or 15.
    /// </summary>
    public int pontos8;

    public bool pauseTimer = false;
    float minutos;
    float segundos;
    float fracao;
    /// <summary>
    /// Seconds recorded when the round stops. PlayerPrefs gets the formatted clock text rather than
    /// this number.
    /// </summary>
    public float tempoFinal;
    public Text timerText8;
    /// <summary>
    /// Elapsed seconds, summed from frame times until pauseTimer is set.
    /// </summary>
    float time;

    /// <summary>
    /// The values 13 and 23 ask for 8 words, and 14 and 24 ask for 15. Values 13 and 14 load
    /// English words, and 23 and 24 load Portuguese words.
    /// </summary>
    public int dificuldade;

    

    /// <summary>
    /// Words that can still score. Each hit is removed, so duplicates are rejected.
    /// </summary>
    List<string> ListaDePalavras = new List<string>();
    /// <summary>
    /// Hits in entry order, stored upper-cased, that feed the answer slots.
    /// </summary>
    List<string> resultadoLista = new List<string>();


    // Use this for initialization
    void Start()
    {
        pontos8 = 0;

        BtnVolta.interactable = true;
        BtnProxima.interactable = false;

        SetaOK.SetActive(false);
        wrong.SetActive(false);
        
        // If the setting is none of the four values below, the list stays empty and every answer
        // is wrong.
        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling");


        if (dificuldade == 13)
        {
            painel.text = " 8 things that exist at a SCHOOL... ";
            listaoDePlavrasEN();
        }
            
        else if (dificuldade == 14)
        {
            painel.text = " 15 things that exist at a SCHOOL... ";
            listaoDePlavrasEN();
        }
            
        else if (dificuldade == 23)
        {
            painel.text = " 8 coisas que existem em uma ESCOLA... ";
            listaoDePalavrasPTbr();
        }
            
        else if (dificuldade == 24)
        {
            painel.text = " 15 coisas que existem em uma ESCOLA... ";
            listaoDePalavrasPTbr();
        }
          
    }

    //EN
    private void listaoDePlavrasEN()
    {
        ListaDePalavras.Add("BLACKBOARD");
        ListaDePalavras.Add("SCHOOLBAG");
        ListaDePalavras.Add("BACKPACK");
        ListaDePalavras.Add("TEACHER");
        ListaDePalavras.Add("STUDENT");
        ListaDePalavras.Add("PROFESSOR");
        ListaDePalavras.Add("PENCIL");
        ListaDePalavras.Add("PEN");
        ListaDePalavras.Add("SCISSOR");
        ListaDePalavras.Add("LOCKER");
        ListaDePalavras.Add("BOOK");
        ListaDePalavras.Add("COMPUTER");
        ListaDePalavras.Add("CLASSROOM");
        ListaDePalavras.Add("AUDITORIUM");
        ListaDePalavras.Add("CHALK");
        ListaDePalavras.Add("GLUE");
        ListaDePalavras.Add("FRIEND");
        ListaDePalavras.Add("NOTEBOOK");
        ListaDePalavras.Add("COPYBOOK");
        ListaDePalavras.Add("MUSIC");
        ListaDePalavras.Add("SPORT");
        ListaDePalavras.Add("ERASER");
        ListaDePalavras.Add("BASKETBALL");
        ListaDePalavras.Add("BASKETBALL COURT");
        ListaDePalavras.Add("PE");
        ListaDePalavras.Add("PE TEACHER");


    }

    //PTbr
    private void listaoDePalavrasPTbr()
    {
        ListaDePalavras.Add("MOCHILA");
        ListaDePalavras.Add("LOUSA");
        ListaDePalavras.Add("PROFESSOR");
        ListaDePalavras.Add("PROFESSORA");
        ListaDePalavras.Add("BORRACHA");
        ListaDePalavras.Add("CANETA");
        ListaDePalavras.Add("COMPUTADOR");
        ListaDePalavras.Add("TESOURA");
        ListaDePalavras.Add("LIVRO");
        ListaDePalavras.Add("SALA DE AULA");
        ListaDePalavras.Add("AUDITÓRIO");
        ListaDePalavras.Add("ESTUDANTE");
        ListaDePalavras.Add("CADEIRA");
        ListaDePalavras.Add("PÁTIO");
        ListaDePalavras.Add("GIZ");
        ListaDePalavras.Add("AULA VAGA");
        ListaDePalavras.Add("AMIGO");
        ListaDePalavras.Add("COLA");
        ListaDePalavras.Add("CADERNO");
        ListaDePalavras.Add("FICHÁRIO");
        ListaDePalavras.Add("APAGADOR");
        ListaDePalavras.Add("QUADRA");
        ListaDePalavras.Add("FUTEBOL");
    }   


    public void pegaResposta()
    {
        // Trailing 's', 'S' and spaces are cut only when the space-trimmed text misses. For
        // example, "Teachers " becomes "Teachers", misses, then becomes "Teacher" and matches.
        // "PE" is listed, so "PEs" reduces to "PE".
        char[] trimmer = new[] { 's', ' ', 'S' };

        iField.text = iField.text.TrimEnd(' ');
        if (!ListaDePalavras.Contains(iField.text, System.StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd(trimmer);

        if (ListaDePalavras.Contains(iField.text, System.StringComparer.OrdinalIgnoreCase))
        {
            // The list holds upper-case entries, so the upper-cased input removes the matched one.
            ListaDePalavras.Remove(iField.text.ToUpperInvariant());
            resultadoLista.Add(iField.text.ToUpperInvariant());
            pontos8++;
            iField.text = string.Empty;
            wrong.SetActive(false);

            // All slots are rewritten from the results on each hit. Results past the fifteenth are
            // not shown.
            Text[] campos = { respostas1, respostas2, respostas3, respostas4, respostas5,
                              respostas6, respostas7, respostas8, respostas9, respostas10,
                              respostas11, respostas12, respostas13, respostas14, respostas15 };
            for (int i = 0; i < campos.Length && i < resultadoLista.Count; i++)
                campos[i].text = resultadoLista[i];

        }
        else
        {
            // A miss leaves the trimmed text in the field for editing.
            wrong.SetActive(true);

        }


    }//pegaResposta  


    /// <summary>
    /// Finishes the round: it shows the check mark Update uses as the done flag, pauses the clock,
    /// turns the time yellow and saves its text under tempoProv8.
    /// </summary>
    public void stopTimer()
    {
        SetaOK.SetActive(true);
        wrong.SetActive(false);

        pauseTimer = true;
        tempoFinal = time;

        timerText8.color = Color.yellow;

        PlayerPrefs.SetString("tempoProv8", timerText8.text);
    }


    // Update is called once per frame
    void Update()
    {

        // Any setting other than 13 and 23 uses the 15-word target. While the score equals the
        // target, stopTimer repeats each frame.
        if (dificuldade == 13 || dificuldade == 23)
        {
            if (pontos8 == 8)
            {
                timerText8.color = Color.yellow;
                stopTimer();
            }
        }

        else if (pontos8 == 15)
        {
            timerText8.color = Color.yellow;
            stopTimer();

        }

        //SetaOk e Final
        if (SetaOK.activeSelf == true && lingua == 100)
        {
            // Language 100 shows English, 101 Portuguese and 102 Italian. Any other code keeps the
            // next button locked.
            congrats.text = " Congrats!!";

            BtnProxima.interactable = true;

            // Written on every frame once the check mark is showing.
            PlayerPrefs.SetInt("terminouTemp8", 8);

        }

        if (SetaOK.activeSelf == true && lingua == 101)
        {
            congrats.text = " Parabéns!!";

            BtnProxima.interactable = true;

            PlayerPrefs.SetInt("terminouTemp8", 8);

        }

        if (SetaOK.activeSelf == true && lingua == 102)
        {
            congrats.text = " Congratulazioni!!";

            BtnProxima.interactable = true;

            PlayerPrefs.SetInt("terminouTemp8", 8);

        }

        // The score check comes first, so the stopping frame adds no time.
        if (pauseTimer == false)
        {
            time += Time.deltaTime;

            float minutos = Mathf.Floor(time / 60);
            // For example, 42.7 seconds is shown as "00 : 42".
            float segundos = Mathf.Floor(time % 60);

            timerText8.text = string.Format("{0:00} : {1:00} ", minutos, segundos);
            
        }

    }//UPDATE

}//Resp8
