using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Barbecue stage. Same flow as the other stages, except that the hard goal is checked only for
/// dificuldade 14 or 24.
/// </summary>
public class resp19 : MonoBehaviour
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
    /// Language code from "ling". It selects the congratulation text, and only 100, 101 and 102
    /// unlock the next stage.
    /// </summary>
    private int lingua;
    public int pontos19;    //Variável que conta os acertos

    public bool pauseTimer;             //Usada na macro do temporizador
    private float minutos;
    private float segundos;
    private float fracao;
    public float tempoFinal;            //Usada na macro do temporizador
    public Text timerText19;            //UI cronometro
    private float time;                 //Usada na macro do temporizador

    /// <summary>
    /// 13 and 23 mean easy, 14 and 24 mean hard, with English first and then Portuguese.
    /// </summary>
    public int dificuldade;             ////Escolha do grau de dificuldade

    /// <summary>
    /// Words still available to score, upper case, with an accepted word removed on each hit.
    /// </summary>
    List<string> ListaDePalavras = new List<string>();    //Lista de palavras possíveis
    List<string> resultadoLista = new List<string>();    //Lista de palavras que irão ocupar o espaço nas caixas de respostas

// INICIO
    void Start()
    {
        pontos19 = 0;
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
            painel.text = " 8 things that exist at a BARBECUE... ";
            listaoDePlavrasEN();
        }
        //Dificuldade DIFICIL
        else if (dificuldade == 14)
        {
            painel.text = " 15 things that exist at a BARBECUE... ";
            listaoDePlavrasEN();
        }

        //Idioma PORTUGUES
        //Dificuldade FACIL
        else if (dificuldade == 23)
        {
            painel.text = " 8 coisas que existem em um CHURRASCO... ";
            listaoDePalavrasPTbr();
        }
        //Dificuldade DIFICIL
        else if (dificuldade == 24)
        {
            painel.text = " 15 coisas que existem em um CHURRASCO... ";
            listaoDePalavrasPTbr();
        }

    }

//LISTA DE PALAVRAS
    private void listaoDePlavrasEN()
    {
        ListaDePalavras.Add("MEAT");
        ListaDePalavras.Add("COAL");
        // "COAL" and "CHARCOAL" are separate entries, so both can be scored.
        ListaDePalavras.Add("CHARCOAL");
        ListaDePalavras.Add("SALT");
        ListaDePalavras.Add("COARSE SALT");
        ListaDePalavras.Add("PORK");
        ListaDePalavras.Add("PORK RIB");
        ListaDePalavras.Add("RIB");
        ListaDePalavras.Add("BEEF");
        ListaDePalavras.Add("RED SAUCE");
        ListaDePalavras.Add("WOOD");
        ListaDePalavras.Add("GRILL");
        ListaDePalavras.Add("SMOKE");
        ListaDePalavras.Add("BEER");
        ListaDePalavras.Add("WATER");
        ListaDePalavras.Add("FIRE");
        ListaDePalavras.Add("CORN");
        ListaDePalavras.Add("SAUCE");
        ListaDePalavras.Add("BARBECUE GRILL");
        ListaDePalavras.Add("BARBECUE PIT");
        ListaDePalavras.Add("COOKING TOOL");
        ListaDePalavras.Add("SAUSAGE");
        ListaDePalavras.Add("ICE");
        ListaDePalavras.Add("JUICE");
        ListaDePalavras.Add("BREAD");
        ListaDePalavras.Add("CHEESE");
        ListaDePalavras.Add("CHICKEN");
        ListaDePalavras.Add("CHICKEN WING");
        ListaDePalavras.Add("SWEETCORN");
        ListaDePalavras.Add("VEGETABLE");
        ListaDePalavras.Add("BACON");
        ListaDePalavras.Add("GROUND BEEF");
        ListaDePalavras.Add("GROUND MEAT");
        ListaDePalavras.Add("BURGER");
        ListaDePalavras.Add("FISH");
        ListaDePalavras.Add("STEAK");
        ListaDePalavras.Add("BROCCOLI");
        ListaDePalavras.Add("CARROT");
        // "GRILL" and "GRILLE" are separate entries and each counts once.
        ListaDePalavras.Add("GRILLE");
        ListaDePalavras.Add("FORK");
        ListaDePalavras.Add("KETCHUP");
        ListaDePalavras.Add("TOMATO SAUCE");
    }
