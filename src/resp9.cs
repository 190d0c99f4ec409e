/*
 * Runs a timed word-listing round. Start picks an English or Portuguese word list and prompt from
 * the saved "confg" value. pegaResposta checks each typed answer against that list, and Update
 * advances the clock and watches the score. A matched word is taken out of ListaDePalavras,
 * appended to resultadoLista and shown in the next of fifteen answer slots, so it cannot score
 * twice. When pontos9 reaches 8 or 15, stopTimer freezes the clock and saves its text under
 * "tempoProv9". Update then shows a message for the saved language and stores 9 under
 * "terminouTemp9", which trofeu reads back to show this round's trophy and time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using UnityEngine.SceneManagement;

public class resp9 : MonoBehaviour
{
    public InputField iField;
    public Button BtnVolta;
    public Button BtnProxima;
    /// <summary>
    /// SetaOK's active state also serves as the finished flag that Update reads every frame.
    /// </summary>
    public GameObject SetaOK;
    /// <summary>
    /// Shown after a rejected answer; hidden again by the next accepted answer or by stopTimer.
    /// </summary>
    public GameObject wrong;
    public Text painel;
    public Text congrats;

    private int terminou = 0;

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


    /// <summary>
    /// Words still available to score, all stored in upper case; each accepted word is removed from
    /// here.
    /// </summary>
    private List<string> ListaDePalavras = new List<string>();
    /// <summary>
    /// Accepted answers in upper case, in the order they were entered; this drives the answer
    /// slots.
    /// </summary>
    private List<string> resultadoLista = new List<string>();

    //Variaveis de sistema para salvar dados
    private int lingua;
    /// <summary>
    /// Count of accepted answers; Update compares it with exactly 8 or 15.
    /// </summary>
    public int pontos9 = 0;
    // TIMER
    public bool pauseTimer = false;
    private float minutos;
    private float segundos;
    private float fracao;
    /// <summary>
    /// Copy of time taken when stopTimer runs.
    /// </summary>
    public float tempoFinal;
    public Text timerText9;
    /// <summary>
    /// Seconds elapsed since the scene started, summed from Time.deltaTime while pauseTimer is
    /// false.
    /// </summary>
    float time;

    //SISTEMA DE DADOS
    public int dificuldade;

    // Start is called before the first frame update
    void Start()
    {
            pontos9 = 0;
        BtnVolta.interactable = true;
        BtnProxima.interactable = false;
        SetaOK.SetActive(false);
        wrong.SetActive(false);

        // PlayerPrefs.GetInt returns 0 for a missing key, and 0 matches none of the four cases
        // below. The prompt is then left as set in the scene and the word list stays empty, so
        // every answer is marked wrong.
        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling");

        // 13 and 14 load the English list, 23 and 24 the Portuguese one; Update treats 13 and 23
        // as the 8-answer modes and every other value as the 15-answer mode.
        if (dificuldade == 13)
        {
            painel.text = " 8 things that exist at a ROCK CONCERT... ";
            listaoDePlavrasEN();
        }
        else if (dificuldade == 14)
        {
            painel.text = " 15 things that exist at a ROCK CONCERT... ";
            listaoDePlavrasEN();
        }
        else if (dificuldade == 23)
        {
            painel.text = " 8 coisas que existem em um SHOW DE ROCK... ";
            listaoDePalavrasPTbr();
        }
        else if (dificuldade == 24)
        {
            painel.text = " 15 coisas que existem em um SHOW DE ROCK... ";
            listaoDePalavrasPTbr();
        }
    }

    /// <summary>
    /// Every entry is upper case because pegaResposta removes matches by their ToUpperInvariant
    /// form.
    /// </summary>
    void listaoDePlavrasEN()
    {
        ListaDePalavras.Add("GUITAR");
        ListaDePalavras.Add("ELETRIC GUITAR");
        ListaDePalavras.Add("VOCAL");
        ListaDePalavras.Add("GUITARRIST");
        ListaDePalavras.Add("GUITAR PLAYER");
        ListaDePalavras.Add("BLACK TSHIRT");
        ListaDePalavras.Add("BLACK CLOTH");
        ListaDePalavras.Add("BANDANA");
        ListaDePalavras.Add("HEADBANGER");
        ListaDePalavras.Add("METALHEAD");
        ListaDePalavras.Add("LIGHT");
        ListaDePalavras.Add("MOSH");
        ListaDePalavras.Add("SMOKE");
        ListaDePalavras.Add("MICROPHONE");
        ListaDePalavras.Add("AMPLIFIER");
        ListaDePalavras.Add("AMP");
        ListaDePalavras.Add("SPEAKER");
        ListaDePalavras.Add("STAGE");
        ListaDePalavras.Add("LIGHTER");
        ListaDePalavras.Add("SWEAT");
        ListaDePalavras.Add("FIRE");
        ListaDePalavras.Add("PERFORMANCE");
        ListaDePalavras.Add("BASS GUITAR");
        ListaDePalavras.Add("MUSIC");
        ListaDePalavras.Add("SONG");
        ListaDePalavras.Add("DRUM");
        ListaDePalavras.Add("LINE UP");
        ListaDePalavras.Add("LINE-UP");
        ListaDePalavras.Add("DRUMMER");
        ListaDePalavras.Add("KEYBOARD");
        ListaDePalavras.Add("KEYBOARD PLAYER");
        ListaDePalavras.Add("LEAD VOCAL");
        ListaDePalavras.Add("PERCUSSION");
        ListaDePalavras.Add("BACKING VOCAL");
        ListaDePalavras.Add("BASS");
        ListaDePalavras.Add("HARMONICA");
    }

    /// <summary>
    /// Holds 29 entries, so the 15-answer goal needs more than half of them.
    /// </summary>
    void listaoDePalavrasPTbr()
    {
        ListaDePalavras.Add("GUITARRA");
        ListaDePalavras.Add("BATERIA");
        ListaDePalavras.Add("BAIXO");
        ListaDePalavras.Add("VOCALISTA");
        ListaDePalavras.Add("GUITARRISTA");
        ListaDePalavras.Add("LUZ");
        ListaDePalavras.Add("BAIXISTA");
        ListaDePalavras.Add("CAMISETA PRETA");
        ListaDePalavras.Add("MOSH");
        ListaDePalavras.Add("ROUPA PRETA");
        ListaDePalavras.Add("BANDANA");
        ListaDePalavras.Add("HEADBANGER");
        ListaDePalavras.Add("METALHEAD");
        ListaDePalavras.Add("FUMAÇA");
        ListaDePalavras.Add("MICROFONE");
        ListaDePalavras.Add("AMPLIFICADOR");
        ListaDePalavras.Add("AMP");
        ListaDePalavras.Add("CAIXA DE SOM");
        ListaDePalavras.Add("PALCO");
        ListaDePalavras.Add("ISQUEIRO");
        ListaDePalavras.Add("SUOR");
        ListaDePalavras.Add("FOGO");
        ListaDePalavras.Add("CABO");
        ListaDePalavras.Add("LINE UP");
        ListaDePalavras.Add("LINE-UP");
        ListaDePalavras.Add("MÚSICA");
        ListaDePalavras.Add("BACKING VOCAL");
        ListaDePalavras.Add("BATERISTA");
        ListaDePalavras.Add("TECLADO");
    }


    /// <summary>
    /// Scores the InputField text when it matches a remaining word, ignoring case; otherwise it
    /// shows the wrong marker and leaves the score unchanged.
    /// </summary>
    public void pegaResposta()
    {
        // Trailing spaces are dropped first, so "drum " matches "DRUM".
        iField.text = iField.text.TrimEnd(' ');
        // A plural is stripped only when the plain text fails, so "BASS" still matches as typed
        // while "drums" becomes "drum". TrimEnd strips every trailing s, S or space, not just one.
        if (!ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd(new char[] { 's', ' ', 'S' });

        if (ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
        {
            // Removing by the upper-cased text works because the list stores upper case. A
            // repeated answer then fails the check above and shows the wrong marker.
            ListaDePalavras.Remove(iField.text.ToUpperInvariant());

            resultadoLista.Add(iField.text.ToUpperInvariant());
            pontos9++;

            // The field is cleared only on success; a rejected answer stays in it, already
            // trimmed.
            iField.text = string.Empty;
            wrong.SetActive(false);

                // Print the list.
                Text[] camposResposta = { respostas1, respostas2, respostas3, respostas4, respostas5, respostas6, respostas7, respostas8,
                    respostas9, respostas10, respostas11, respostas12, respostas13, respostas14, respostas15 };
                // All slots are rewritten from resultadoLista on every hit; answers beyond the
                // fifteenth still count toward pontos9 but are not shown.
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


    /// <summary>
    /// Update calls this on every frame while pontos9 equals the goal. time no longer advances, so
    /// repeated calls save the same text under "tempoProv9".
    /// </summary>
    public void stopTimer()
    {
        SetaOK.SetActive(true);
        wrong.SetActive(false);
        pauseTimer = true;
        tempoFinal = time;
        timerText9.color = Color.yellow;
        PlayerPrefs.SetString("tempoProv9", timerText9.text);

    }

    void Update()
    {
        // These are equality tests: if extra answers push pontos9 past the goal, stopTimer is no
        // longer called. pauseTimer and SetaOK stay set, so the round still reads as finished.
        if (dificuldade == 13 || dificuldade == 23)
        {
            if (pontos9 == 8)
            {
                timerText9.color = Color.yellow;
                stopTimer();
            }
        }
        else if (pontos9 == 15)
        {
            timerText9.color = Color.yellow;
            stopTimer();
        }




        // Avisar que completou
        if (SetaOK.activeSelf && lingua == 100)
        {
            // Codes 100, 101 and 102 each have their own message; any other "ling" value leaves
            // BtnProxima disabled even after the goal.
            congrats.text = " Congrats!!";
            BtnProxima.interactable = true;
            // Stores 9, the exact value trofeu checks terminouTemp9 against before showing this
            // round's trophy.
            PlayerPrefs.SetInt("terminouTemp9", 9);
        }
        

        if (SetaOK.activeSelf && lingua == 101)
        {
            congrats.text = " Parabéns!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp9", 9);
        }
        if (SetaOK.activeSelf && lingua == 102)
        {
            congrats.text = " Congratulazioni!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp9", 9);
        }



        // Timer funcionando
        if (pauseTimer == false)
        {
            // The displayed text is only rewritten inside this branch, so it freezes at its last
            // value once stopTimer pauses the clock.
            time = time + Time.deltaTime;
            float minutos = Mathf.Floor(time / 60);
            // For example, time 75.4 gives minutos 1 and segundos 15, shown as "01 : 15".
            float segundos = Mathf.Floor(time % 60);
            timerText9.text = string.Format("{0:00} : {1:00} ", minutos, segundos);

        }
    }
}
