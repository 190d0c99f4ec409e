/*
 * Runs one timed word-listing round on a graveyard theme. Start reads the stored setting and
 * language, sets the prompt and fills the list of accepted words; pegaResposta, wired to the UI,
 * checks each typed answer against that list. A hit moves the word from the accepted list to the
 * results, adds a point and refreshes the fifteen answer slots, so the same word never scores
 * twice. Update compares the score with the target, ends the round through stopTimer, then shows
 * the congratulation text and unlocks the next button; until the round ends it advances and shows
 * the clock.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class resp6 : MonoBehaviour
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
    /// Count of accepted answers. Update compares it with 8 or 15 to decide when the round ends.
    /// </summary>
    public int pontos6;

    public bool pauseTimer = false;
    float minutos;
    float segundos;
    /// <summary>
    /// Raw elapsed seconds taken when the round ends. The value saved to PlayerPrefs is the
    /// formatted text instead.
    /// </summary>
    public float tempoFinal;
    public Text timerText6;
    /// <summary>
    /// Seconds since the round began, summed from frame times while pauseTimer is false.
    /// </summary>
    float time;

    /// <summary>
    /// Stored setting that fixes both the target and the language: 13 and 14 ask for 8 and 15
    /// English words, and 23 and 24 ask for 8 and 15 Portuguese words.
    /// </summary>
    public int dificuldade;



    /// <summary>
    /// Words still accepted. A matched word is removed, so typing it again is marked wrong.
    /// </summary>
    List<string> ListaDePalavras = new List<string>();
    /// <summary>
    /// Accepted words in the order typed, upper-cased. The answer slots are filled from this list.
    /// </summary>
    List<string> resultadoLista = new List<string>();


    // Use this for initialization
    void Start()
    {
        pontos6= 0;
        
        BtnVolta.interactable = true;
        BtnProxima.interactable = false;

        SetaOK.SetActive(false);
        wrong.SetActive(false);
        
        // With any setting other than the four below, no prompt is set and the word list stays
        // empty, so every answer is marked wrong.
        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling");

                    

        if (dificuldade == 13)
        {
            painel.text = " 8 things that exist in a GRAVEYARD... ";
            listaoDePlavrasEN();
        }

        else if (dificuldade == 14)
        {
            painel.text = " 15 things that exist in a GRAVEYARD... ";
            listaoDePlavrasEN();
        }

        else if (dificuldade == 23)
        {
            painel.text = " 8 coisas que existem em um CEMITÉRIO... ";
            listaoDePalavrasPTbr();
        }

        else if (dificuldade == 24)
        {
            painel.text = " 15 coisas que existem em um CEMITÉRIO... ";
            listaoDePalavrasPTbr();
        }
       
    }

    //EN
    private void listaoDePlavrasEN()
    {
        ListaDePalavras.Add("CORPSE");
        ListaDePalavras.Add("GRAVEDIGGER");
        ListaDePalavras.Add("MAUSOLEUM");
        ListaDePalavras.Add("TOMBSTONE");
        ListaDePalavras.Add("GRAVESTONE");
        ListaDePalavras.Add("CASKET");
        ListaDePalavras.Add("URN"); 
        ListaDePalavras.Add("SKELETON");
        ListaDePalavras.Add("FLOWER");
        ListaDePalavras.Add("STATUE");
        ListaDePalavras.Add("BURIAL");
        ListaDePalavras.Add("CANDLE");
        ListaDePalavras.Add("STONE");
        ListaDePalavras.Add("CARETAKER");
        ListaDePalavras.Add("COFFIN");
        ListaDePalavras.Add("WORM");
        ListaDePalavras.Add("SHRINE");
        ListaDePalavras.Add("CREMATORIUM");
        ListaDePalavras.Add("HEADSTONE");
        ListaDePalavras.Add("CHURCH");
        ListaDePalavras.Add("OSSUARY");
        ListaDePalavras.Add("CATACOMB");
        ListaDePalavras.Add("GRAVE");
        ListaDePalavras.Add("TOMB");
        ListaDePalavras.Add("CHURCHYARD");
        ListaDePalavras.Add("CHARNEL HOUSE");
        ListaDePalavras.Add("COLUMBARIUM");
        ListaDePalavras.Add("CRYPT");
        ListaDePalavras.Add("MORGUE");
        ListaDePalavras.Add("MORTUARY");
        ListaDePalavras.Add("NECROPOLIS");
        ListaDePalavras.Add("RELIQUARY");
        ListaDePalavras.Add("SEPULCHRE");
        ListaDePalavras.Add("TUMULUS");
    }

    //PTbr
    private void listaoDePalavrasPTbr()
    {
        ListaDePalavras.Add("CORPO");
        ListaDePalavras.Add("COVEIRO");
        ListaDePalavras.Add("ESQUELETO");
        ListaDePalavras.Add("URNA");
        ListaDePalavras.Add("LÁPIDE");
        ListaDePalavras.Add("CAIXÃO");
        ListaDePalavras.Add("FLOR");
        ListaDePalavras.Add("VELA");
        ListaDePalavras.Add("MAUSOLÉU");
        ListaDePalavras.Add("ESTÁTUA");
        ListaDePalavras.Add("SEPULTAMENTO"); 
        ListaDePalavras.Add("COVA");
        ListaDePalavras.Add("ENTERRO");
        ListaDePalavras.Add("VELÓRIO");
        ListaDePalavras.Add("TÚMULO");
        ListaDePalavras.Add("ESCULTURA");
        ListaDePalavras.Add("BARATA");

        ListaDePalavras.Add("TERRA");
        ListaDePalavras.Add("COROA DE FLOR");
        ListaDePalavras.Add("OSSADA");
        ListaDePalavras.Add("CINZA");
        ListaDePalavras.Add("JAZIGO");
        ListaDePalavras.Add("CREMAÇÃO");
        ListaDePalavras.Add("CREMATÓRIO");

    }

    public void pegaResposta()
    {
        // Trailing 's', 'S' and spaces are all cut off, however many there are, so "GRAVES"
        // matches "GRAVE". A listed word that itself ends in 'S', such as TUMULUS, is matched as
        // typed.
        char[] trimmer = new [] { 's', ' ', 'S' };

        // Only spaces are cut first. The plural trim runs only if this form misses.
        iField.text = iField.text.TrimEnd(' ');
        if (!ListaDePalavras.Contains(iField.text, System.StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd(trimmer);

       if (ListaDePalavras.Contains(iField.text, System.StringComparer.OrdinalIgnoreCase))
        {
            // The entries are upper case, so removing the upper-cased input takes out the matched
            // entry.
            ListaDePalavras.Remove(iField.text.ToUpperInvariant());
            resultadoLista.Add(iField.text.ToUpperInvariant());
            pontos6++;
            wrong.SetActive(false);

            iField.text = string.Empty;

            // Every slot is rewritten from the results on each hit. Answers past the fifteenth
            // still count but get no slot.
            Text[] campos = { respostas1, respostas2, respostas3, respostas4, respostas5,
                              respostas6, respostas7, respostas8, respostas9, respostas10,
                              respostas11, respostas12, respostas13, respostas14, respostas15 };
            for (int i = 0; i < campos.Length && i < resultadoLista.Count; i++)
                campos[i].text = resultadoLista[i];

        }
        else
        {
            // On a miss the field keeps its trimmed text, so "ghosts" is left as "ghost".
            wrong.SetActive(true);
            
        }

        
    }//pegaResposta


    /// <summary>
    /// Ends the round: it shows the check mark that Update reads as the finished flag, freezes the
    /// clock and saves the shown time under tempoProv6.
    /// </summary>
    public void stopTimer()
    {
        SetaOK.SetActive(true);
        wrong.SetActive(false);

        pauseTimer = true;
        tempoFinal = time;

        timerText6.color = Color.yellow;

        // The saved text is what the previous frame's Update displayed, because the clock display
        // is not refreshed once paused.
        PlayerPrefs.SetString("tempoProv6", timerText6.text);
    }

   
    // Update is called once per frame
    void Update()
    {

        // Any setting other than 13 or 23 needs 15 hits. While the score equals the target,
        // stopTimer runs again every frame; with the clock paused, the saved text does not change.
        if (dificuldade == 13 || dificuldade == 23)
        {
            if (pontos6 == 8)
            {
                timerText6.color = Color.yellow;
                stopTimer();
            }
        }

        else if (pontos6 == 15)
        {
            timerText6.color = Color.yellow;
            stopTimer();

        }
          

        //SetaOk e Final
        if (SetaOK.activeSelf == true && lingua == 100)
        {
            // Language codes 100, 101 and 102 choose English, Portuguese and Italian text. With
            // any other code, the next button stays locked after the round.
            congrats.text = " Congrats!!";

            BtnProxima.interactable = true;

            // Written again on every frame after the round ends.
            PlayerPrefs.SetInt("terminouTemp6", 6);

        }

        if (SetaOK.activeSelf == true && lingua == 101)
        {
            congrats.text = " Parabéns!!";

            BtnProxima.interactable = true;

            PlayerPrefs.SetInt("terminouTemp6", 6);

        }

        if (SetaOK.activeSelf == true && lingua == 102)
        {
            congrats.text = " Congratulazioni!!";

            BtnProxima.interactable = true;

            PlayerPrefs.SetInt("terminouTemp6", 6);

        }

        // The score check above runs first, so the frame that stops the clock adds no more time.
        if (pauseTimer == false)
        {
            time += Time.deltaTime;

            float minutos = Mathf.Floor(time / 60);
            // For example, time 67.4 gives 1 minute and 7 seconds, shown as "01 : 07".
            float segundos = Mathf.Floor(time % 60);

            timerText6.text = string.Format("{0:00} : {1:00} ", minutos, segundos); 

        }

    }//UPDATE

}//Resp6