//LISTA DE PALAVRAS 2
    private void listaoDePalavrasPTbr()
    {
        ListaDePalavras.Add("CARVÃO");
        ListaDePalavras.Add("SAL");
        ListaDePalavras.Add("SAL GROSSO");
        ListaDePalavras.Add("CARNE");
        ListaDePalavras.Add("PICANHA");
        ListaDePalavras.Add("ESPETINHO");
        ListaDePalavras.Add("LINGUIÇA");
        ListaDePalavras.Add("CHURRASQUEIRA");
        ListaDePalavras.Add("FOGO");
        ListaDePalavras.Add("CERVEJA");
        ListaDePalavras.Add("ÁGUA");
        ListaDePalavras.Add("GELO");
        ListaDePalavras.Add("SUCO");
        ListaDePalavras.Add("ESPETO");
        ListaDePalavras.Add("PÃO");
        ListaDePalavras.Add("PÃO DE ALHO");
        ListaDePalavras.Add("QUEIJO");
        ListaDePalavras.Add("VINAGRETE");
        ListaDePalavras.Add("MILHO");
        ListaDePalavras.Add("CEBOLA");
        ListaDePalavras.Add("MOLHO");
        ListaDePalavras.Add("FAROFA");
        ListaDePalavras.Add("FRANGO");
        ListaDePalavras.Add("BACON");
        ListaDePalavras.Add("COSTELA");
        ListaDePalavras.Add("MAMINHA");
        ListaDePalavras.Add("FILÉ");
        ListaDePalavras.Add("CONTRAFILÉ");
        ListaDePalavras.Add("PALETA");
        ListaDePalavras.Add("SALADA");
        ListaDePalavras.Add("MAIONESE");
        ListaDePalavras.Add("GRELHA");
        ListaDePalavras.Add("ALCATRA");
        ListaDePalavras.Add("CORAÇÃO");
        ListaDePalavras.Add("CORAÇÃO DE FRANGO");
        // Accents are part of the match, because the comparison only ignores case.
        ListaDePalavras.Add("ÁLCOOL");
    }



    /////Verifica se a palavra inserida faz parte da lista de palavras possíveis, se sim ela troca a posição dela de ListaDePalavras para resultadoLista.
    public void pegaResposta()
    {
        // Strips trailing s, S and spaces, so "ribs" becomes "RIB". An entry that ends in S is
        // matched as typed.
        char[] charsToTrim = {'s',' ','S' };
        iField.text = iField.text.TrimEnd(' ');
        if (!ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd(charsToTrim);
        

        // Comparação de maiúsculas e minúsculas
        bool contains = ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase);
        if (contains)
        {
            // Relies on every entry being upper case so that the exact match removes it.
            ListaDePalavras.Remove(iField.text.ToUpperInvariant());
            resultadoLista.Add(iField.text.ToUpperInvariant());
            pontos19++;

            //Limpa o campo para que outra palavra possa ser inserida
            iField.text = string.Empty;

            //Esconde o X de errado
            wrong.SetActive(false);


            // Each box shows the accepted word at its index, in the order the words were typed.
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
        // Update checks whether this arrow is active to unlock the next stage.
        SetaOK.SetActive(true);     //Seta do cacto aparece
        wrong.SetActive(false);     //Esconde o X

        pauseTimer = true;  //Pausa o timer
        tempoFinal = time;  //Armazena o tempo final dentro de tempo final
        timerText19.color = Color.yellow;
        // Saved as formatted text such as "03 : 42 ". Any later comparison with a goal has to
        // parse this text.
        PlayerPrefs.SetString("tempoProv19", timerText19.text); //Trasferindo o tempo final do resp19  para ser testado no final do jogo e comparar com a meta e exibir a mensagem correta

    }

    void Update()
    {

        //// Quando o valor informado(pontos19) atinge o resultado esperado do programa para finalizar a tela carregando o cronômetro

        //Easy
        if (dificuldade == 13 || dificuldade == 23)
        {
            // The stage ends only when the count is exactly 8.
            if (pontos19 == 8)
            {
                timerText19.color = Color.yellow;
                stopTimer();
            }
        }


        //Hard
        if (dificuldade == 14 || dificuldade == 24)
        {
            if (pontos19 == 15)
            {
                timerText19.color = Color.yellow;
                stopTimer();
            }
        }



        // Runs every frame while the arrow is active, setting the text, the button and the saved
        // key again each time.
        if (SetaOK.activeSelf && lingua == 100) // INGLES
        {
            congrats.text = " Congrats!!";
            BtnProxima.interactable = true; //Habilita a seta para a próxima fase
            PlayerPrefs.SetInt("terminouTemp19", 19);
        }
        //PTBR
        if (SetaOK.activeSelf && lingua == 101) 
        {
            congrats.text = " Parabéns!!";
            BtnProxima.interactable = true; //Habilita a seta para a próxima fase
            PlayerPrefs.SetInt("terminouTemp19", 19);
        }
        //IT
        if (SetaOK.activeSelf && lingua == 102) 
        {
            congrats.text = " Congratulazioni!!";
            BtnProxima.interactable = true; //Habilita a seta para a próxima fase
            PlayerPrefs.SetInt("terminouTemp19", 19);
        }





        //Calculo para o relógio.
        if (!pauseTimer)
        {
            // The clock follows game time, so it stops while Time.timeScale is 0.
            time += Time.deltaTime;

            // Example: time 59.4 gives minutes 0 and seconds 59, shown as "00 : 59 ".
            float minutes = Mathf.Floor(time / 60);
            float seconds = Mathf.Floor(time % 60);

            timerText19.text = string.Format("{0:00} : {1:00} ", minutes, seconds);

        }
    }
}
