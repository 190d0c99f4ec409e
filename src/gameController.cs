/*
 * Runs a number-guessing game. Awake draws the secret number once and shows the prompt. Each text
 * passed to GetInput is parsed and compared with the number, and the result is written to the same
 * Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class gameController : MonoBehaviour
{
    private int num;
    private int countGuesses;

    [SerializeField]
    private InputField input;

    [SerializeField]
    private Text text;

    private void Awake()
    {
        // The int overload of Random.Range excludes the max, so 51 gives the 0 to 50 of the prompt.
        num = Random.Range(0, 51);
        text.text = " Escolha um numero entre 0 e 50";
    }

    public void GetInput(string guess)
    {
        // int.Parse throws on text that is not a whole number; in that case the input field is not
        // cleared.
        CompareGuesses(int.Parse(guess));
        input.text = string.Empty;
    }

    private void CompareGuesses(int guess)
    {
        if (guess == num)
        {

            text.text = "você acertou, o número era " + guess;
        }
        else if (guess < num)
        {
            text.text = "Seu número é menor";
           
        }
        else if (guess > num)
        {
            text.text = " Seu número é maior";
           
        }
    }
}
