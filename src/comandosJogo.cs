using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class comandosJogo : MonoBehaviour
{

    /// <summary>
    /// Loads a scene by name; the name must be in the build settings or the load fails at runtime.
    /// </summary>
    public void CarregaCena(string nomeCena)
    {
        SceneManager.LoadScene(nomeCena); //Carrega a fase com base com o nome.
    }




    // Use this for initialization
    void Start()
    {

    }
}
