/*
 * Runs a timed word round about the contents of a woman's bag. Start uses the stored "confg" code
 * to choose the prompt and an English or Portuguese word list. pegaResposta checks each typed
 * answer, and Update ends the round at 8 or 15 accepted words. ListaDePalavras shrinks as words
 * are accepted, so each word scores once, while resultadoLista feeds the fifteen answer slots. At
 * the end, the frozen clock text and a completion marker go to PlayerPrefs and BtnProxima becomes
 * usable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class resp15 : MonoBehaviour
{
    /// <summary>
    /// Answers are read from this box, trimmed in place, and cleared once accepted.
    /// </summary>
    public InputField iField;
    public Button BtnVolta;
    public Button BtnProxima;
    /// <summary>
    /// Turned on by stopTimer. While it is active, Update shows the congratulation and enables
    /// BtnProxima.
    /// </summary>
    public GameObject SetaOK;
    /// <summary>
    /// Rejection marker, hidden again on the next accepted answer or at the end of the round.
    /// </summary>
    public GameObject wrong;
    public Text painel;
    public Text congrats;
    /// <summary>
    /// The fifteen slots show accepted words in answer order.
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

    private int terminou;
    /// <summary>
    /// Language code from PlayerPrefs "ling". Only 100, 101 and 102 produce a congratulation text.
    /// </summary>
    private int lingua;
    /// <summary>
    /// Accepted answers so far, compared with the target in Update.
    /// </summary>
    public int pontos15;

    /// <summary>
    /// Once stopTimer sets this, Update no longer advances the clock.
    /// </summary>
    public bool pauseTimer;
    private float minutos;
    private float segundos;
    private float fracao;
    public float tempoFinal;
    public Text timerText15;
    private float time;

    /// <summary>
    /// PlayerPrefs "confg" code. It picks the word list and prompt in Start and the 8 or 15 target
    /// in Update.
    /// </summary>
    public int dificuldade;

    /// <summary>
    /// Remaining accepted words. An entry leaves the list when it is matched.
    /// </summary>
    List<string> ListaDePalavras = new List<string>();
    List<string> resultadoLista = new List<string>();

    // Start is called before the first frame update
    void Start()
    {
        pontos15 = 0;
        BtnVolta.interactable = true;
        BtnProxima.interactable = false;
        SetaOK.SetActive(false);
        wrong.SetActive(false);
        // A missing "confg" key reads as 0. No list is then loaded, so every answer is rejected.
        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling");
        if (dificuldade == 13) //Traços Faceis 8 pontos Ingles
        {
            painel.text = " 8 things that exist in a WOMAN'S BAG... ";
            listaoDePlavrasEN();
        }
        else if (dificuldade == 14) //Traços Faceis 15 pontos Ingles
        {
            painel.text = " 15 things that exist in a WOMAN'S BAG... ";
            listaoDePlavrasEN();
        }
        else if (dificuldade == 23) //Traços Faceis 8 pontos Portugues
        {
            painel.text = " 8 coisas que existem em uma BOLSA DE MULHER... ";
            listaoDePalavrasPTbr();
        }
        else if (dificuldade == 24) //Traços Faceis 15 pontos Portugues
        {
            painel.text = " 15 coisas que existem em uma BOLSA DE MULHER... ";
            listaoDePalavrasPTbr();
        }
    }

    private void listaoDePlavrasEN()
    {
        // Spelling variants such as MAKE UP and MAKEUP, or EYELINER and EYE LINER, are separate
        // entries, so both can score in one round.
        ListaDePalavras.Add("LIPSTICK");
        ListaDePalavras.Add("COMB");
        ListaDePalavras.Add("HAIR COMB");
        ListaDePalavras.Add("HAIRBRUSH");
        ListaDePalavras.Add("TOOTHBRUSH");
        ListaDePalavras.Add("PURSE");
        ListaDePalavras.Add("WALLET");
        ListaDePalavras.Add("CANDY");
        ListaDePalavras.Add("TISSUE");
        ListaDePalavras.Add("PAPER TISSUE");
        ListaDePalavras.Add("CREDIT CARD");
        ListaDePalavras.Add("MAKE UP");
        ListaDePalavras.Add("MAKEUP");
        ListaDePalavras.Add("CELLPHONE");
        ListaDePalavras.Add("SMARTPHONE");
        ListaDePalavras.Add("COIN");
        ListaDePalavras.Add("KEY");
        ListaDePalavras.Add("CAR KEY");
        ListaDePalavras.Add("PAPER");
        ListaDePalavras.Add("AGENDA");
        ListaDePalavras.Add("DENTAL FLOSS");
        ListaDePalavras.Add("FLOSS");
        ListaDePalavras.Add("HAIR CLIP");
        ListaDePalavras.Add("EYELINER");
        ListaDePalavras.Add("EYE LINER");
        ListaDePalavras.Add("CHOCOLATE");
        ListaDePalavras.Add("PEN");
        ListaDePalavras.Add("GUM");
        ListaDePalavras.Add("BUBBLE GUM");
        ListaDePalavras.Add("PICTURE");
        ListaDePalavras.Add("CHARGER");
        ListaDePalavras.Add("PHONE CHARGER");
        ListaDePalavras.Add("PHONE");
        ListaDePalavras.Add("MONEY");
        ListaDePalavras.Add("CASH");
        ListaDePalavras.Add("ABSORBENT");
    }

    private void listaoDePalavrasPTbr()
    {
        ListaDePalavras.Add("BATOM");
        ListaDePalavras.Add("PENTE");
        ListaDePalavras.Add("ESCOVA");
        ListaDePalavras.Add("ESCOVA DE CABELO");
        ListaDePalavras.Add("ESCOVA DE DENTE");
        ListaDePalavras.Add("CARTEIRA");
        // "óculos escuros" is not listed, loses its final s and matches ÓCULOS ESCURO. Plain
        // "óculos" also loses its s and matches nothing.
        ListaDePalavras.Add("ÓCULOS ESCURO");
        ListaDePalavras.Add("ÓCULOS DE SOL");
        ListaDePalavras.Add("BALA");
        ListaDePalavras.Add("LENÇO");
        ListaDePalavras.Add("LENÇO DE PAPEL");
        ListaDePalavras.Add("CARTÃO");
        ListaDePalavras.Add("CARTÃO DE CRÉDITO");
        ListaDePalavras.Add("CELULAR");
        ListaDePalavras.Add("MAQUIAGEM");
        ListaDePalavras.Add("MAQUILAGEM");
        ListaDePalavras.Add("MOEDA");
        ListaDePalavras.Add("DINHEIRO");
        ListaDePalavras.Add("PAPEL");
        ListaDePalavras.Add("CHAVE");
        ListaDePalavras.Add("FIO DENTAL");
        ListaDePalavras.Add("GRAMPO");
        ListaDePalavras.Add("GRAMPO DE CABELO");
        ListaDePalavras.Add("ESTOJO");
        ListaDePalavras.Add("ESTOJO DE MAQUIAGEM");
        ListaDePalavras.Add("DEMAQUILANTE");
        ListaDePalavras.Add("LÁPIS DE OLHO");
        ListaDePalavras.Add("SOMBRA");
        ListaDePalavras.Add("DUO DE SOMBRA");
        ListaDePalavras.Add("CHOCOLATE");
        ListaDePalavras.Add("DOCE");
        ListaDePalavras.Add("CHICLETE");
        ListaDePalavras.Add("CANETA");
        ListaDePalavras.Add("FOTO");
        ListaDePalavras.Add("ABSORVENTE");
    }

    /// <summary>
    /// Checks one submitted answer. An accepted word is upper-cased, scored once and written into
    /// the slots; anything else shows wrong.
    /// </summary>
    public void pegaResposta()
    {
        // Trailing s and space characters are cut before matching, so "Pens" becomes "PEN". A
        // listed word ending in s, such as FLOSS, keeps them.
        iField.text = iField.text.TrimEnd(' ');
        if (!ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd(new char[] { 's', ' ', 'S' }); // para tratar plural
        if (ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
        {
            // Removal is by exact text, so the upper-case entries must equal the ToUpperInvariant
            // form of the input.
            ListaDePalavras.Remove(iField.text.ToUpperInvariant());
            resultadoLista.Add(iField.text.ToUpperInvariant());
            pontos15++;
            iField.text = string.Empty;
            wrong.SetActive(false);
            Text[] camposResposta = { respostas1, respostas2, respostas3, respostas4, respostas5, respostas6, respostas7, respostas8,
                respostas9, respostas10, respostas11, respostas12, respostas13, respostas14, respostas15 };
            // The loop is bounded by both counts, so slots beyond the accepted answers keep their
            // text and answers beyond fifteen are not shown.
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
    /// Shows SetaOK, stops the clock and saves its displayed text under "tempoProv15". While the
    /// score equals the target, Update repeats this call every frame.
    /// </summary>
    public void stopTimer()
    {
        SetaOK.SetActive(true);
        wrong.SetActive(false);
        pauseTimer = true;
        tempoFinal = time;
        timerText15.color = Color.yellow;
        PlayerPrefs.SetString("tempoProv15", timerText15.text);
    }

    // Update is called once per frame
    void Update()
    {
        // Modes 13 and 23 end at 8 points, and any other mode ends at 15.
        if (dificuldade == 13 || dificuldade == 23)
        {
            if (pontos15 == 8)
            {
                timerText15.color = Color.yellow;
                stopTimer();
            }
        }
        else
        {
            if (pontos15 == 15)
            {
                timerText15.color = Color.yellow;
                stopTimer();
            }
        }
        // Each language block also writes "terminouTemp15" on every frame after the round ends.
        if (SetaOK.activeSelf == true && lingua == 100)
        {
            congrats.text = " Congrats!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp15", 15);
        }
        if (SetaOK.activeSelf == true && lingua == 101)
        {
            congrats.text = " Parabéns!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp15", 15);
        }
        if (SetaOK.activeSelf == true && lingua == 102)
        {
            congrats.text = " Congratulazioni!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp15", 15);
        }
        if (!pauseTimer)
        {
            time += Time.deltaTime;
            float minutos = Mathf.Floor(time / 60);
            float segundos = Mathf.Floor(time % 60);
            // For example, time 125.9 gives minutos 2 and segundos 5, shown as "02 : 05 ".
            timerText15.text = string.Format("{0:00} : {1:00} ", minutos, segundos);
        }
    }
}
