/*
 * Runs a simple answer-checking exercise. Start fills ListaDePalavras with the twelve letters A to
 * L. MyFunction scores the InputField text when it matches a remaining letter, ignoring case. An
 * accepted letter is removed, appended to resultadoLista and shown in the next of twelve answer
 * slots, and SetaOK appears after every accepted answer. Update stores 28 under "Ptas" once all
 * twelve letters are answered.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using UnityEngine.SceneManagement;

public class teste2a : MonoBehaviour
{
    public InputField iField;
    public Button BtnVolta;
    public Button BtnProxima;
    public GameObject SetaOK;
    public GameObject wrong;
    public int tamanho;
    /// <summary>
    /// Count of accepted answers; Update compares it with 12, the size of the starting list.
    /// </summary>
    public int pontos1 = 0;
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


    /// <summary>
    /// Letters not yet answered, stored in upper case so the removal in MyFunction finds them.
    /// </summary>
    private List<string> ListaDePalavras = new List<string>();
    private List<string> resultadoLista = new List<string>();

    void Start()
    {
        pontos1 = 0;
        SetaOK.SetActive(false);
        wrong.SetActive(false);
        BtnVolta.interactable = true;
        BtnProxima.interactable = false;
        ListaDePalavras.Add("A");
        ListaDePalavras.Add("B");
        ListaDePalavras.Add("C");
        ListaDePalavras.Add("D");
        ListaDePalavras.Add("E");
        ListaDePalavras.Add("F");
        ListaDePalavras.Add("G");
        ListaDePalavras.Add("H");
        ListaDePalavras.Add("I");
        ListaDePalavras.Add("J");
        ListaDePalavras.Add("K");
        ListaDePalavras.Add("L");


         
    }

    public void MyFunction()
    {

        // No trimming happens here, so "a " with a trailing space is rejected.
        if (ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
        {
            // Removing the letter keeps it from scoring twice. The field is not cleared, so
            // submitting the same text again shows the wrong marker.
            ListaDePalavras.Remove(iField.text.ToUpperInvariant());

            resultadoLista.Add(iField.text.ToUpperInvariant());
            pontos1++;

            // Print the list.
            Text[] camposResposta = { respostas1, respostas2, respostas3, respostas4, respostas5, respostas6, respostas7, respostas8,
                respostas9, respostas10, respostas11, respostas12 };
            // Slots are refilled from resultadoLista in entry order on every hit.
            for (int i = 0; i < camposResposta.Length && i < resultadoLista.Count; i++)
            {
                camposResposta[i].text = resultadoLista[i];
            }
            SetaOK.SetActive(true);
            wrong.SetActive(false);
        }
        else
        {
            wrong.SetActive(true);
        }
    }




    void Update()
    {

        if (pontos1 == 12)
        {
            // Runs on every frame while pontos1 is 12, writing the same value each time.
            PlayerPrefs.SetInt("Ptas", 28);
        }
    }
}
