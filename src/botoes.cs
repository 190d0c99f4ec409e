/*
 * Sets the captions of three buttons from the saved language code when the scene starts. Any code
 * other than 100, 101 or 102 leaves them as they are.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class botoes : MonoBehaviour
{
    public int lingua;
    public Text textoReset;
    public Text textoVoltar;
    public Text textoProxima;
    // Use this for initialization
    void Start()
    {

        lingua = 0;
        // GetInt returns 0 when no "ling" key is saved. In that case no branch below matches, and
        // the three texts keep the captions the scene gave them.
        lingua = PlayerPrefs.GetInt("ling");

        if (lingua == 100)
        {
            textoReset.text = "RESET ACHIEVEMENTS";
            textoVoltar.text = "BACK";
            textoProxima.text = "NEXT PAGE";
        }
        else if (lingua == 101)
        {
            textoReset.text = "APAGAR CONQUISTAS";
            textoVoltar.text = "VOLTAR";
            textoProxima.text = "PRÓXIMA PÁGINA";
        }
        else if (lingua == 102)
        {
            textoReset.text = " RESET RISULTATO";
            textoVoltar.text = "TORNARE";
            textoProxima.text = "PROSSIMA PAGINA";
        }
    }



    // Update is called once per frame
    void Update()
    {

    }



}
