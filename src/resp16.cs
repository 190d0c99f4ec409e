/*
 * Runs a timed word round about things found in a bathroom. Start loads an English or Portuguese
 * word list and prompt from the stored "confg" code. pegaResposta scores typed answers that match
 * the list, and Update stops the round at 8 or 15 points while running the clock. Each accepted
 * word leaves ListaDePalavras and is added to resultadoLista, which fills the fifteen answer
 * slots. Finishing saves the frozen clock text and a completion marker to PlayerPrefs and enables
 * BtnProxima.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class resp16 : MonoBehaviour
{
    public InputField iField;
    public Button BtnVolta;
    public Button BtnProxima;
    /// <summary>
    /// Its active state is the finished flag that Update checks each frame.
    /// </summary>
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

    private int terminou;
    /// <summary>
    /// Only 100, 101 and 102 from PlayerPrefs "ling" show a congratulation and enable BtnProxima.
    /// </summary>
    private int lingua;
    public int pontos16;

    /// <summary>
    /// Set by stopTimer to freeze the clock text.
    /// </summary>
    public bool pauseTimer;
    private float minutos;
    private float segundos;
    private float fracao;
    public float tempoFinal;
    public Text timerText16;
    private float time;

    /// <summary>
    /// PlayerPrefs "confg" code: 13 and 14 are English, 23 and 24 Portuguese, and the target is 8
    /// for 13 and 23 and 15 otherwise.
    /// </summary>
    public int dificuldade;

    /// <summary>
    /// Words still open for scoring. A matched word is removed, so a repeat is rejected.
    /// </summary>
    List<string> ListaDePalavras = new List<string>();
    List<string> resultadoLista = new List<string>();

    // Start is called before the first frame update
    void Start()
    {
        pontos16 = 0;
        BtnVolta.interactable = true;
        BtnProxima.interactable = false;
        SetaOK.SetActive(false);
        wrong.SetActive(false);
        // A missing key reads as 0, which loads no list.
        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling");
        if (dificuldade == 13) //Traços Faceis 8 pontos Ingles
        {
            painel.text = " 8 things that exist in a BATHROOM... ";
            listaoDePlavrasEN();
        }
        else if (dificuldade == 14) //Traços Faceis 15 pontos Ingles
        {
            painel.text = " 15 things that exist in a BATHROOM... ";
            listaoDePlavrasEN();
        }
        else if (dificuldade == 23) //Traços Faceis 8 pontos Portugues
        {
            painel.text = " 8 coisas que existem em um BANHEIRO... ";
            listaoDePalavrasPTbr();
        }
        else if (dificuldade == 24) //Traços Faceis 15 pontos Portugues
        {
            painel.text = " 15 coisas que existem em um BANHEIRO... ";
            listaoDePalavrasPTbr();
        }
    }

    private void listaoDePlavrasEN()
    {
        // Short and long forms such as TUB and BATHTUB are separate entries, so each scores.
        ListaDePalavras.Add("BATHTUB");
        ListaDePalavras.Add("TUB");
        ListaDePalavras.Add("SHOWER");
        ListaDePalavras.Add("SHAMPOO");
        ListaDePalavras.Add("CONDITIONER");
        ListaDePalavras.Add("WATER TAP");
        ListaDePalavras.Add("TAP");
        ListaDePalavras.Add("TOILET BOWL");
        ListaDePalavras.Add("PRIVY");
        ListaDePalavras.Add("SINK");
        ListaDePalavras.Add("WASHBASIN");
        ListaDePalavras.Add("MIRROR");
        ListaDePalavras.Add("TRASH");
        ListaDePalavras.Add("GARBAGE");
        ListaDePalavras.Add("TOWEL");
        ListaDePalavras.Add("TOILET PAPER");
        ListaDePalavras.Add("BUMF");
        ListaDePalavras.Add("CARPET");
        ListaDePalavras.Add("SOAP");
        ListaDePalavras.Add("BATH SOAP");
        ListaDePalavras.Add("HAND SOAP");
        ListaDePalavras.Add("TOOTHPASTE");
        ListaDePalavras.Add("TOOTHBRUSH");
        ListaDePalavras.Add("COMB");
        ListaDePalavras.Add("HAIR COMB");
        ListaDePalavras.Add("CABINET");
        ListaDePalavras.Add("BATHROOM BOX");
        ListaDePalavras.Add("BOX");
        ListaDePalavras.Add("TOILET SEAT");
        ListaDePalavras.Add("RUG");
        ListaDePalavras.Add("FLOSS");
        ListaDePalavras.Add("DENTAL FLOSS");
    }

    private void listaoDePalavrasPTbr()
    {
        ListaDePalavras.Add("CHUVEIRO");
        // PRIVADA, VASO and VASO SANITÁRIO are distinct entries, so all three can score.
        ListaDePalavras.Add("PRIVADA");
        ListaDePalavras.Add("VASO SANITÁRIO");
        ListaDePalavras.Add("VASO");
        ListaDePalavras.Add("PIA");
        ListaDePalavras.Add("TORNEIRA");
        ListaDePalavras.Add("ESPELHO");
        ListaDePalavras.Add("CUBA");
        ListaDePalavras.Add("BANHEIRA");
        ListaDePalavras.Add("PAPEL HIGIÊNICO");
        ListaDePalavras.Add("BOX");
        ListaDePalavras.Add("LIXO");
        ListaDePalavras.Add("CESTO DE LIXO");
        ListaDePalavras.Add("DESINFETANTE");
        ListaDePalavras.Add("TOALHA");
        ListaDePalavras.Add("CHUVEIRINHO");
        ListaDePalavras.Add("TOALHA DE ROSTO");
        ListaDePalavras.Add("TAPETE");
        ListaDePalavras.Add("SABONETE");
        ListaDePalavras.Add("PASTA DE DENTE");
        ListaDePalavras.Add("ESCOVA DE DENTE");
        ListaDePalavras.Add("PENTE");
        ListaDePalavras.Add("ESCOVA DE CABELO");
        ListaDePalavras.Add("SHAMPOO");
        ListaDePalavras.Add("CONDICIONADOR");
        ListaDePalavras.Add("ARMÁRIO");
    }

    /// <summary>
    /// Checks one answer. For example, "towels" is not listed, loses its s, matches TOWEL and is
    /// stored as TOWEL. "tubs" becomes TUB the same way.
    /// </summary>
    public void pegaResposta()
    {
        iField.text = iField.text.TrimEnd(' ');
        if (!ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd(new char[] { 's', ' ', 'S' }); // para tratar plural
        if (ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
        {
            // Entries are upper case, so removing the ToUpperInvariant form takes the matched word
            // out.
            ListaDePalavras.Remove(iField.text.ToUpperInvariant());
            resultadoLista.Add(iField.text.ToUpperInvariant());
            pontos16++;
            iField.text = string.Empty;
            wrong.SetActive(false);
            Text[] camposResposta = { respostas1, respostas2, respostas3, respostas4, respostas5, respostas6, respostas7, respostas8,
                respostas9, respostas10, respostas11, respostas12, respostas13, respostas14, respostas15 };
            // All slots are refilled from resultadoLista, up to fifteen.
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
    /// Shows SetaOK, stops the clock and saves its text under "tempoProv16". It runs every frame
    /// while the score equals the target.
    /// </summary>
    public void stopTimer()
    {
        SetaOK.SetActive(true);
        wrong.SetActive(false);
        pauseTimer = true;
        tempoFinal = time;
        timerText16.color = Color.yellow;
        PlayerPrefs.SetString("tempoProv16", timerText16.text);
    }

    // Update is called once per frame
    void Update()
    {
        // Equality with 8 in modes 13 and 23, or with 15 in every other mode, ends the round.
        if (dificuldade == 13 || dificuldade == 23)
        {
            if (pontos16 == 8)
            {
                timerText16.color = Color.yellow;
                stopTimer();
            }
        }
        else
        {
            if (pontos16 == 15)
            {
                timerText16.color = Color.yellow;
                stopTimer();
            }
        }
        // After the round ends, these blocks write "terminouTemp16" on every frame.
        if (SetaOK.activeSelf == true && lingua == 100)
        {
            congrats.text = " Congrats!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp16", 16);
        }
        if (SetaOK.activeSelf == true && lingua == 101)
        {
            congrats.text = " Parabéns!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp16", 16);
        }
        if (SetaOK.activeSelf == true && lingua == 102)
        {
            congrats.text = " Congratulazioni!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp16", 16);
        }
        if (!pauseTimer)
        {
            time += Time.deltaTime;
            float minutos = Mathf.Floor(time / 60);
            float segundos = Mathf.Floor(time % 60);
            // Minutes do not wrap into hours. For example, time 3725 gives minutos 62 and segundos
            // 5, shown as "62 : 05 ".
            timerText16.text = string.Format("{0:00} : {1:00} ", minutos, segundos);
        }
    }
}
