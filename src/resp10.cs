/*
 * Runs a timed word round about an Italian restaurant. Start loads the level code and the language
 * from PlayerPrefs and chooses the prompt and word list. pegaResposta accepts a typed word found
 * in the list, removes all of its copies and lists it on screen. Update counts time and freezes
 * the clock when the score reaches 8 or 15. It then enables the next button and stores the
 * "terminouTemp10" flag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;

public class resp10 : MonoBehaviour
{

	public InputField iField;
	public Button BtnVolta;
	public Button BtnProxima;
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
	int terminou;
	int lingua;
	/// <summary>
	/// Accepted answers, compared every frame with the target for the level.
	/// </summary>
	public int pontos10;
	// Cronômetro
	public bool pauseTimer;
	float minutos;
	float segundos;
	float fracao;
	public float tempoFinal;
	/// <summary>
	/// Clock display. stopTimer saves its text under "tempoProv10".
	/// </summary>
	public Text timerText10;
	/// <summary>
	/// Seconds counted so far, summed from frame deltas while the clock runs.
	/// </summary>
	float time;

	/// <summary>
	/// Words still accepted. Entries are upper case, because a hit is removed by comparing against
	/// its upper-cased form.
	/// </summary>
	List<string> ListaDePalavras = new List<string>();
	/// <summary>
	/// Found words in the order they were typed, shown in the answer fields.
	/// </summary>
	List<string> resultadoLista = new List<string>();

	//Nivel de dificuldade dos niveis
	public int dificuldade;
	
    //Coloca as listas de palavras:
	void Start()
	{
		pontos10 = 0;
		BtnVolta.interactable = true;
		BtnProxima.interactable = false;
		SetaOK.SetActive(false);
		wrong.SetActive(false);
		// The tens digit is the language (1 English, 2 Portuguese) and the units digit the level
		// (3 for 8 words, 4 for 15). Any other code loads no words, so nothing typed can score.
		dificuldade = PlayerPrefs.GetInt("confg");
		lingua = PlayerPrefs.GetInt("ling");
		
		
		//dificuldade Normal INGLES = 13
		if (dificuldade == 13)
		{
			painel.text = " 8 things that exist at an ITALIAN RESTAURANT... ";
			listaoDePlavrasEN();

		}
		//dificuldade Alta = 14 - INGLES
		else if (dificuldade == 14)
		{
			painel.text = " 15 things that exist at an ITALIAN RESTAURANT... ";
			listaoDePlavrasEN();

		}
		//dificuldade Normal = 23 - PORTUGUES
		else if (dificuldade == 23)
		{
			painel.text = " 8 coisas que existem em um RESTAURANTE ITALIANO... ";
			listaoDePalavrasPTbr();

		}
		//dificuldatade Alta = 24 - PORTUGUÊS
		else if (dificuldade == 24)
		{
			painel.text = " 15 coisas que existem em um RESTAURANTE ITALIANO... ";
			listaoDePalavrasPTbr();

		}

	}

    //Armazena as palavras que estão na fase em Inglês
	void listaoDePlavrasEN()
	{
		// A correct answer removes every matching entry, so a repeated word scores once.
		ListaDePalavras.Add("MACARRONI");
		ListaDePalavras.Add("PASTA");
		ListaDePalavras.Add("SPAGHETTI");
		ListaDePalavras.Add("SAUCE");
		ListaDePalavras.Add("TOMATO SAUCE");
		ListaDePalavras.Add("WINE");
		ListaDePalavras.Add("TARANTELLA");
		ListaDePalavras.Add("LASAGNA");
		ListaDePalavras.Add("PANINI");
		ListaDePalavras.Add("MUSIC");
		ListaDePalavras.Add("PIZZA");
		ListaDePalavras.Add("CHEESE");
		ListaDePalavras.Add("TABLE CLOTH");
		ListaDePalavras.Add("TOMATOES");
		ListaDePalavras.Add("COFFEE");
		ListaDePalavras.Add("ESPRESSO");
		ListaDePalavras.Add("OLIVE OIL");
		ListaDePalavras.Add("PESTO");
		ListaDePalavras.Add("PENNE");
		ListaDePalavras.Add("LASAGNE");
		ListaDePalavras.Add("RAVIOLI");
		ListaDePalavras.Add("PEPPERONI");
		ListaDePalavras.Add("FORK");
		ListaDePalavras.Add("PLATE");
		ListaDePalavras.Add("DISH");
		ListaDePalavras.Add("PINE NUTS");
		ListaDePalavras.Add("BASIL");
		ListaDePalavras.Add("MOB");
		ListaDePalavras.Add("MAFIA");
		ListaDePalavras.Add("SODA");
		ListaDePalavras.Add("JUICE");
		ListaDePalavras.Add("PAPPARDELLE");
		ListaDePalavras.Add("ANGEL HAIR");
		ListaDePalavras.Add("GNOCCHI");
		ListaDePalavras.Add("SHELL");
		ListaDePalavras.Add("FISH");
		ListaDePalavras.Add("BREAD");
		ListaDePalavras.Add("ANTIPASTO");

	}
	//Armazena as palavras que estão na fase em Português
	void listaoDePalavrasPTbr()
	{
		// Portuguese list, loaded for codes 23 and 24.
		ListaDePalavras.Add("MASSA");
		ListaDePalavras.Add("PASTA");
		ListaDePalavras.Add("SPAGHETTI");
		ListaDePalavras.Add("MOLHO");
		ListaDePalavras.Add("MOLHO DE TOMATE");
		ListaDePalavras.Add("VINHO");
		ListaDePalavras.Add("TARANTELLA");
		ListaDePalavras.Add("LASANHA");
		ListaDePalavras.Add("MÚSICA");
		ListaDePalavras.Add("PIZZA");
		ListaDePalavras.Add("MÁFIA");
		ListaDePalavras.Add("RAVIOLI");
		ListaDePalavras.Add("AZEITE");
		ListaDePalavras.Add("CAFÉ");
		ListaDePalavras.Add("PESTO");
		ListaDePalavras.Add("TOMATE");
		// "AZEITE" appears twice, but it scores once.
		ListaDePalavras.Add("AZEITE");
		ListaDePalavras.Add("TOALHA XADREZ");
		ListaDePalavras.Add("SUCO");
		ListaDePalavras.Add("REFRIGERANTE");
		ListaDePalavras.Add("MACARRÃO");
		ListaDePalavras.Add("FRUTOS DO MAR");
		ListaDePalavras.Add("PEIXE");
		ListaDePalavras.Add("PÃO");
		ListaDePalavras.Add("PÃO ITALIANO");
		ListaDePalavras.Add("PIMENTA");
		ListaDePalavras.Add("FRIOS");
		ListaDePalavras.Add("ANTEPASTO");
	}

    //Função que pega a resposta dentro da lista inicial de palavras e coloca no painel
	public void pegaResposta()
	{
		//Trim retira caractere no final da frase
		iField.text = iField.text.TrimEnd(' ');
		// Trailing s and S letters are cut only after the plain answer fails. For example,
		// "pizzas" becomes "pizza", while a listed word such as "TOMATOES" matches before any cut.
		if (!ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
			iField.text = iField.text.TrimEnd('s', ' ', 'S');

		//Verifica se a palavra utilizada está em OrdinalIgnoreCase(maiuscula e minuscula)
		if (ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
		{
			//palavra correta

			ListaDePalavras.RemoveAll(p => p == iField.text.ToUpperInvariant());
			// Stored upper-cased, so "Pizza" and "PIZZA" show the same way in the fields.
			resultadoLista.Add(iField.text.ToUpperInvariant());
			pontos10 = pontos10 + 1;
			iField.text = string.Empty;
			wrong.SetActive(false);
			// The fields are refilled from the start on every hit. Once more than fifteen words
			// are found, the extra ones score but are not shown.
			Text[] camposResposta = { respostas1, respostas2, respostas3, respostas4, respostas5, respostas6, respostas7, respostas8,
				respostas9, respostas10, respostas11, respostas12, respostas13, respostas14, respostas15 };
			for (int i = 0; i < camposResposta.Length && i < resultadoLista.Count; i++)
			{
				camposResposta[i].text = resultadoLista[i];
			}


		}
		else
		{
			// A miss leaves the typed text in the field and keeps the score unchanged.
			wrong.SetActive(true);

		}


	}


	/// <summary>
	/// Shows the done marker, freezes the clock and saves its text. Update calls this every frame
	/// while the score equals the target, but the frozen text makes each save identical.
	/// </summary>
	public void stopTimer()
	{
		SetaOK.SetActive(true);
		wrong.SetActive(false);
		pauseTimer = true;
		tempoFinal = time;
		timerText10.color = Color.yellow;
		PlayerPrefs.SetString("tempoProv10", timerText10.text);

	}


	// Update is called once per frame
	void Update()
	{
		
		// Codes 13 and 23 end the round at 8 hits; every other code waits for 15.
		if (dificuldade == 13 || dificuldade == 23)
		{
			if (pontos10 == 8)
			{
				timerText10.color = Color.yellow;
				stopTimer();
			}
		}
		else
		{
			if (pontos10 == 15)
			{
				timerText10.color = Color.yellow;
				stopTimer();
			}
		}

		// Each check repeats every frame once the marker is shown, so the flag and caption are
		// rewritten with the same values.
		if (SetaOK.activeSelf == true && lingua == 100)
		{
			congrats.text = " Congrats!!";
			BtnProxima.interactable = true;
			PlayerPrefs.SetInt("terminouTemp10", 10);
		}
		if (SetaOK.activeSelf == true && lingua == 101)
		{
			congrats.text = " Parabéns!!";
			BtnProxima.interactable = true;
			PlayerPrefs.SetInt("terminouTemp10", 10);
		}
		if (SetaOK.activeSelf == true && lingua == 102)
		{
			congrats.text = " Congratulazioni!!";
			BtnProxima.interactable = true;
			PlayerPrefs.SetInt("terminouTemp10", 10);
		}


		//Contador
		if (!pauseTimer)
		{
			time += Time.deltaTime;

			// For example, 600 seconds gives 10 minutes and 0 seconds, shown as "10 : 00 ".
			float minutos = Mathf.Floor(time / 60);
			float segundos = Mathf.Floor(time % 60);

			timerText10.text = string.Format("{0:00} : {1:00} ", minutos, segundos);
		}

	}

}
