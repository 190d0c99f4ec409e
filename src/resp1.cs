/*
 * Runs one timed word round about the beach. Start reads the language and the "confg" code from
 * PlayerPrefs, sets the prompt and fills the list of accepted words. pegaResposta checks each
 * typed answer against that list, moves a hit into the list of found words and redraws them.
 * Update advances the clock and calls stopTimer once the score reaches the target for the level.
 * After that it enables the next button and saves a completion flag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;

public class resp1 : MonoBehaviour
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
	/// Number of accepted answers. Update compares it with 8 or 15 to end the round.
	/// </summary>
	public int pontos1;
	public int difEling;

	/// <summary>
	/// Set by stopTimer. While it is true, the clock text stops changing.
	/// </summary>
	public bool pauseTimer;
	float minutos;
	float segundos;
	public float tempoFinal;
	public Text timerText;
	/// <summary>
	/// Seconds counted so far, summed from frame deltas.
	/// </summary>
	float time;

	/// <summary>
	/// Words still accepted. A hit is removed from here, so it cannot score twice.
	/// </summary>
	List<string> ListaDePalavras = new List<string>();
	/// <summary>
	/// Found words, in upper case, in the order they were typed.
	/// </summary>
	List<string> resultadoLista = new List<string>();

	//Nivel de dificuldade
	public int dificuldade;

	
	



	// Use this for initialization
	void Start()
	{
		pontos1 = 0;
		difEling = 0;
		BtnVolta.interactable = true;
		BtnProxima.interactable = false;
		SetaOK.SetActive(false);
		wrong.SetActive(false);



		lingua = PlayerPrefs.GetInt("ling");
		// Codes 13 and 14 mean English and 23 and 24 mean Portuguese. The second digit selects the
		// target of 8 or 15. For any other code no list is loaded, so every answer shows the wrong
		// marker.
		dificuldade = PlayerPrefs.GetInt("confg");

		//Normal INGLES = 13
		if (dificuldade == 13)
		{
			painel.text = " 8 things that exist at the BEACH... ";
			listaoDePlavrasEN();

		}
		//Dificil ENGLISH = 14
		else if (dificuldade == 14)
		{
			painel.text = " 15 things that exist at the BEACH... ";
			listaoDePlavrasEN();

		}
		//Normal PORTUGUES =	23
		else if (dificuldade == 23)
		{
			painel.text = " 8 coisas que existem na PRAIA... ";
			listaoDePalavrasPTbr();

		}
		//Dificil PORTUGUÊS = 24
		else if (dificuldade == 24)
		{
			painel.text = " 15 coisas que existem na PRAIA... ";
			listaoDePalavrasPTbr();

		}



	}


	/// <summary>
	/// Both levels of a language share this list; only the target count differs. Entries are upper
	/// case because a hit is removed by its upper-cased form.
	/// </summary>
	void listaoDePlavrasEN()
	{
		ListaDePalavras.Add("OCEAN");
		ListaDePalavras.Add("JELLYFISH");
		ListaDePalavras.Add("SUN");
		ListaDePalavras.Add("SAND");
		ListaDePalavras.Add("SHELL");
		ListaDePalavras.Add("LIFEGUARD");
		ListaDePalavras.Add("SEA");
		ListaDePalavras.Add("DECKCHAIR");
		ListaDePalavras.Add("PARASOL");
		ListaDePalavras.Add("FLIP FLOP");
		ListaDePalavras.Add("WAVE");
		ListaDePalavras.Add("WIND");
		ListaDePalavras.Add("SHARK");
		ListaDePalavras.Add("SURF");
		ListaDePalavras.Add("BOAT");
		ListaDePalavras.Add("PALMTREE");
		ListaDePalavras.Add("COCONUT");
		ListaDePalavras.Add("FISHERMAN");
		ListaDePalavras.Add("BEACHFRONT");
		ListaDePalavras.Add("JETSKY");
		ListaDePalavras.Add("FISH");
		ListaDePalavras.Add("ICE CREAM");
		ListaDePalavras.Add("TOWEL");
		ListaDePalavras.Add("PIER");
		ListaDePalavras.Add("SURFBOARD");
		ListaDePalavras.Add("JET SKI");
		ListaDePalavras.Add("JETSKI");
		ListaDePalavras.Add("SUNSCREEN");
		ListaDePalavras.Add("LIP BALM");
		ListaDePalavras.Add("SUN BLOCKING");
		ListaDePalavras.Add("SUN-BLOCKING");
		ListaDePalavras.Add("HAT");
		ListaDePalavras.Add("SNACK");
		ListaDePalavras.Add("BIKINI");
		ListaDePalavras.Add("SWIMSUIT");
		ListaDePalavras.Add("BATHING SUIT");

	}

	/// <summary>
	/// Portuguese list, loaded for codes 23 and 24. Accented entries still match lower-case typing,
	/// because the ignore-case comparison also folds accented letters.
	/// </summary>
	void listaoDePalavrasPTbr()
	{
		ListaDePalavras.Add("MAR");
		ListaDePalavras.Add("MARESIA");
		ListaDePalavras.Add("SOL");
		ListaDePalavras.Add("AREIA");
		ListaDePalavras.Add("CONCHA");
		ListaDePalavras.Add("OCEANO");
		ListaDePalavras.Add("SALVA-VIDA");
		ListaDePalavras.Add("ONDA");
		ListaDePalavras.Add("BANHISTA");
		ListaDePalavras.Add("SURFISTA");
		ListaDePalavras.Add("PESCADOR");
		ListaDePalavras.Add("ILHA");
		ListaDePalavras.Add("BARCO");
		ListaDePalavras.Add("VENTO");
		ListaDePalavras.Add("ORLA");
		ListaDePalavras.Add("LUAU");
		ListaDePalavras.Add("ÁGUA-VIVA");
		ListaDePalavras.Add("PALMEIRA");
		ListaDePalavras.Add("CÔCO");
		ListaDePalavras.Add("PEIXE");
		ListaDePalavras.Add("TUBARÃO");
		ListaDePalavras.Add("GUARDA-SOL");
		ListaDePalavras.Add("COQUEIRO");
		ListaDePalavras.Add("SORVETE");
		ListaDePalavras.Add("MILHO");
		ListaDePalavras.Add("BARRACA");
		ListaDePalavras.Add("PIER");
		ListaDePalavras.Add("PRANCHA");
		ListaDePalavras.Add("PRANCHA DE SURF");
		ListaDePalavras.Add("JETSKI");
		ListaDePalavras.Add("JET SKI");
		ListaDePalavras.Add("CHAPÉU");
		ListaDePalavras.Add("SUNGA");
		ListaDePalavras.Add("BIKINI");
		ListaDePalavras.Add("MAIÔ");
		ListaDePalavras.Add("SAÍDA DE PRAIA");

    }


	public void pegaResposta()
	{
		//trim retira caractere no final da frase
		iField.text = iField.text.TrimEnd(' ');
		// Trailing s and S letters are cut only if the answer is still unknown. For example,
		// "Sharks " becomes "Shark", while a listed word that ends in s is matched before anything
		// is cut.
		if (!ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
			iField.text = iField.text.TrimEnd('s', ' ', 'S');

		//verifica se a palavra utilizada está em OrdinalIgnoreCase(maiuscula e minuscula)
		if (ListaDePalavras.Contains(iField.text, StringComparer.OrdinalIgnoreCase))
		{
			//palavra correta

			resultadoLista.Add(iField.text.ToUpperInvariant());
			// Remove deletes the first exact match. This works because the list entries are upper
			// case and the text has just been upper-cased.
			ListaDePalavras.Remove(iField.text.ToUpperInvariant());

			// The score rises only on a hit. A wrong answer keeps the text in the field and turns
			// on the wrong marker.
			pontos1 = pontos1 + 1;
			wrong.SetActive(false);
			iField.text = string.Empty;
			// All found words are redrawn from the first field each time. Past the fifteenth hit,
			// words still score but get no field.
			Text[] camposResposta = { respostas1, respostas2, respostas3, respostas4, respostas5, respostas6, respostas7, respostas8,
				respostas9, respostas10, respostas11, respostas12, respostas13, respostas14, respostas15 };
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

	public void stopTimer()
	{
		SetaOK.SetActive(true);
		wrong.SetActive(false);
		pauseTimer = true;
		// tempoFinal keeps the raw seconds, while PlayerPrefs receives the formatted clock text.
		tempoFinal = time;
		PlayerPrefs.SetString("tempoProv1", timerText.text);
	}




	// Update is called once per frame
	void Update()
	{
		// Codes 13 and 23 need 8 hits; every other code, including 0, needs 15. These checks run
		// every frame, so stopTimer repeats while the score equals the target.
		if (dificuldade == 13 || dificuldade == 23)
		{
			if (pontos1 == 8)
			{
				timerText.color = Color.yellow;
				stopTimer();
			}
		}
		else
		{
			if (pontos1 == 15)
			{
				timerText.color = Color.yellow;
				stopTimer();
			}
		}

		// Once the done marker is on, these checks repeat every frame, rewriting the same text and
		// flag.
		if (SetaOK.activeSelf && lingua == 100)
		{
			congrats.text = " Congrats!!";
			BtnProxima.interactable = true;
			PlayerPrefs.SetInt("terminouTemp", 1);
		}
		if (SetaOK.activeSelf && lingua == 101)
		{
			congrats.text = " Parabéns!!";
			BtnProxima.interactable = true;
			PlayerPrefs.SetInt("terminouTemp", 1);
		}
		if (SetaOK.activeSelf && lingua == 102)
		{
			congrats.text = " Congratulazioni!!";
			BtnProxima.interactable = true;
			PlayerPrefs.SetInt("terminouTemp", 1);
		}

		//Contador
		if (!pauseTimer)
		{
			// Adds up the frame times only while the round is running.
			time += Time.deltaTime;

			// For example, time 125.7 gives minutes 2 and seconds 5, shown as "02 : 05".
			float minutos = Mathf.Floor(time / 60);
			float segundos = Mathf.Floor(time % 60);

			timerText.text = string.Format("{0:00} : {1:00} ", minutos, segundos);
		}






	}






}
