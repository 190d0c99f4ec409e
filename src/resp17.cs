using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Screen controller for one stage. The player types words, and each accepted word fills the next
/// answer box. Reaching the goal stops the clock, stores the time and unlocks the next stage.
/// </summary>
public class resp17 : MonoBehaviour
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
    /// Language code read from "ling". Only 100, 101 and 102 pick a congratulation text, so any
    /// other value leaves the stage finished but the next button locked.
    /// </summary>
    private int lingua;
    /// <summary>
    /// Counts accepted words. Update compares it with exactly 8 or 15, so it must grow by one per
    /// accepted word.
    /// </summary>
    public int pontos17;    //Variável que conta os acertos

    public bool pauseTimer;             //Usada na macro do temporizador
    /// <summary>
    /// minutos, segundos and fracao are never read or written here. The clock uses the locals in
    /// Update instead.
    /// </summary>
    private float minutos;
    private float segundos;
    private float fracao;
    public float tempoFinal;            //Usada na macro do temporizador
    public Text timerText17;            //UI cronometro
    /// <summary>
    /// Seconds elapsed since the screen started, summed from Time.deltaTime until pauseTimer is
    /// set.
    /// </summary>
    private float time;                 //Usada na macro do temporizador

    /// <summary>
    /// Encodes both language and difficulty: 13 and 14 are English easy and hard, 23 and 24 are
    /// Portuguese easy and hard.
    /// </summary>
    public int dificuldade;             ////Escolha do grau de dificuldade

    /// <summary>
    /// Words the player can still score. An accepted word is removed from here, so the same word is
    /// not counted twice, even when it is listed twice.
    /// </summary>
    List<string> ListaDePalavras = new List<string>();    //Lista de palavras possíveis
    /// <summary>
    /// Accepted words in the order they were typed. Index i feeds answer box i + 1.
    /// </summary>
    List<string> resultadoLista = new List<string>();    //Lista de palavras que irão ocupar o espaço nas caixas de respostas

// INICIO
    void Start()
    {
        pontos17 = 0;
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
            // The panel text and the word list follow dificuldade, not lingua. Any other value
            // loads no list, and every word is then shown as wrong.
            painel.text = " 8 things that exist at a SUPER MARKET... ";
            listaoDePlavrasEN();
        }
        //Dificuldade DIFICIL
        else if (dificuldade == 14)
        {
            painel.text = " 15 things that exist at a SUPER MARKET... ";
            listaoDePlavrasEN();
        }

        //Idioma PORTUGUES
        //Dificuldade FACIL
        else if (dificuldade == 23)
        {
            painel.text = " 8 coisas que existem em um SUPER MERCADO... ";
            listaoDePalavrasPTbr();
        }
        //Dificuldade DIFICIL
        else if (dificuldade == 24)
        {
            painel.text = " 15 coisas que existem em um SUPER MERCADO... ";
            listaoDePalavrasPTbr();
        }

    }

