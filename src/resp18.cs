using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gym stage. Same flow as the supermarket stage, with its own word lists, score field, timer text
/// and PlayerPrefs keys.
/// </summary>
public class resp18 : MonoBehaviour
{
//VARIAVEIS PUBLICAS

    public InputField iField;
    public Button BtnVolta;
    public Button BtnProxima;
    public GameObject SetaOK; //Ganhou
    public GameObject wrong; //Resposta errada

    public Text painel; //PAINEL

    public Text congrats; //PARABENS

    //RESPOSTAS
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

//VARIAVEIS PRIVADAS
    private int terminou;
    /// <summary>
    /// Language code from "ling". Only 100, 101 and 102 unlock the next stage in Update.
    /// </summary>
    private int lingua;
    public int pontos18;    //Variável que conta os acertos

    public bool pauseTimer;             //Usada na macro do temporizador
    private float minutos;
    private float segundos;
    private float fracao;
    public float tempoFinal;            //Usada na macro do temporizador
    public Text timerText18;            //UI cronometro
    private float time;                 //Usada na macro do temporizador

    /// <summary>
    /// 13 and 14 are English easy and hard, 23 and 24 are Portuguese easy and hard. Any other value
    /// loads no words.
    /// </summary>
    public int dificuldade;             ////Escolha do grau de dificuldade

