/*
 * Runs a timed round in which the player types things found on a farm. Start reads the stored
 * difficulty and language codes, fills ListaDePalavras with the English or Portuguese word set and
 * shows the prompt. Each submitted answer goes through pegaResposta, which normalizes the text,
 * moves a match from ListaDePalavras to resultadoLista, raises pontos2 and redraws the answer
 * labels. Update runs every frame: it advances the on-screen timer until pauseTimer is set, calls
 * stopTimer once pontos2 reaches the target, and shows the language's congratulation and enables
 * BtnProxima while SetaOK is active. Answers can only score after Start has filled the word list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class resp2 : MonoBehaviour
{
    public InputField iField;
    public Button BtnVolta;
    public Button BtnProxima;
    public GameObject SetaOK;
    public GameObject wrong;
    public Text painel;
    public Text congrats;
    /// <summary>
    /// Fifteen answer labels, filled in order from resultadoLista; a sixteenth or later correct
    /// word still scores but gets no label.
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
    int lingua;
    /// <summary>
    /// Count of accepted answers; Update compares it with exactly 8 or 15, so the round ends at the
    /// moment it equals the target.
    /// </summary>
    public int pontos2;

    /// <summary>
    /// Once true, Update stops adding to time, which freezes the displayed clock; nothing in this
    /// class sets it back to false.
    /// </summary>
    public bool pauseTimer = false;
    float minutos = 0.0F;
    float segundos = 0.0F;
    float fracao = 0.0F;
    public float tempoFinal = 0.0F;
    public Text timerText2;
    /// <summary>
    /// Seconds elapsed in the round, summed from Time.deltaTime on each frame while pauseTimer is
    /// false.
    /// </summary>
    private float time;
    public int dificuldade;

    /// <summary>
    /// Words still accepted as answers; a matched word is removed, so the same word cannot score
    /// twice.
    /// </summary>
    List<string> ListaDePalavras = new List<string>();
    /// <summary>
    /// Accepted answers, upper-cased, in the order they were given; the answer labels are filled
    /// from this list.
    /// </summary>
    List<string> resultadoLista = new List<string>();

    void Start()
    {
        pontos2 = 0;
        BtnVolta.interactable = true;
        BtnProxima.interactable = false;
        SetaOK.SetActive(false);
        wrong.SetActive(false); 


        // Codes 13 and 14 choose the English list and 23 and 24 the Portuguese one; any other
        // value leaves ListaDePalavras empty and painel unchanged, so every answer shows the wrong
        // marker.
        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling");

        if (dificuldade == 13)
        {
            painel.text = " 8 things that exist in a FARM... ";
            listaoDePlavrasEN();
        }
        if (dificuldade == 14)
        {
            painel.text = " 15 things that exist in a FARM... ";
            listaoDePlavrasEN();
        }
        if (dificuldade == 23)
        {
            painel.text = " 8 coisas que existem na FAZENDA... ";
            listaoDePalavrasPTbr();
        }
        if (dificuldade == 24)
        {
            painel.text = " 15 coisas que existem na FAZENDA... ";
            listaoDePalavrasPTbr();
        }
    }

    /// <summary>
    /// Every entry is upper-case, so the Remove call in pegaResposta, which passes the upper-cased
    /// input, finds the entry that Contains matched.
    /// </summary>
    void listaoDePlavrasEN()
    {
        ListaDePalavras.Add("COW");
        ListaDePalavras.Add("HORSE");
        ListaDePalavras.Add("CHICKEN");
        ListaDePalavras.Add("BARN");
        ListaDePalavras.Add("FENCE");
        ListaDePalavras.Add("PIG");
        ListaDePalavras.Add("HAY");
        ListaDePalavras.Add("PLANTATION");
        ListaDePalavras.Add("CARROT");
        ListaDePalavras.Add("FRUIT");
        ListaDePalavras.Add("VEGETABLE");
        ListaDePalavras.Add("TREE");
        ListaDePalavras.Add("LIVESTOCK");
        ListaDePalavras.Add("FOOD");
        ListaDePalavras.Add("BIRD");
        ListaDePalavras.Add("MILK");
        ListaDePalavras.Add("LAKE");
        ListaDePalavras.Add("CORN");
        ListaDePalavras.Add("SHEEP");
        ListaDePalavras.Add("BULL");
        ListaDePalavras.Add("DUCK");
        ListaDePalavras.Add("GOAT");
        ListaDePalavras.Add("ROOSTER");
        ListaDePalavras.Add("GOOSE");
        ListaDePalavras.Add("HEN");
        ListaDePalavras.Add("TURKEY");
        ListaDePalavras.Add("MULE");
        ListaDePalavras.Add("RABBIT");
        ListaDePalavras.Add("HONEY BEE");
        ListaDePalavras.Add("TRACTOR");
        ListaDePalavras.Add("MACHINE");
        ListaDePalavras.Add("CROP");
        ListaDePalavras.Add("HARVEST");
        ListaDePalavras.Add("FLOWERPOT");
        ListaDePalavras.Add("AGRICULTURE");
        ListaDePalavras.Add("AQUACULTURE");
        ListaDePalavras.Add("HYDROPONIC");
        ListaDePalavras.Add("PESTICIDE");
        ListaDePalavras.Add("COTTON");
    }

    /// <summary>
    /// Accented entries work the same way: typing "árvore" upper-cases invariantly to "ÁRVORE",
    /// which is the stored string.
    /// </summary>
    void listaoDePalavrasPTbr()
    {
        ListaDePalavras.Add("VACA");
        ListaDePalavras.Add("CAVALO");
        ListaDePalavras.Add("MATO");
        ListaDePalavras.Add("GRAMA");
        ListaDePalavras.Add("RIO");
        ListaDePalavras.Add("PORCO");
        ListaDePalavras.Add("CACHOEIRA");
        ListaDePalavras.Add("CENOURA");
        ListaDePalavras.Add("FRUTA");
        ListaDePalavras.Add("ÁRVORE");
        ListaDePalavras.Add("GADO");
        ListaDePalavras.Add("GALINHA");
        ListaDePalavras.Add("CELEIRO");
        ListaDePalavras.Add("PÁSSARO");
        ListaDePalavras.Add("LAGO");
        ListaDePalavras.Add("PORTEIRA");
        ListaDePalavras.Add("TRATOR");
        ListaDePalavras.Add("PLANTAÇÃO");
        ListaDePalavras.Add("MILHO");
        ListaDePalavras.Add("FENO");
        ListaDePalavras.Add("RAÇÃO");
        ListaDePalavras.Add("LEITE DE VACA");
        ListaDePalavras.Add("LEITE");
        ListaDePalavras.Add("ABELHA");
        ListaDePalavras.Add("PATO");
        ListaDePalavras.Add("GANSO");
        ListaDePalavras.Add("MULA");
        ListaDePalavras.Add("ÉGUA");
        ListaDePalavras.Add("COELHO");
        ListaDePalavras.Add("CAFÉ");
    }

    /// <summary>
    /// Handles one submitted answer; matching ignores case, trailing spaces and trailing plural
    /// letters.
    /// </summary>
    public void pegaResposta()
    {
        char[] charsToTrim = { 's', ' ', 'S' };
        // Trailing spaces go first and the text is checked unchanged, so a listed word is matched
        // before any letter is stripped.
        iField.text = iField.text.TrimEnd(' ');
        if (!ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd(charsToTrim);

        if (ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
        {
            // List.Remove compares exactly, so the input is upper-cased to equal the stored
            // upper-case entry.
            ListaDePalavras.Remove(iField.text.ToUpperInvariant());
            resultadoLista.Add(iField.text.ToUpperInvariant());
            pontos2 = pontos2 + 1;
            wrong.SetActive(false);

            // The field is cleared only on success; a wrong answer stays in the field so the
            // player can edit it.
            iField.text = string.Empty;

            // All labels are rewritten from resultadoLista on each success; with 3 accepted words,
            // labels 1 to 3 are set and the rest keep their text.
            Text[] respostas = { respostas1, respostas2, respostas3, respostas4, respostas5, respostas6, respostas7, respostas8,
                                 respostas9, respostas10, respostas11, respostas12, respostas13, respostas14, respostas15 };
            for (int i = 0; i < resultadoLista.Count && i < respostas.Length; i++)
            {
                respostas[i].text = resultadoLista[i];
            }

        }
        else
        {
            // A wrong or already-used word only shows the marker; pontos2 and both lists stay
            // unchanged.
            wrong.SetActive(true);
        }
    }

    /// <summary>
    /// Freezes the clock, keeps the elapsed seconds in tempoFinal and stores the displayed time
    /// text under "tempoProv2". Update treats an active SetaOK as the signal that the round is
    /// finished.
    /// </summary>
    public void stopTimer()
    {
        SetaOK.SetActive(true);
        pauseTimer = true;
        tempoFinal = time;
        timerText2.color = Color.yellow;
        PlayerPrefs.SetString("tempoProv2", timerText2.text);
    }

    void Update()
    {
        // Difficulty 13 or 23 ends at 8 answers; every other value, 14 and 24 included, ends at
        // 15. While the count stays at the target, stopTimer runs every frame, but time is frozen,
        // so the same values are stored again.
        if (dificuldade == 13 || dificuldade == 23)
        {
            if (pontos2 == 8)
            {
                timerText2.color = Color.yellow;
                stopTimer();
            }
        }
        else
        {
            if (pontos2 == 15)
            {
                timerText2.color = Color.yellow;
                stopTimer();
            }
        }
        // The language code picks the message: 100 English, 101 Portuguese, 102 Italian. With any
        // other code no message appears and BtnProxima stays disabled. Here & on two bools
        // evaluates both sides and gives the same result as &&.
        if (SetaOK.activeSelf & lingua == 100)
        {
            congrats.text = " Congrats!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp2", 2);
        }
        if (SetaOK.activeSelf & lingua == 101)
        {
            congrats.text = " Parabéns!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp2", 2);
        }
        if (SetaOK.activeSelf & lingua == 102)
        {
            congrats.text = " Congratulazioni!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp2", 2);
        }
        if (pauseTimer == false)
        {
            time = time + Time.deltaTime;

            // Example: time 75.4 gives minutes 1 and seconds 15, which is shown as "01 : 15".
            float minutes = Mathf.Floor(time / 60);
            // Floor drops fractions, so the display advances in whole seconds and time % 60 keeps
            // the seconds between 0 and 59.
            float seconds = Mathf.Floor(time % 60);

            // {0:00} pads to two digits; from 100 minutes on, the minutes show three digits.
            timerText2.text = string.Format("{0:00} : {1:00} ", minutes, seconds);
        }
    }
}
