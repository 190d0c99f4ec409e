/*
 * Runs a timed round in which the player types things found at a court of justice until a target
 * count of accepted answers is reached. Start reads a difficulty code and a language code from
 * PlayerPrefs, sets the prompt, and fills ListaDePalavras with the English or the Portuguese
 * answers. The public pegaResposta checks the typed text against that list. On a match it moves
 * the word into resultadoLista, adds a point and redraws the answer slots. Update polls the score
 * each frame and calls stopTimer when the target is met. It then unlocks the next button and
 * stores a completion marker, and it advances the clock until stopTimer pauses it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class resp11 : MonoBehaviour
{    
    /// <summary>
    /// Holds each guess; pegaResposta writes the trimmed form back into its text and clears it only
    /// after a hit.
    /// </summary>
    public InputField iField;
    public Button BtnVolta;
    /// <summary>
    /// Disabled in Start; only Update enables it again, once SetaOK is active and the language code
    /// is known.
    /// </summary>
    public Button BtnProxima;
    /// <summary>
    /// Its active state also serves as the finished flag: stopTimer switches it on, and Update
    /// tests activeSelf to show the congratulation text.
    /// </summary>
    public GameObject SetaOK;
    public GameObject wrong;
    public Text painel;
    public Text congrats;

    /// <summary>
    /// Fifteen slots filled in answer order; an answer after the fifteenth stays in resultadoLista
    /// but no slot shows it.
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
    /// Language code from "ling"; Update handles only 100, 101 and 102, and any other value leaves
    /// the congrats text and the next button untouched.
    /// </summary>
    int lingua;
    /// <summary>
    /// Gains one point per accepted answer and is compared with 8 or 15 in Update.
    /// </summary>
    public int pontos11 = 0;

    /// <summary>
    /// Only stopTimer sets it, and nothing here clears it, so the clock stays frozen for the rest
    /// of the scene.
    /// </summary>
    public bool pauseTimer = false;
    float minutos;
    float segundos;
    float fracao;
    public float tempoFinal;
    public Text timerText11;
    float time;

    /// <summary>
    /// Code read from "confg": 13 and 14 load English, 23 and 24 load Portuguese; 13 and 23 need 8
    /// answers, and every other value needs 15.
    /// </summary>
    public int dificuldade;
    
    /// <summary>
    /// Answers not yet given, all uppercase; each hit removes its entry, so typing the same word
    /// again counts as a miss.
    /// </summary>
    private List<string> ListaDePalavras = new List<string>();
    private List<string> resultadoLista = new List<string>();

    void Start()
    {
        pontos11 = 0;
        BtnVolta.interactable = true;
        BtnProxima.interactable = false;
        SetaOK.SetActive(false);
        wrong.SetActive(false);

        // PlayerPrefs.GetInt gives 0 for a missing key; with 0 or any code outside the four below,
        // no list is loaded, every guess fails and the target stays 15.
        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling");

        if (dificuldade == 13) // facil ingle
        {
            painel.text = " 8 things that exist at a COURT OF JUSTICE... ";
            listaoDePlavrasEN();
        }
        else if (dificuldade == 14) // dificil ingle
        {
            painel.text = " 15 things that exist at a COURT OF JUSTICE... ";
            listaoDePlavrasEN();
        }

        else if (dificuldade == 23) // facil portugues
        {
            painel.text = " 8 coisas que existem em um TRIBUNAL DE JUSTIÇA... ";
            listaoDePalavrasPTbr();
        }
        else if (dificuldade == 24) // dificil portugues
        {
            painel.text = " 15 coisas que existem em um TRIBUNAL DE JUSTIÇA... ";
            listaoDePalavrasPTbr();
        }
    }
    /// <summary>
    /// Any entry is accepted, not just a fixed set; the 8 or 15 in the prompt is only the number
    /// needed to finish.
    /// </summary>
    private void listaoDePlavrasEN()
    {
        ListaDePalavras.Add("JUDGE");
        ListaDePalavras.Add("ACCUSED");
        ListaDePalavras.Add("LAWYER");
        ListaDePalavras.Add("JURY");
        ListaDePalavras.Add("JUROR OATH");
        ListaDePalavras.Add("JUROR AFFIRMATION");
        ListaDePalavras.Add("WITNESS OATH");
        ListaDePalavras.Add("COURT OFFICIAL");
        ListaDePalavras.Add("POLICE");
        ListaDePalavras.Add("MEDIA");
        ListaDePalavras.Add("PUBLIC");
        ListaDePalavras.Add("PROSECUTOR");
        ListaDePalavras.Add("PROCURATOR");
        ListaDePalavras.Add("CASE");
        ListaDePalavras.Add("PETITION");
        ListaDePalavras.Add("PETITIONER");
        ListaDePalavras.Add("DEFENDER");
        ListaDePalavras.Add("JURY BOX");
        ListaDePalavras.Add("EVIDENCE");
        ListaDePalavras.Add("COURTROOM");
        ListaDePalavras.Add("MAGISTRATE");
        ListaDePalavras.Add("BARRISTER");
        ListaDePalavras.Add("APPLICANTS");
        ListaDePalavras.Add("APPELLANTS");
        ListaDePalavras.Add("BAILIFF");
        ListaDePalavras.Add("COURT ORDERLY");
        ListaDePalavras.Add("PUBLIC GALLERY");
        ListaDePalavras.Add("REPRESENTATIVE");
        ListaDePalavras.Add("LAW");
        ListaDePalavras.Add("BENCH");
        ListaDePalavras.Add("CHAIR");
        ListaDePalavras.Add("VERDICT");
        
    }
    /// <summary>
    /// Matching is ordinal, so accents must be typed: "REU" matches no entry, while "réu" matches
    /// "RÉU".
    /// </summary>
    private void listaoDePalavrasPTbr()
    {
        ListaDePalavras.Add("JUIZ");
        ListaDePalavras.Add("JUÍZA");
        ListaDePalavras.Add("ADVOGADO");
        ListaDePalavras.Add("ADVOGADA");
        ListaDePalavras.Add("ESCREVENTE");
        ListaDePalavras.Add("JUSTIÇA");
        ListaDePalavras.Add("RÉU");
        ListaDePalavras.Add("PARTE");
        ListaDePalavras.Add("PROCESSO");
        ListaDePalavras.Add("VARA");
        ListaDePalavras.Add("CARTÓRIO");
        ListaDePalavras.Add("PRESO");
        ListaDePalavras.Add("OAB");
        ListaDePalavras.Add("SALA DA OAB");
        ListaDePalavras.Add("MINISTÉRIO PÚBLICO");
        ListaDePalavras.Add("TOGA");
        ListaDePalavras.Add("CÓDIGO PENAL");
        ListaDePalavras.Add("ESTAGIÁRIO");
        ListaDePalavras.Add("BANDEIRA DO BRASIL");
        ListaDePalavras.Add("PALMEIRA");
        ListaDePalavras.Add("PETIÇÃO");
        ListaDePalavras.Add("HABEAS CORPUS");
        ListaDePalavras.Add("MAGISTRADO");
        ListaDePalavras.Add("POLÍCIA");
        ListaDePalavras.Add("POLICIAL");
        ListaDePalavras.Add("BOMBEIRO");
        ListaDePalavras.Add("PÚBLICO");
        ListaDePalavras.Add("ACUSADO");
        ListaDePalavras.Add("JURI");
        ListaDePalavras.Add("TESTEMUNHA");
        ListaDePalavras.Add("VARA CRIMINAL");
        ListaDePalavras.Add("VARA DE FAMÍLIA");
        ListaDePalavras.Add("VARA CÍVEL");
        ListaDePalavras.Add("PAPEL");
        ListaDePalavras.Add("IMPRENSA");
        ListaDePalavras.Add("BECA");
        ListaDePalavras.Add("MALHETE");
        ListaDePalavras.Add("OFICIAL DE JUSTIÇA");
        ListaDePalavras.Add("PERITO");
        
    }

    /// <summary>
    /// Tests the guess twice. The first test uses the text as typed minus trailing spaces; only on
    /// a miss is every trailing s, S and space stripped and the text tested again. For example,
    /// "lawyers " becomes "lawyers", misses, then becomes "lawyer" and matches "LAWYER".
    /// </summary>
    public void pegaResposta()
    {

        char[] ending = { 's', ' ', 'S' };
        iField.text = iField.text.TrimEnd(' ');
        // Stripping only after a miss lets entries that themselves end in S, such as "APPLICANTS",
        // match when typed in full.
        if (!ListaDePalavras.Contains(iField.text, System.StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd(ending);

        if (ListaDePalavras.Contains(iField.text, System.StringComparer.OrdinalIgnoreCase)) //se encontrou igual 
        {
            // Every entry is uppercase, so the invariant uppercase form equals the entry the
            // case-insensitive test found; typing "Jury" removes "JURY".
            ListaDePalavras.Remove(iField.text.ToUpperInvariant()); // remove a palavra criada pelo usuario
            // The slots show this uppercase form, not the text as typed.
            resultadoLista.Add(iField.text.ToUpperInvariant());
            pontos11++; // adiciona ponto
            iField.text = string.Empty;
            wrong.SetActive(false);

            // lista
            if (resultadoLista.Count > 0) respostas1.text = resultadoLista[0];
            // Each hit rewrites every filled slot from index 0; after three hits, slots 1 to 3
            // hold the answers and the others keep whatever text they had.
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
            // On a miss the trimmed text stays in the field so the player can edit it.
            wrong.SetActive(true);
        }
    }

    /// <summary>
    /// Ends the round: marks it finished through SetaOK, freezes the clock and saves the shown time
    /// string under "tempoProv11".
    /// </summary>
    public void stopTimer()
    {
        SetaOK.SetActive(true);
        wrong.SetActive(false);
        pauseTimer = true;
        // After the first call time no longer advances, so repeat calls from Update store the same
        // value.
        tempoFinal = time;
        timerText11.color = Color.yellow;
        // Stored as the formatted text, such as "02 : 05 ", not as a number of seconds.
        PlayerPrefs.SetString("tempoProv11", timerText11.text); //tempo provisório
    }

    void Update()
    {
        // testa se tem pontos suficientes para finalizar
        if (dificuldade == 13 || dificuldade == 23)
        {
            // The test is equality, so stopTimer runs again every frame while the score is exactly
            // 8; if later hits push it past 8, the calls stop but pauseTimer stays true.
            if (pontos11 == 8)
            {
                timerText11.color = Color.yellow;
                stopTimer();
            }
        }

        else if (pontos11 == 15)
        {
            // Reached for every code other than 13 and 23, including 14, 24 and an unset 0.
            timerText11.color = Color.yellow;
            stopTimer();
        }


        // lista de terminar
        if (SetaOK.activeSelf && lingua == 100) // ingles
        {
            // Runs every frame while SetaOK is active, writing the same text, button state and the
            // value 11 under "terminouTemp11" each time.
            congrats.text = " Congrats!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp11", 11);
        }

        if (SetaOK.activeSelf && lingua == 101) //portugues
        {
            congrats.text = " Parabéns!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp11", 11);
        }

        if (SetaOK.activeSelf && lingua == 102) //italiano
        {
            congrats.text = " Congratulazioni!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp11", 11);
        }

        // cronometro
        if (!pauseTimer)
        {
            // Counts up from zero at scene start and freezes once paused. With time at 125.7,
            // minutos is 2 and segundos is 5, shown as "05".
            time += Time.deltaTime;
            float minutos = Mathf.Floor(time / 60);
            float segundos = Mathf.Floor(time % 60);
            // Minutes are not capped at 59: at 3725 seconds the text reads "62 : 05 ".
            timerText11.text = string.Format("{0:00} : {1:00} ", minutos, segundos);
        }
    }
}