    /// <summary>
    /// Words still available to score. Each accepted word is removed so it cannot be scored again.
    /// </summary>
    List<string> ListaDePalavras = new List<string>();    //Lista de palavras possíveis
    List<string> resultadoLista = new List<string>();    //Lista de palavras que irão ocupar o espaço nas caixas de respostas

// INICIO
    void Start()
    {
        pontos18 = 0;
        BtnVolta.interactable = true;
        BtnProxima.interactable = false;
        SetaOK.SetActive(false); //Desabilitando a seta de ganhou


        wrong.SetActive(false);

//******************* Carrega o Grau de dificuldade selecionada no menu ******************************
        dificuldade = PlayerPrefs.GetInt("confg");
        lingua = PlayerPrefs.GetInt("ling");

        //Idioma INGLES
        //Dificuldade FÁCIL
        if (dificuldade == 13)
        {
            painel.text = " 8 things that exist in a GYM... ";
            listaoDePlavrasEN();
        }
        //Dificuldade DIFICIL
        else if (dificuldade == 14)
        {
            painel.text = " 15 things that exist in a GYM... ";
            listaoDePlavrasEN();
        }

        //Idioma PORTUGUES
        //Dificuldade FACIL
        else if (dificuldade == 23)
        {
            painel.text = " 8 coisas que existem em uma ACADEMIA... ";
            listaoDePalavrasPTbr();
        }
        //Dificuldade DIFICIL
        else if (dificuldade == 24)
        {
            painel.text = " 15 coisas que existem em uma ACADEMIA... ";
            listaoDePalavrasPTbr();
        }

    }

//LISTA DE PALAVRAS
    private void listaoDePlavrasEN()
    {
        // Entries are upper case because the remove step matches the upper-cased input exactly.
        ListaDePalavras.Add("YOGA");
        ListaDePalavras.Add("MMA");
        ListaDePalavras.Add("CYCLE");
        ListaDePalavras.Add("CYCLING");
        // Several entries overlap, such as "PERSONAL" and "PERSONAL TRAINER", or "SWIM" and
        // "SWIMMING". Each is scored as its own word.
        ListaDePalavras.Add("ZUMBA");
        ListaDePalavras.Add("FITNESS");
        ListaDePalavras.Add("KARATE");
        ListaDePalavras.Add("MARTIAL ART");
        ListaDePalavras.Add("MIX MARTIAL ART");
        ListaDePalavras.Add("EXERCISE BIKE");
        ListaDePalavras.Add("PUNCHBAG");
        ListaDePalavras.Add("PUNCHING BAG");
        ListaDePalavras.Add("BENCH");
        ListaDePalavras.Add("BARBELL");
        ListaDePalavras.Add("DUMBBELL");
        ListaDePalavras.Add("TRAMPOLINE");
        ListaDePalavras.Add("TREADMILL");
        ListaDePalavras.Add("WEIGHT");
        ListaDePalavras.Add("ROWING MACHINE");
        ListaDePalavras.Add("SKIPPING ROPE");
        ListaDePalavras.Add("JUMP ROPE");
        ListaDePalavras.Add("MUSIC");
        ListaDePalavras.Add("PERSONAL TRAINER");
        ListaDePalavras.Add("PERSONAL");
        ListaDePalavras.Add("DANCE");
        ListaDePalavras.Add("RECEPTION");
        ListaDePalavras.Add("MIRROR");
        ListaDePalavras.Add("RECEPTIONIST");
        ListaDePalavras.Add("HOSTESS");
        ListaDePalavras.Add("LOCKER ROOM");
        ListaDePalavras.Add("CABINET");
        ListaDePalavras.Add("WATER");
        ListaDePalavras.Add("SNACK BAR");
        ListaDePalavras.Add("VITAMINS");
        ListaDePalavras.Add("SUPPLEMENT");
        ListaDePalavras.Add("FOOD SUPPLEMENT");
        ListaDePalavras.Add("FOOD");
        ListaDePalavras.Add("SWEAT");
        ListaDePalavras.Add("EXERCISE");
        ListaDePalavras.Add("REPETITION");
        // Both spellings are listed, so a hyphenated and a spaced answer each count once.
        ListaDePalavras.Add("JIU-JITSU");
        ListaDePalavras.Add("JIU JITSU");
        ListaDePalavras.Add("STRETCHING");
        ListaDePalavras.Add("SWIMMING");
        ListaDePalavras.Add("SWIM");
        ListaDePalavras.Add("JUICE");
    }
//LISTA DE PALAVRAS 2
    private void listaoDePalavrasPTbr()
    {
        ListaDePalavras.Add("BICICLETA");
        ListaDePalavras.Add("ESTEIRA");
        ListaDePalavras.Add("BICICLETA ERGOMÉTRICA");
        ListaDePalavras.Add("PESO");
        ListaDePalavras.Add("SUPINO");
        ListaDePalavras.Add("LUTA");
        ListaDePalavras.Add("AERÓBICO");
        // Accents must match exactly, because the ordinal comparison only ignores case.
        ListaDePalavras.Add("YOGA");
        ListaDePalavras.Add("PERSONAL");
        ListaDePalavras.Add("PERSONAL TRAINER");
        ListaDePalavras.Add("RECEPÇÃO");
        ListaDePalavras.Add("RECEPCIONISTA");
        ListaDePalavras.Add("MÚSICA");
        ListaDePalavras.Add("VESTIÁRIO");
        ListaDePalavras.Add("SUOR");
        ListaDePalavras.Add("EXERCÍCIO");
        ListaDePalavras.Add("ESPELHO");
        ListaDePalavras.Add("GINÁSTICA");
        ListaDePalavras.Add("ALONGAMENTO");
        ListaDePalavras.Add("TATAME");
        ListaDePalavras.Add("TATÂMI");
        ListaDePalavras.Add("TATAMI");
        ListaDePalavras.Add("LANCHONETE");
        ListaDePalavras.Add("ÁGUA");
        ListaDePalavras.Add("BEBEDOURO");
        ListaDePalavras.Add("JIU-JITSU");
        ListaDePalavras.Add("BOXE");
        ListaDePalavras.Add("NATAÇÃO");
        ListaDePalavras.Add("ESCALADA");
        ListaDePalavras.Add("MMA");
        ListaDePalavras.Add("ZUMBA");
        ListaDePalavras.Add("AXÉ");
        ListaDePalavras.Add("AULA");
        ListaDePalavras.Add("REPETIÇÃO");
        ListaDePalavras.Add("SUCO");
        ListaDePalavras.Add("SUPLEMENTO");


    }



