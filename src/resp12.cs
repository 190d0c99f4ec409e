/*
 * Runs the bar round of a timed listing game, where the player names things found in a bar until 8
 * or 15 answers are accepted. Start loads the prompt and either the English or the Portuguese
 * answer list, chosen by the stored difficulty code. pegaResposta normalises each guess and, on a
 * match, transfers it from the pending list to the given list, scores it and refreshes the slots.
 * Update watches the score, calls stopTimer at the target, and afterwards shows a
 * language-specific congratulation. After that it enables the next button and records the round as
 * done. Until stopTimer pauses it, Update keeps the clock running.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class resp12 : MonoBehaviour
{    
    /// <summary>
    /// Text is overwritten by pegaResposta: trimmed on every call, emptied after a hit.
    /// </summary>
    public InputField iField;
    public Button BtnVolta;
    public Button BtnProxima;
    /// <summary>
    /// stopTimer activates it, and Update reads its activeSelf as the signal that the round is
    /// over.
    /// </summary>
    public GameObject SetaOK;
    /// <summary>
    /// Indicator visible only after a miss; a hit or stopTimer hides it again.
    /// </summary>
    public GameObject wrong;
    public Text painel;
    public Text congrats;

    /// <summary>
    /// Slots 1 to 15 mirror resultadoLista by index; an answer beyond the fifteenth is scored but
    /// not shown.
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
    /// Only 100, 101 and 102 produce a congratulation and unlock the next button.
    /// </summary>
    int lingua;
    public int pontos12 = 0;

    /// <summary>
    /// Set by stopTimer and never reset here; Update advances time only while it is false.
    /// </summary>
    public bool pauseTimer = false;
    float minutos;
    float segundos;
    float fracao;
    /// <summary>
    /// Raw seconds with fraction at the moment the round ended, unlike the whole-second string
    /// saved to PlayerPrefs.
    /// </summary>
    public float tempoFinal;
    public Text timerText12;
    float time;

    /// <summary>
    /// Read from "confg"; its value picks both the word list and the target, 8 for 13 and 23, and
    /// 15 otherwise.
    /// </summary>
    public int dificuldade;
    
    /// <summary>
    /// Pending answers in uppercase; removing an entry on each hit is what stops a repeated word
    /// from scoring twice.
    /// </summary>
    private List<string> ListaDePalavras = new List<string>();
    /// <summary>
    /// Accepted answers in the order they were given.
    /// </summary>
    private List<string> resultadoLista = new List<string>();

    void Start()
    {
        pontos12 = 0;
        BtnVolta.interactable = true;
        BtnProxima.interactable = false;
        SetaOK.SetActive(false);
        wrong.SetActive(false);

        // An unset key yields 0, which matches none of the branches, leaving the list empty so
        // that no guess can ever score.
        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling");

        if (dificuldade == 13) // facil ingle
        {
            painel.text = " 8 things that exist in a BAR... ";
            listaoDePlavrasEN();
        }
        else if (dificuldade == 14) // dificil ingle
        {
            painel.text = " 15 things that exist in a BAR... ";
            listaoDePlavrasEN();
        }

        else if (dificuldade == 23) // facil portugues
        {
            painel.text = " 8 coisas que existem em um BAR... ";
            listaoDePalavrasPTbr();
        }
        else if (dificuldade == 24) // dificil portugues
        {
            painel.text = " 15 coisas que existem em um BAR... ";
            listaoDePalavrasPTbr();
        }
    }
    private void listaoDePlavrasEN()
    {
        // Related phrases are separate entries, so "PEPPER", "SAUCE" and "PEPPER SAUCE" can each
        // earn a point.
        ListaDePalavras.Add("BEER");
        ListaDePalavras.Add("WHISKY");
        ListaDePalavras.Add("MUSIC");
        ListaDePalavras.Add("GLASS");
        ListaDePalavras.Add("WAITER");
        ListaDePalavras.Add("CLIENT");
        ListaDePalavras.Add("DRUNK");
        ListaDePalavras.Add("COUNTER");
        ListaDePalavras.Add("BALCONY");
        ListaDePalavras.Add("FRIEND");
        ListaDePalavras.Add("RUM");
        ListaDePalavras.Add("SAKE");
        ListaDePalavras.Add("TIDBIT");
        ListaDePalavras.Add("DRINK");
        ListaDePalavras.Add("TV");
        ListaDePalavras.Add("DESK");
        ListaDePalavras.Add("CHAIR");
        ListaDePalavras.Add("STOOL");
        ListaDePalavras.Add("STAGE");
        ListaDePalavras.Add("BARTENDER");
        ListaDePalavras.Add("MARTINI");
        ListaDePalavras.Add("FINGER FOOD");
        ListaDePalavras.Add("FOOD");
        ListaDePalavras.Add("FIGHT");
        ListaDePalavras.Add("WATER");
        ListaDePalavras.Add("JUICE");
        ListaDePalavras.Add("CHICKEN WING");
        ListaDePalavras.Add("PEPPER");
        ListaDePalavras.Add("PEPPER SAUCE");
        ListaDePalavras.Add("SAUCE");
        ListaDePalavras.Add("DANCE");
        ListaDePalavras.Add("SNACK");
        ListaDePalavras.Add("COFFEE");
        ListaDePalavras.Add("KEYBOARD");
        
    }
    private void listaoDePalavrasPTbr()
    {
        // Spelling variants such as "SAKÊ" and "SAQUÊ" are distinct entries and score separately;
        // accents must match exactly, because the comparison is ordinal.
        ListaDePalavras.Add("CERVEJA");
        ListaDePalavras.Add("MÚSICA");
        ListaDePalavras.Add("WHISKY");
        ListaDePalavras.Add("COPO");
        ListaDePalavras.Add("GARRAFA");
        ListaDePalavras.Add("GARÇOM");
        ListaDePalavras.Add("CLIENTE");
        ListaDePalavras.Add("BÊBADO");
        ListaDePalavras.Add("BALCÃO");
        ListaDePalavras.Add("AMIGO");
        ListaDePalavras.Add("RUM");
        ListaDePalavras.Add("SAKÊ");
        ListaDePalavras.Add("PETISCO");
        ListaDePalavras.Add("APERITIVO");
        ListaDePalavras.Add("DRINK");
        ListaDePalavras.Add("TV");
        ListaDePalavras.Add("TELEVISÃO");
        ListaDePalavras.Add("TELÃO");
        ListaDePalavras.Add("MESA");
        ListaDePalavras.Add("CADEIRA");
        ListaDePalavras.Add("BANCO");
        ListaDePalavras.Add("PALCO");
        ListaDePalavras.Add("MÚSICA AO VIVO");
        ListaDePalavras.Add("BARTENDER");
        ListaDePalavras.Add("DJ");
        ListaDePalavras.Add("BRIGA");
        ListaDePalavras.Add("CAIPIRINHA");
        ListaDePalavras.Add("COQUETELEIRA");
        ListaDePalavras.Add("COQUETEL");
        ListaDePalavras.Add("SAQUÊ");
        ListaDePalavras.Add("PAQUERA");
        ListaDePalavras.Add("XAVECO");
        ListaDePalavras.Add("BEIJO");
        
    }

    /// <summary>
    /// Normalises and scores one guess. Trailing spaces always go. If that form misses, trailing s,
    /// S and spaces are stripped too, so "drinks" misses, becomes "drinks" → "drink", and matches
    /// "DRINK". Only a second miss shows the wrong indicator.
    /// </summary>
    public void pegaResposta()
    {

        char[] ending = { 's', ' ', 'S' };
        iField.text = iField.text.TrimEnd(' ');
        // The stripping step is skipped when the text already matches, which keeps a full entry
        // that ends in S intact.
        if (!ListaDePalavras.Contains(iField.text, System.StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd(ending);

        if (ListaDePalavras.Contains(iField.text, System.StringComparer.OrdinalIgnoreCase)) //se encontrou igual 
        {
            // Uppercasing gives the exact stored string, since every entry is uppercase; "Beer"
            // removes "BEER".
            ListaDePalavras.Remove(iField.text.ToUpperInvariant()); // remove a palavra criada pelo usuario
            resultadoLista.Add(iField.text.ToUpperInvariant());
            pontos12++; // adiciona ponto
            // Emptied only after a hit, ready for the next guess.
            iField.text = string.Empty;
            wrong.SetActive(false);

            // lista
            if (resultadoLista.Count > 0) respostas1.text = resultadoLista[0];
            // Slots are rewritten from the start on every hit, with slot k taking
            // resultadoLista[k-1] once the list has that many items.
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
            // The remaining text in the field is left as normalised by the trims above.
            wrong.SetActive(true);
        }
    }

    /// <summary>
    /// Finishes the round: shows SetaOK, hides the wrong indicator, stops the clock and keeps the
    /// shown time under "tempoProv12".
    /// </summary>
    public void stopTimer()
    {
        SetaOK.SetActive(true);
        wrong.SetActive(false);
        pauseTimer = true;
        // Captured before any reset; because time is frozen after the first call, repeated calls
        // keep the same value.
        tempoFinal = time;
        timerText12.color = Color.yellow;
        PlayerPrefs.SetString("tempoProv12", timerText12.text); //tempo provisório
    }

    void Update()
    {
        // testa se tem pontos suficientes para finalizar
        if (dificuldade == 13 || dificuldade == 23)
        {
            // Exact comparison: stopTimer repeats each frame while the score equals 8, and
            // pauseTimer keeps the clock stopped even if the score later exceeds it.
            if (pontos12 == 8)
            {
                timerText12.color = Color.yellow;
                stopTimer();
            }
        }

        else if (pontos12 == 15)
        {
            // Covers codes 14 and 24 as well as any unrecognised code.
            timerText12.color = Color.yellow;
            stopTimer();
        }


        // lista de terminar
        if (SetaOK.activeSelf && lingua == 100) // ingles
        {
            // Repeats every frame while SetaOK stays active, rewriting "terminouTemp12" with 12
            // each time.
            congrats.text = " Congrats!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp12", 12);
        }

        if (SetaOK.activeSelf && lingua == 101) //portugues
        {
            congrats.text = " Parabéns!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp12", 12);
        }

        if (SetaOK.activeSelf && lingua == 102) //italiano
        {
            congrats.text = " Congratulazioni!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp12", 12);
        }

        // cronometro
        if (!pauseTimer)
        {
            // Adds each frame's duration, so the clock starts at zero when the scene begins.
            time += Time.deltaTime;
            float minutos = Mathf.Floor(time / 60);
            float segundos = Mathf.Floor(time % 60);
            // Whole seconds only: at 61.2 seconds the text is "01 : 01 ".
            timerText12.text = string.Format("{0:00} : {1:00} ", minutos, segundos);
        }
    }
}