//LISTA DE PALAVRAS
    private void listaoDePlavrasEN()
    {
        // Entries are stored in upper case because pegaResposta removes the typed word after
        // calling ToUpper on it. Remove is case sensitive, so a mixed-case entry would match but
        // never leave the list.
        ListaDePalavras.Add("CART");
        ListaDePalavras.Add("CASHIER");
        ListaDePalavras.Add("TOILET PAPER");
        ListaDePalavras.Add("SALE");
        ListaDePalavras.Add("PRICE");
        ListaDePalavras.Add("COUPONS");
        ListaDePalavras.Add("CLOTH");
        ListaDePalavras.Add("FOOD");
        ListaDePalavras.Add("CART");
        ListaDePalavras.Add("ATTENDANT");
        ListaDePalavras.Add("ELECTRONIC");
        ListaDePalavras.Add("HOUSEHOLD APPLIANCE");
        ListaDePalavras.Add("FLOWER");
        ListaDePalavras.Add("FRUIT");
        ListaDePalavras.Add("FROZEN FOOD");
        ListaDePalavras.Add("MEAT");
        ListaDePalavras.Add("APPLE");
        ListaDePalavras.Add("SOAP");
        ListaDePalavras.Add("SODA");
        ListaDePalavras.Add("EMPLOYEE");
        ListaDePalavras.Add("CHECK OUT COUNTER");
        ListaDePalavras.Add("FRESH");
        ListaDePalavras.Add("FRESH PRODUCE");
        ListaDePalavras.Add("PHOTO CENTER");
        ListaDePalavras.Add("DELI MEAT");
        ListaDePalavras.Add("CHECKOUT");
        ListaDePalavras.Add("MC DONALD");
        ListaDePalavras.Add("BURGER KING");
        ListaDePalavras.Add("PHARMACY");
        ListaDePalavras.Add("CUSTOMER");
        ListaDePalavras.Add("GOOD");
        ListaDePalavras.Add("CHECKOUT CASHIER");
        ListaDePalavras.Add("QUEUE");
        ListaDePalavras.Add("FRESH");
        ListaDePalavras.Add("SHELF");
        ListaDePalavras.Add("RACK");
        ListaDePalavras.Add("CABINET");
        ListaDePalavras.Add("BEVERAGE");
        ListaDePalavras.Add("CORRIDOR");
        ListaDePalavras.Add("KIOSK");
        ListaDePalavras.Add("FOOD CHAIN");
        ListaDePalavras.Add("VITAMINS");
        ListaDePalavras.Add("ORANGE JUICE");
        ListaDePalavras.Add("CHOCOLATE");
        ListaDePalavras.Add("JUICE");
        ListaDePalavras.Add("EGG");
        ListaDePalavras.Add("ONION");
        ListaDePalavras.Add("SUGAR");
        ListaDePalavras.Add("BREAD");
        ListaDePalavras.Add("FLOUR");
        ListaDePalavras.Add("BEER");
        ListaDePalavras.Add("WINE");
        ListaDePalavras.Add("BUTTER");
    }
