/*
 * Runs one timed word round on a zoo theme. Start reads the stored "confg" code, which sets the
 * prompt text and loads an English or Portuguese word list. pegaResposta checks each typed answer
 * against that list and shows accepted words in up to fifteen slots. Update ends the round once
 * the score reaches 8 or 15, and it runs the clock. The three share ListaDePalavras, which shrinks
 * as words are accepted, the score pontos14 and the running time. When the round ends, the frozen
 * clock text and a completion marker are saved to PlayerPrefs and BtnProxima is enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class resp14 : MonoBehaviour
{
    /// <summary>
    /// pegaResposta reads this box, rewrites its text while trimming, and clears it after an
    /// accepted word.
    /// </summary>
    public InputField iField;
    public Button BtnVolta;
    public Button BtnProxima;
    /// <summary>
    /// This object being active marks the round as finished. stopTimer turns it on, and Update
    /// reads it every frame to show the congratulation text.
    /// </summary>
    public GameObject SetaOK;
    /// <summary>
    /// Shown when an answer is rejected. It is hidden again by the next accepted answer or when the
    /// round ends.
    /// </summary>
    public GameObject wrong;
    public Text painel;
    public Text congrats;
    /// <summary>
    /// respostas1 to respostas15 show accepted words in the order they were given.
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
    /// Language code read from PlayerPrefs "ling". Values 100, 101 and 102 choose the
    /// congratulation text; any other value shows none and leaves BtnProxima disabled.
    /// </summary>
    private int lingua;
    /// <summary>
    /// Count of accepted answers. Update compares it with the target of 8 or 15.
    /// </summary>
    public int pontos14;

    /// <summary>
    /// stopTimer sets this. Once it is true, Update stops adding frame time, so the shown clock
    /// freezes.
    /// </summary>
    public bool pauseTimer;
    private float minutos;
    private float segundos;
    private float fracao;
    /// <summary>
    /// Raw seconds at the moment stopTimer ran, unlike the formatted text saved to PlayerPrefs.
    /// </summary>
    public float tempoFinal;
    public Text timerText14;
    private float time;

    /// <summary>
    /// Mode code from PlayerPrefs "confg". Codes 13 and 14 load English words and 23 and 24 load
    /// Portuguese. Codes 13 and 23 need 8 answers, and every other value needs 15.
    /// </summary>
    public int dificuldade;

    /// <summary>
    /// Words that are still accepted. Each match is removed, so the same word cannot score twice.
    /// </summary>
    List<string> ListaDePalavras = new List<string>();
    /// <summary>
    /// Accepted words, upper-cased, in answer order.
    /// </summary>
    List<string> resultadoLista = new List<string>();

    // Start is called before the first frame update
    void Start()
    {
        pontos14 = 0;
        BtnVolta.interactable = true;
        BtnProxima.interactable = false;
        SetaOK.SetActive(false);
        wrong.SetActive(false);
        // PlayerPrefs.GetInt returns 0 for a missing key. That matches no branch below, so no list
        // is loaded and every answer is rejected.
        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling");
        if (dificuldade == 13) //Traços Faceis 8 pontos Ingles
        {
            painel.text = " 8 things that exist at the ZOO... ";
            listaoDePlavrasEN();
        }
        else if (dificuldade == 14) //Traços Faceis 15 pontos Ingles
        {
            painel.text = " 15 things that exist at the ZOO... ";
            listaoDePlavrasEN();
        }
        else if (dificuldade == 23) //Traços Faceis 8 pontos Portugues
        {
            painel.text = " 8 coisas que existem em um ZOOLÓGICO... ";
            listaoDePalavrasPTbr();
        }
        else if (dificuldade == 24) //Traços Faceis 15 pontos Portugues
        {
            painel.text = " 15 coisas que existem em um ZOOLÓGICO... ";
            listaoDePalavrasPTbr();
        }
    }

    private void listaoDePlavrasEN()
    {
        // Entries must stay upper case. pegaResposta matches while ignoring case but removes by
        // the exact ToUpperInvariant form.
        ListaDePalavras.Add("LION");
        ListaDePalavras.Add("CHEETAH");
        ListaDePalavras.Add("COUGAR");
        ListaDePalavras.Add("TIGER");
        ListaDePalavras.Add("RED PANDA");
        ListaDePalavras.Add("ELEPHANT");
        ListaDePalavras.Add("GIRAFFE");
        ListaDePalavras.Add("BONGO");
        ListaDePalavras.Add("GAZELLE");
        ListaDePalavras.Add("OSTRICH");
        ListaDePalavras.Add("ZEBRA");
        ListaDePalavras.Add("CAMEL");
        ListaDePalavras.Add("TAMANDUA"); //Tamandua_Bandeira
        ListaDePalavras.Add("OWL");
        ListaDePalavras.Add("SEA LION");
        ListaDePalavras.Add("BEAR");
        ListaDePalavras.Add("POLAR BEAR");
        ListaDePalavras.Add("BLACK BEAR");
        ListaDePalavras.Add("BALD EAGLE");
        ListaDePalavras.Add("RAVEN");
        ListaDePalavras.Add("EAGLE");
        ListaDePalavras.Add("MONKEY");
        // Synonyms are separate entries, so HIPPO and HIPPOPOTAMUS each score once.
        ListaDePalavras.Add("HIPPO"); //Hippopotamus
        ListaDePalavras.Add("HIPPOPOTAMUS"); //Hippopotamus
        ListaDePalavras.Add("CHIMPANZEE");
        ListaDePalavras.Add("GORILLA");
        ListaDePalavras.Add("PENGUIN");
        ListaDePalavras.Add("AFRICAN LION"); //LEAO-DA-ÁFRICA
        ListaDePalavras.Add("LEOPARD");
        ListaDePalavras.Add("SNAKE");
        ListaDePalavras.Add("TURTLE");
        ListaDePalavras.Add("FLAMINGO");
        ListaDePalavras.Add("CROCODILE");
        ListaDePalavras.Add("RHINO");
        ListaDePalavras.Add("RHINOCEROS"); //rhinoceros
        ListaDePalavras.Add("LYNX");
        ListaDePalavras.Add("PUMA");
        ListaDePalavras.Add("JAGUAR");
        ListaDePalavras.Add("KANGAROO");
        ListaDePalavras.Add("WOLF");
        ListaDePalavras.Add("FOOD");
        ListaDePalavras.Add("VET");
        ListaDePalavras.Add("VETERINARY"); 
        ListaDePalavras.Add("FENCE");
    }

    private void listaoDePalavrasPTbr()
    {
        // Ordinal comparison ignores case but not accents, so LEAO typed without the tilde does
        // not match LEÃO.
        ListaDePalavras.Add("LEÃO");
        ListaDePalavras.Add("ELEFANTE");
        ListaDePalavras.Add("GIRAFA");
        ListaDePalavras.Add("COBRA");
        ListaDePalavras.Add("ARARA");
        ListaDePalavras.Add("MACACO");
        ListaDePalavras.Add("ZEBRA");
        ListaDePalavras.Add("URSO"); //Urso_Branco Urso_Negro
        ListaDePalavras.Add("PINGUIN");
        ListaDePalavras.Add("HIPOPÓTAMO");
        ListaDePalavras.Add("TIGRE");
        ListaDePalavras.Add("LEOPARDO");
        ListaDePalavras.Add("LEÃO-MARINHO");
        ListaDePalavras.Add("TARTARUGA");
        ListaDePalavras.Add("CORUJA");
        ListaDePalavras.Add("JACARÉ");
        ListaDePalavras.Add("ARANHA");
        ListaDePalavras.Add("CROCODILO");
        ListaDePalavras.Add("PERERECA");
        ListaDePalavras.Add("CAMELO");
        ListaDePalavras.Add("CHIMPANZÉ");
        ListaDePalavras.Add("JAGUATIRICA");
        ListaDePalavras.Add("LOBO");
        ListaDePalavras.Add("LONTRA");
        ListaDePalavras.Add("AVESTRUZ");
        ListaDePalavras.Add("CÁGADO");
        ListaDePalavras.Add("JABUTI");
        ListaDePalavras.Add("LAGARTO");
        ListaDePalavras.Add("GAMBÁ");
        ListaDePalavras.Add("BUGIO");
        ListaDePalavras.Add("TUCANO");
        ListaDePalavras.Add("DROMEDÁRIO");
        ListaDePalavras.Add("RINOCERONTE");
        ListaDePalavras.Add("ONÇA"); //ONÇA-PINTADA ONÇA-PARDA
        ListaDePalavras.Add("ONÇA-PINTADA");
        ListaDePalavras.Add("BANANA");
        ListaDePalavras.Add("RAÇÃO");
        ListaDePalavras.Add("COMIDA");
        ListaDePalavras.Add("CERCA");
        ListaDePalavras.Add("VETERINÁRIO"); 
    }

    /// <summary>
    /// Handles one submitted answer. For example, "Lions " loses its trailing space and is not
    /// listed, then loses the s and matches LION. It is stored as LION, the score rises by one and
    /// the slots are refreshed. An empty or unlisted answer only shows wrong.
    /// </summary>
    public void pegaResposta()
    {
        iField.text = iField.text.TrimEnd(' ');
        // A word that is listed as typed skips the plural trim, so HIPPOPOTAMUS keeps its final S.
        if (!ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd(new char[] { 's', ' ', 'S' }); // para tratar plural
        if (ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
        {
            // Removing the entry makes a later repeat of this word fail the check above.
            ListaDePalavras.Remove(iField.text.ToUpperInvariant());
            resultadoLista.Add(iField.text.ToUpperInvariant());
            pontos14++;
            iField.text = string.Empty;
            wrong.SetActive(false);
            Text[] camposResposta = { respostas1, respostas2, respostas3, respostas4, respostas5, respostas6, respostas7, respostas8,
                respostas9, respostas10, respostas11, respostas12, respostas13, respostas14, respostas15 };
            // Every slot is rewritten from resultadoLista on each accepted answer. Answers past
            // the fifteenth stay in the list but are not shown.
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
    /// Ends the round: it shows SetaOK, freezes the clock and saves the clock text, such as "01 :
    /// 15 ", under "tempoProv14". Update calls it on every frame while the score equals the target,
    /// so the same text is saved again each time.
    /// </summary>
    public void stopTimer()
    {
        SetaOK.SetActive(true);
        wrong.SetActive(false);
        pauseTimer = true;
        tempoFinal = time;
        timerText14.color = Color.yellow;
        PlayerPrefs.SetString("tempoProv14", timerText14.text);
    }

    // Update is called once per frame
    void Update()
    {
        // Target is 8 for modes 13 and 23 and 15 for any other mode. The check is for equality
        // with the score.
        if (dificuldade == 13 || dificuldade == 23)
        {
            if (pontos14 == 8)
            {
                timerText14.color = Color.yellow;
                stopTimer();
            }
        }
        else
        {
            if (pontos14 == 15)
            {
                timerText14.color = Color.yellow;
                stopTimer();
            }
        }
        // The three blocks differ only in language. They run every frame after the round ends and
        // write "terminouTemp14" again each time.
        if (SetaOK.activeSelf == true && lingua == 100)
        {
            congrats.text = " Congrats!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp14", 14);
        }
        if (SetaOK.activeSelf == true && lingua == 101)
        {
            congrats.text = " Parabéns!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp14", 14);
        }
        if (SetaOK.activeSelf == true && lingua == 102)
        {
            congrats.text = " Congratulazioni!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp14", 14);
        }
        // Example: time 75.4 gives minutos 1 and segundos 15, shown as "01 : 15 ".
        if (!pauseTimer)
        {
            // Time accumulates only while the round is unpaused, so the shown time stays at the
            // value stopTimer saved.
            time += Time.deltaTime;
            float minutos = Mathf.Floor(time / 60);
            float segundos = Mathf.Floor(time % 60);
            timerText14.text = string.Format("{0:00} : {1:00} ", minutos, segundos);
        }
    }
}
