/*
 * Runs a timed round in which the player names things found in a hospital. Start resets the round,
 * reads the saved settings, sets the prompt and fills ListaDePalavras with the accepted answers.
 * pegaResposta checks each submitted word against that list. A hit moves the word into
 * resultadoLista, raises pontos3 and redraws the result slots. Update runs every frame: it calls
 * stopTimer once pontos3 reaches the goal, then uses SetaOK's active state as the finished flag
 * that unlocks the next button, and otherwise advances the clock.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System;

public class resp3 : MonoBehaviour
{
    /// <summary>
    /// Holds the typed answer. pegaResposta trims it in place and clears it only after a hit, so
    /// after a miss the player sees the trimmed text.
    /// </summary>
    public InputField iField;
    public Button BtnVolta;
    public Button BtnProxima;
    /// <summary>
    /// Hidden in Start and shown by stopTimer. Update reads its active state as the sign that the
    /// round is over.
    /// </summary>
    public GameObject SetaOK;
    public GameObject wrong;
    public Text painel;
    public Text congrats;

    /// <summary>
    /// Result slots, filled in order from resultadoLista, so slot 1 always shows the first accepted
    /// word.
    /// </summary>
    public Text respostas1; public Text respostas2; public Text respostas3;
    public Text respostas4; public Text respostas5; public Text respostas6;
    public Text respostas7; public Text respostas8; public Text respostas9;
    public Text respostas10; public Text respostas11; public Text respostas12;
    public Text respostas13; public Text respostas14; public Text respostas15;

    int terminou;
    /// <summary>
    /// Language code from the "ling" preference. Only 100, 101 and 102 give a congratulations text
    /// and unlock the next button.
    /// </summary>
    int lingua;
    public int pontos3 = 0;
    public bool pauseTimer = false;
    float minutos;
    float segundos;
    public float tempoFinal;
    public Text timerText3;
    float time;
    /// <summary>
    /// Taken from the "confg" preference. 13 and 14 load the English list and 23 and 24 the
    /// Portuguese one. In Update, 13 and 23 set a goal of 8 answers and every other value sets 15.
    /// </summary>
    public int  dificuldade;


    #region Definindo valores

    List<String> ListaDePalavras = new List<string>();
    List<String> resultadoLista = new List<string>();

    #endregion

    /// <summary>
    /// The four dificuldade checks are independent. A value outside 13, 14, 23 and 24 leaves painel
    /// unchanged and ListaDePalavras empty, so every answer is then marked wrong.
    /// </summary>
    void Start()
    {
        pontos3 = 0;
        BtnVolta.interactable =true; 
        // Stays locked until Update sees SetaOK active.
        BtnProxima.interactable = false;
        SetaOK.SetActive(false);
        wrong.SetActive(false);

        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling"); 


        if (dificuldade == 13)
        {
            painel.text = " 8 things that exist in a HOSPITAL... ";
            listaoDePlavrasEN();
        }

        if (dificuldade == 14)
        {
            painel.text = " 15 things that exist in a HOSPITAL... ";
            listaoDePlavrasEN();
        }

        if (dificuldade == 23)
        {
            painel.text = " 8 coisas que existem em um HOSPITAL... ";
            listaoDePalavrasPTbr();
        }

        if (dificuldade == 24)
        {
            painel.text = " 15 coisas que existem em um HOSPITAL... ";
            listaoDePalavrasPTbr();
        }
    }


    #region Listão com todas as respostas possíveis

    private void listaoDePlavrasEN()
    {
        ListaDePalavras.Add("MEDIC"); ListaDePalavras.Add("DOCTOR"); ListaDePalavras.Add("PATIENT");
        ListaDePalavras.Add("SYRINGE"); ListaDePalavras.Add("MEDICINE"); ListaDePalavras.Add("NURSE");
        ListaDePalavras.Add("NURSERY"); ListaDePalavras.Add("ICU"); ListaDePalavras.Add("STETHOSCOPE");
        ListaDePalavras.Add("MEDICAL COAT"); ListaDePalavras.Add("TOMOGRAPHY"); ListaDePalavras.Add("X-RAY");
        ListaDePalavras.Add("X RAY"); ListaDePalavras.Add("BAD FOOD"); ListaDePalavras.Add("BED"); 
        ListaDePalavras.Add("HOSPITAL BED"); ListaDePalavras.Add("STRETCHER"); ListaDePalavras.Add("HOSPITAL STRETCHER");
        ListaDePalavras.Add("GAUZE"); ListaDePalavras.Add("HEALTH CARE"); ListaDePalavras.Add("PSYCHIATRIC");
        ListaDePalavras.Add("CARDIOLOGY"); ListaDePalavras.Add("DIAGNOSIS"); ListaDePalavras.Add("DISEASE"); 
        ListaDePalavras.Add("INJURY"); ListaDePalavras.Add("TRAUMA"); ListaDePalavras.Add("REHAB");
        ListaDePalavras.Add("REHABILITATION"); ListaDePalavras.Add("INTENSIVE CARE UNIT"); ListaDePalavras.Add("NEONATAL");
        ListaDePalavras.Add("NEUROLOGY"); ListaDePalavras.Add("ONCOLOGY"); ListaDePalavras.Add("OBSTETRIC");
        ListaDePalavras.Add("GYNAECOLOGY"); ListaDePalavras.Add("PHARMACY"); ListaDePalavras.Add("RADIOLOGY");
        ListaDePalavras.Add("PATHOLOGY"); ListaDePalavras.Add("BLOOD"); ListaDePalavras.Add("SILENCE");
        ListaDePalavras.Add("SURGERY");
    }
    private void listaoDePalavrasPTbr()
    {
        ListaDePalavras.Add("MÉDICO"); ListaDePalavras.Add("SERINGA"); ListaDePalavras.Add("REMÉDIO");
        ListaDePalavras.Add("ENFERMEIRO"); ListaDePalavras.Add("ENFERMEIRA"); ListaDePalavras.Add("BERÇÁRIO");
        ListaDePalavras.Add("UTI"); ListaDePalavras.Add("ESTETOSCÓPIO"); ListaDePalavras.Add("PACIENTE");
        ListaDePalavras.Add("TOMOGRAFIA"); ListaDePalavras.Add("RAIO X"); ListaDePalavras.Add("RAIO-X");
        ListaDePalavras.Add("COMIDA RUIM"); ListaDePalavras.Add("JALECO"); ListaDePalavras.Add("CAMA HOSPITALAR");
        ListaDePalavras.Add("CAMA"); ListaDePalavras.Add("MACA"); ListaDePalavras.Add("PRONTO SOCORRO");
        ListaDePalavras.Add("AMBULÂNCIA"); ListaDePalavras.Add("BISTURI"); ListaDePalavras.Add("GAZE");
        ListaDePalavras.Add("MÉDICA"); ListaDePalavras.Add("PEDIATRA"); ListaDePalavras.Add("AMBULATÓRIO");
        ListaDePalavras.Add("CARDIOLOGIA"); ListaDePalavras.Add("NEUROLOGIA"); ListaDePalavras.Add("GINECOLOGIA");
        ListaDePalavras.Add("FARMÁCIA"); ListaDePalavras.Add("RADIOLOGIA"); ListaDePalavras.Add("SANGUE");
        ListaDePalavras.Add("SILÊNCIO"); ListaDePalavras.Add("CIRURGIA");
    }

    #endregion

    public void pegaResposta()
    {
        iField.text = iField.text.TrimEnd(' ');
        // On a miss, a second try strips every trailing s, S and space to accept plurals, so
        // "DISEASES" becomes "DISEASE". The strip is greedy, and only trailing characters are
        // touched, so a leading space still misses.
        if (!ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd('s', ' ', 'S');

        if (ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
        {
            // Stored entries are upper case and Remove compares exactly, so the input is
            // upper-cased to match. The field must still hold the word here, which is why it is
            // cleared only afterwards.
            ListaDePalavras.Remove(iField.text.ToUpperInvariant());
            resultadoLista.Add(iField.text.ToUpperInvariant());

            pontos3++;
            wrong.SetActive(false);
            iField.text = string.Empty;

            // resultados em etapas
            Text[] camposResposta = { respostas1, respostas2, respostas3, respostas4, respostas5, respostas6, respostas7, respostas8,
                respostas9, respostas10, respostas11, respostas12, respostas13, respostas14, respostas15 };
            // Rewrites every filled slot on each hit. The double bound stops at the 15 slots even
            // if more words are accepted.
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

    #region PAUSE TIMER
    /// <summary>
    /// Stores the shown clock text under "tempoProv3". Update calls this on every frame while
    /// pontos3 equals the goal. Because the clock is paused, each call writes the same values.
    /// </summary>
    public void stopTimer()
    {
        SetaOK.SetActive(true);
        wrong.SetActive(false);
        pauseTimer = true;
        tempoFinal = time;
        timerText3.color = Color.yellow;
        PlayerPrefs.SetString("tempoProv3", timerText3.text);
    }
    #endregion


    /// <summary>
    /// The goal check runs before the clock step. On the frame the goal is reached, pauseTimer is
    /// already true, so the saved text is the one drawn on the previous frame and agrees with
    /// tempoFinal.
    /// </summary>
    private void Update()
    {
        if (dificuldade == 13 || dificuldade == 23)
        {
            if (pontos3 == 8)
            {
                timerText3.color = Color.yellow;
                stopTimer();
            }
        }
        else if(pontos3 == 15)
        {
            timerText3.color = Color.yellow;
            stopTimer();
        }

        if (SetaOK.activeSelf && lingua == 100)
        {
            congrats.text = " Congrats!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp3", 3);
        }

        if (SetaOK.activeSelf && lingua == 101)
        {
            congrats.text = " Parabéns!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp3", 3);
        }
        if (SetaOK.activeSelf && lingua == 102)
        {
            congrats.text = " Congratulazioni!!";
            BtnProxima.interactable = true;
            PlayerPrefs.SetInt("terminouTemp3", 3);
        }

        if (pauseTimer == false)
        {
            time = time + Time.deltaTime;
            // For example, time 125.7 gives minutes 2 and seconds 5, shown as "02 : 05 ". Past 99
            // minutes, the minutes field grows to three digits.
            float minutes = Mathf.Floor(time / 60);
            float seconds = Mathf.Floor(time % 60);
            timerText3.text = string.Format("{0:00} : {1:00} ", minutes, seconds);
        }

    }
}