//LISTA DE PALAVRAS 2
    private void listaoDePalavrasPTbr()
    {
        // Entries keep their accents. The comparison is ordinal, so "MACA" does not match "MAÇÃ".
        ListaDePalavras.Add("CARRINHO");
        ListaDePalavras.Add("CAIXA");
        ListaDePalavras.Add("PRODUTO");
        ListaDePalavras.Add("PRAÇA DE ALIMENTAÇÃO");
        ListaDePalavras.Add("CARRINHO");
        ListaDePalavras.Add("PROMOÇÃO");
        ListaDePalavras.Add("FLOR");
        ListaDePalavras.Add("FRUTA");
        ListaDePalavras.Add("REFRIGERANTE");
        ListaDePalavras.Add("SABÃO EM PÓ");
        ListaDePalavras.Add("ARROZ");
        ListaDePalavras.Add("FEIJÃO");
        ListaDePalavras.Add("LEITE");
        ListaDePalavras.Add("DOCE");
        ListaDePalavras.Add("ATENDENTE");
        ListaDePalavras.Add("LEGUME");
        ListaDePalavras.Add("CARNE");
        ListaDePalavras.Add("BANANA");
        ListaDePalavras.Add("MAÇÃ");
        ListaDePalavras.Add("ALFACE");
        ListaDePalavras.Add("CERVEJA");
        ListaDePalavras.Add("FARINHA");
        ListaDePalavras.Add("CORREDOR");
        ListaDePalavras.Add("CONGELADO");
        ListaDePalavras.Add("IOGURTE");
        ListaDePalavras.Add("LATICÍNIO");
        ListaDePalavras.Add("POSTO");
        ListaDePalavras.Add("POSTO DE GASOLINA");
        ListaDePalavras.Add("SABONETE");
        ListaDePalavras.Add("LOTÉRICA");
        ListaDePalavras.Add("ELETRÔNICO");
        ListaDePalavras.Add("ELETRODOMÉSTICO");
        ListaDePalavras.Add("FRALDA");
        ListaDePalavras.Add("VEGETAL");
        ListaDePalavras.Add("OVO");
        ListaDePalavras.Add("CEBOLA");
        ListaDePalavras.Add("FARINHA");
        ListaDePalavras.Add("PÃO");
        ListaDePalavras.Add("SUCO");
        ListaDePalavras.Add("MANTEIGA");


    }



    /////Verifica se a palavra inserida faz parte da lista de palavras possíveis, se sim ela troca a posição dela de ListaDePalavras para resultadoLista.
    public void pegaResposta()
    {
        // Trailing 's', 'S' and spaces are all stripped, in any order and any number, unless the
        // word is listed as typed. For example, "apples  " becomes "apple", "vitamins" stays.
        char[] charsToTrim = {'s',' ','S' };
        // The trimmed text is written back into the field, so a rejected word stays on screen
        // without its trailing s.
        iField.text = iField.text.TrimEnd(' ');
        if (!ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
            iField.text = iField.text.TrimEnd(charsToTrim);
        

        // Comparação de maiúsculas e minúsculas
        bool contains = ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase);
        if (contains)
        {
            // Every equal entry is taken out, so a word listed twice does not score again.
            ListaDePalavras.RemoveAll(p => p == iField.text.ToUpperInvariant());
            resultadoLista.Add(iField.text.ToUpperInvariant());
            // Incremented before the boxes are filled. Update reads this count on the next frame
            // to decide whether the stage is done.
            pontos17++;

            //Limpa o campo para que outra palavra possa ser inserida
            iField.text = string.Empty;

            //Esconde o X de errado
            wrong.SetActive(false);


            // The boxes are filled from resultadoLista on every accepted word, so box order
            // always follows the order of answers.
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
        SetaOK.SetActive(true);     //Seta do cacto aparece
        wrong.SetActive(false);     //Esconde o X

        // Set before tempoFinal is read, so the value stored is the last time Update shown.
        pauseTimer = true;  //Pausa o timer
        tempoFinal = time;  //Armazena o tempo final dentro de tempo final
        timerText17.color = Color.yellow;
        // Stores the formatted text, for example "01 : 16 ", not the float. Anything that compares
        // it with a goal has to parse this format.
        PlayerPrefs.SetString("tempoProv17", timerText17.text); //Trasferindo o tempo final do resp17  para ser testado no final do jogo e comparar com a meta e exibir a mensagem correta

    }

    void Update()
    {

        //// Quando o valor informado(pontos17) atinge o resultado esperado do programa para finalizar a tela carregando o cronômetro

        //Easy
        if (dificuldade == 13 || dificuldade == 23)
        {
            // Uses equality, not >=, so the stage ends only when the count is exactly 8.
            if (pontos17 == 8)
            {
                timerText17.color = Color.yellow;
                stopTimer();
            }
        }
        //Hard
        else if (pontos17 == 15)
        {
            timerText17.color = Color.yellow;
            stopTimer();
        }



        // Runs every frame once the arrow is active, so the text, the button and the saved key are
        // set again each frame.
        if (SetaOK.activeSelf && lingua == 100) // INGLES
        {
            congrats.text = " Congrats!!";
            BtnProxima.interactable = true; //Habilita a seta para a próxima fase
            // The stored value is the stage number. It is saved only when lingua is 100, 101 or
            // 102.
            PlayerPrefs.SetInt("terminouTemp17", 17);
        }
        //PTBR
        if (SetaOK.activeSelf && lingua == 101) 
        {
            congrats.text = " Parabéns!!";
            BtnProxima.interactable = true; //Habilita a seta para a próxima fase
            PlayerPrefs.SetInt("terminouTemp17", 17);
        }
        //IT
        if (SetaOK.activeSelf && lingua == 102) 
        {
            congrats.text = " Congratulazioni!!";
            BtnProxima.interactable = true; //Habilita a seta para a próxima fase
            PlayerPrefs.SetInt("terminouTemp17", 17);
        }





        //Calculo para o relógio.
        if (!pauseTimer)
        {
            // Adding frame deltas makes the clock follow game time, so it also stops whenever
            // Time.timeScale is 0.
            time += Time.deltaTime;

            // Example: time 75.6 gives minutes 1 and seconds 15, so the display reads "01 : 15 ".
            float minutes = Mathf.Floor(time / 60);
            float seconds = Mathf.Floor(time % 60);

            timerText17.text = string.Format("{0:00} : {1:00} ", minutes, seconds);

        }
    }
}