    /////Verifica se a palavra inserida faz parte da lista de palavras possíveis, se sim ela troca a posição dela de ListaDePalavras para resultadoLista.
    public void pegaResposta()
    {
        // Strips any run of trailing s, S and spaces, so "weights" becomes "WEIGHT". A listed word
        // that ends in S, such as FITNESS, is matched as typed.
        char[] charsToTrim = {'s',' ','S' };
        iField.text = iField.text.TrimEnd(' ');
        if (!ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd(charsToTrim);
        

        // Comparação de maiúsculas e minúsculas
        bool contains = ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase);
        if (contains)
        {
            // The upper-cased input matches the stored entry only because every entry is upper
            // case.
            ListaDePalavras.Remove(iField.text.ToUpperInvariant());
            resultadoLista.Add(iField.text.ToUpperInvariant());
            pontos18++;

            //Limpa o campo para que outra palavra possa ser inserida
            iField.text = string.Empty;

            //Esconde o X de errado
            wrong.SetActive(false);


            // Boxes are filled by position in resultadoLista, one box per accepted word in typing
            // order.
            Text[] camposResposta = { respostas1, respostas2, respostas3, respostas4, respostas5, respostas6, respostas7, respostas8,
                respostas9, respostas10, respostas11, respostas12, respostas13, respostas14, respostas15 };
            for (int i = 0; i < camposResposta.Length && i < resultadoLista.Count; i++)
            {
                camposResposta[i].text = resultadoLista[i];
            }
        }
        else
        {
            wrong.SetActive(true); //Mostra o X de errado
        }
    }



    /// <summary>
    /// //Função chamada quando as respostas acertadas atingem o valor máximo
    /// </summary>
    public void stopTimer()
    {
        // The arrow being active is the signal Update uses to show the congratulation and unlock
        // the next stage.
        SetaOK.SetActive(true);     //Seta do cacto aparece
        wrong.SetActive(false);     //Esconde o X

        pauseTimer = true;  //Pausa o timer
        // Keeps the float time. The saved preference below keeps the formatted text instead.
        tempoFinal = time;  //Armazena o tempo final dentro de tempo final
        timerText18.color = Color.yellow;
        // The key ends in the stage number, so each stage keeps its own best time entry.
        PlayerPrefs.SetString("tempoProv18", timerText18.text); //Trasferindo o tempo final do resp18  para ser testado no final do jogo e comparar com a meta e exibir a mensagem correta

    }

    void Update()
    {

        //// Quando o valor informado(pontos18) atinge o resultado esperado do programa para finalizar a tela carregando o cronômetro

        //Easy
        if (dificuldade == 13 || dificuldade == 23)
        {
            // Equality check. The stage ends only when the count is exactly 8, and easy mode takes
            // no more than that.
            if (pontos18 == 8)
            {
                timerText18.color = Color.yellow;
                stopTimer();
            }
        }
        //Hard
        else if (pontos18 == 15)
        {
            timerText18.color = Color.yellow;
            stopTimer();
        }



        // The three language blocks differ only in the text. Each one also saves the stage number
        // as finished.
        if (SetaOK.activeSelf && lingua == 100) // INGLES
        {
            congrats.text = " Congrats!!";
            BtnProxima.interactable = true; //Habilita a seta para a próxima fase
            PlayerPrefs.SetInt("terminouTemp18", 18);
        }
        //PTBR
        if (SetaOK.activeSelf && lingua == 101) 
        {
            congrats.text = " Parabéns!!";
            BtnProxima.interactable = true; //Habilita a seta para a próxima fase
            PlayerPrefs.SetInt("terminouTemp18", 18);
        }
        //IT
        if (SetaOK.activeSelf && lingua == 102) 
        {
            congrats.text = " Congratulazioni!!";
            BtnProxima.interactable = true; //Habilita a seta para a próxima fase
            PlayerPrefs.SetInt("terminouTemp18", 18);
        }





        //Calculo para o relógio.
        if (!pauseTimer)
        {
            // While paused the clock stops adding time, so tempoFinal and the display stay fixed.
            time += Time.deltaTime;

            // Example: time 125.2 gives minutes 2 and seconds 5, shown as "02 : 05 ".
            float minutes = Mathf.Floor(time / 60);
            float seconds = Mathf.Floor(time % 60);

            timerText18.text = string.Format("{0:00} : {1:00} ", minutes, seconds);

        }
    }
}
