/*
 * Plays the game's scripts through Scene.Command, the same calls the example host makes, and
 * checks the named objects, PlayerPrefs and the recorded errors. xUnit builds a new class instance
 * for each test, so each test gets a new Scene with empty prefs and statics. Jogar plays a whole
 * stage from its own word list, and the other tests build on the menu and achievement scenes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// PlayerPrefs and Time are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each job of the game, played through the host's scene as the start runs it.</summary>
public class JogoTests
{
    /// <summary>
    /// Both strings are complete "load" commands, so they are passed straight to Run.
    /// </summary>
    const string Menu = "load localizations adMobControler comandosJogo";
    const string Conquistas = "load trofeu trofeu1 botoes reset comandosJogo";

    readonly Scene cena = new Scene();

    /// <summary>
    /// Unlike the example host, this never clears cena.Log, so the log holds every line since the
    /// test began.
    /// </summary>
    void Run(params string[] comandos)
    {
        foreach (var comando in comandos)
            cena.Command(comando);
    }

    /// <summary>
    /// Captures what the stubs write to standard output, such as the ad lines; Scene's own Log is
    /// not printed. The previous writer is restored even if a command throws.
    /// </summary>
    string Console_(params string[] comandos)
    {
        var antes = Console.Out;
        var saida = new StringWriter();
        Console.SetOut(saida);
        try { Run(comandos); }
        finally { Console.SetOut(antes); }
        return saida.ToString();
    }

    List<string> Palavras(int fase)
    {
        // Reads the private ListaDePalavras field of the script named "resp" plus the stage
        // number. If the field is missing, GetField returns null and GetValue throws.
        var script = cena.Get<MonoBehaviour>("resp" + fase);
        var campo = script.GetType().GetField("ListaDePalavras", BindingFlags.Instance | BindingFlags.NonPublic);
        return (List<string>)campo.GetValue(script);
    }

    /// <summary>Plays stage N up to its target with words of its own list.</summary>
    void Jogar(int fase, int alvo)
    {
        var nome = "resp" + fase;
        // The stage is loaded with dicas and comandosJogo next to it, as in the game.
        Run($"load {nome} dicas comandosJogo");
        // Words listed once, those that end in S first.
        var palavras = Palavras(fase).GroupBy(p => p).Where(g => g.Count() == 1).Select(g => g.Key)
            .Where(p => p == p.ToUpper()).OrderBy(p => !p.EndsWith("S")).Take(alvo).ToList();
        Assert.Equal(alvo, palavras.Count);
        var errado = cena.Get<GameObject>(nome + ".wrong");
        // Each round checks two wrong answers: the first round uses "XYZW", and later rounds reuse
        // the word accepted just before.
        for (int i = 0; i < alvo; i++)
        {
            // An unlisted answer, then a repeated one, shows the wrong marker.
            Run("type " + (i == 0 ? "XYZW" : palavras[i - 1]), "pegaResposta");
            Assert.True(errado.activeSelf);
            // Case is ignored and a trailing s and spaces are cut, but a listed final S stays.
            Run("type " + palavras[i].ToLower() + (palavras[i].EndsWith("S") ? " " : "s "), "pegaResposta", "frame 1");
            Assert.False(errado.activeSelf);
            Assert.Equal("", cena.Get<InputField>(nome + ".iField").text);
            Assert.Equal(palavras[i], cena.Get<Text>(nome + ".respostas" + (i + 1)).text);
        }
        // No script may throw at any point while the stage is played.
        Assert.Empty(cena.Errors);
    }

    /// <summary>
    /// Case 1 chooses English through the difficulty dropdown and expects ling 100 and confg 13.
    /// Case 2 chooses Portuguese through the dificuldadeInsano event and expects ling 101 and confg
    /// 24.
    /// </summary>
    [Theory]
    [InlineData(1, "Dropdown_DifChanged 1", 100, 13, "Select difficulty")]
    [InlineData(2, "dificuldadeInsano", 101, 24, "Selecione a dificuldade")]
    public void Menu_saves_language_and_difficulty(int idioma, string dificuldade, int ling, int confg, string primeira)
    {
        Run(Menu);
        var listaDif = cena.Get<Dropdown>("localizations.DropdownDIF");
        var play = cena.Get<Button>("localizations.BtnPlay");
        Assert.Equal(new[] { "Select Language", "English", "Português" }, cena.Get<Dropdown>("localizations.dropdown").options);
        Assert.False(listaDif.gameObject.activeSelf);
        Assert.False(play.gameObject.activeSelf);

        // Index 0 is the "Select Language" placeholder, so after a frame ling reads 0 and the
        // difficulty list stays hidden.
        Run("Dropdown_IndexChanged 0", "frame");
        Assert.Equal(0, PlayerPrefs.GetInt("ling"));
        Assert.False(listaDif.gameObject.activeSelf);

        // Difficulty index 2 is sent first, then each case's own choice is applied after it.
        Run("Dropdown_IndexChanged " + idioma, "Dropdown_DifChanged 2", dificuldade);
        Assert.True(listaDif.gameObject.activeSelf);
        Assert.Equal(3, listaDif.options.Count);
        Assert.Equal(primeira, listaDif.options[0]);
        Assert.True(play.gameObject.activeSelf);
        // The saved values are read only after a frame has run.
        Run("frame");
        Assert.Equal(ling, PlayerPrefs.GetInt("ling"));
        Assert.Equal(confg, PlayerPrefs.GetInt("confg"));
    }

    public static IEnumerable<object[]> Fases => Enumerable.Range(1, 21).Select(n => new object[] { n });

    /// <summary>
    /// Each stage is paired with both languages, which gives 42 cases.
    /// </summary>
    public static IEnumerable<object[]> FasesEIdiomas => Fases.SelectMany(f => new[] { new[] { f[0], true }, new[] { f[0], false } });

    [Theory]
    [MemberData(nameof(FasesEIdiomas))]
    public void Round_finishes_at_its_target(int fase, bool ingles)
    {
        // English in Berserk, Portuguese in Normal.
        var alvo = ingles ? 15 : 8;
        // The target matches what each language and difficulty asks for: 15 words in English, 8 in
        // Portuguese.
        Run(Menu, "Dropdown_IndexChanged " + (ingles ? 1 : 2), "Dropdown_DifChanged " + (ingles ? 2 : 1), "frame");
        Jogar(fase, alvo);

        var nome = "resp" + fase;
        // Stage 1's timer field is "timerText", and stage N's is "timerTextN": stage 3 uses
        // "resp3.timerText3".
        var relogio = cena.Get<Text>(nome + ".timerText" + (fase == 1 ? "" : fase));
        Assert.StartsWith(ingles ? " 15 things" : " 8 coisas", cena.Get<Text>(nome + ".painel").text);
        // After one one-second frame per word, the timer shows the target minus one: a target of 8
        // gives "00 : 07 ".
        Assert.Equal($"00 : {alvo - 1:00} ", relogio.text);
        // Thirty more seconds leave the text unchanged, which shows the timer has stopped at the
        // finish.
        Run("frame 30");
        Assert.Equal($"00 : {alvo - 1:00} ", relogio.text);
        Assert.Equal(Color.yellow, relogio.color);
        Assert.True(cena.Get<GameObject>(nome + ".SetaOK").activeSelf);
        Assert.True(cena.Get<Button>(nome + ".BtnProxima").interactable);
        Assert.Equal(ingles ? " Congrats!!" : " Parabéns!!", cena.Get<Text>(nome + ".congrats").text);
        Assert.Equal(relogio.text, PlayerPrefs.GetString("tempoProv" + fase));
        // Stage 1 keeps its finish under "terminouTemp" and stage N under "terminouTempN", each
        // holding the stage number.
        Assert.Equal(fase, PlayerPrefs.GetInt(fase == 1 ? "terminouTemp" : "terminouTemp" + fase));
    }

    [Theory]
    [MemberData(nameof(Fases))]
    public void Round_with_an_unknown_confg_loads_no_words(int fase)
    {
        // Saves a confg value that neither menu case saves, then loads the stage by itself.
        PlayerPrefs.SetInt("confg", 33);
        Run($"load resp{fase}");
        Assert.Empty(Palavras(fase));
        Assert.Equal("", cena.Get<Text>($"resp{fase}.painel").text);
    }

    [Fact]
    public void Hints_are_written_in_the_saved_language()
    {
        // GetMethods returns the public methods, so the count takes in only the hints whose names
        // start with "dica".
        var metodos = typeof(dicas).GetMethods().Where(m => m.Name.StartsWith("dica")).Select(m => m.Name).ToList();
        Assert.Equal(16, metodos.Count);
        var textos = new HashSet<string>();
        // Each language code reloads the scene so that the saved value is read again.
        foreach (var ling in new[] { 100, 102, 101 })
        {
            PlayerPrefs.SetInt("ling", ling);
            Run("load resp1 dicas comandosJogo");
            foreach (var metodo in metodos)
            {
                Run(metodo);
                textos.Add(cena.Get<Text>("dicas.textodica").text);
            }
        }
        // Every hint has its own text in each language.
        Assert.Equal(48, textos.Count);
        // The loop ends with ling 101, which the menu test pairs with Portuguese, so the
        // Portuguese text is expected.
        Run("dicaPraia1");
        Assert.Equal("Aproxime-as do ouvido e ouvirá o som do mar.", cena.Get<Text>("dicas.textodica").text);
    }

    [Fact]
    public void Achievements_show_the_finished_stages_with_their_times()
    {
        // English at Normal gives the target of 8 that Jogar is called with, so each finished
        // stage's time is "00 : 07 ".
        Run(Menu, "Dropdown_IndexChanged 1", "dificuldadeNormal", "frame");
        Jogar(1, 8);
        Jogar(12, 8);
        Run(Conquistas);
        for (int fase = 1; fase <= 21; fase++)
        {
            // Stages 1 to 11 are on trofeu and 12 to 21 on trofeu1. Stage 1's trophy field has no
            // number.
            var script = fase <= 11 ? "trofeu" : "trofeu1";
            var finalizada = fase == 1 || fase == 12;
            Assert.Equal(finalizada, cena.Get<GameObject>($"{script}.trofeuInicio{(fase == 1 ? "" : fase)}").activeSelf);
            Assert.Equal(finalizada ? "00 : 07 " : "", cena.Get<Text>($"{script}.textoTempo{fase}").text);
        }
        Assert.Equal("RESET ACHIEVEMENTS", cena.Get<Text>("botoes.textoReset").text);
        Assert.Equal("NEXT PAGE", cena.Get<Text>("botoes.textoProxima").text);
    }

    [Fact]
    public void Reset_deletes_the_achievements()
    {
        Run(Menu, "Dropdown_IndexChanged 2", "dificuldadeNormal", "frame");
        Jogar(2, 8);
        Run(Conquistas);
        Assert.True(cena.Get<GameObject>("trofeu.trofeuInicio2").activeSelf);
        Assert.Equal("APAGAR CONQUISTAS", cena.Get<Text>("botoes.textoReset").text);

        // After the reset, the scene is reloaded, and the saved language is expected to read 0 as
        // well.
        Run("resetPontos", Conquistas);
        Assert.False(cena.Get<GameObject>("trofeu.trofeuInicio2").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("ling"));
    }

    [Fact]
    public void Interstitial_is_shown_once_loaded()
    {
        var saida = Console_(Conquistas, "ShowInterstitial");
        Assert.Contains("ad: interstitial YOUR_AD_UNIT_ID loaded", saida);
        Assert.Contains("ad: interstitial YOUR_AD_UNIT_ID shown", saida);
    }

    [Fact]
    public void Ads_start_once_and_their_holder_is_kept()
    {
        var saida = Console_(Menu);
        Assert.Contains("ad: banner YOUR_AD_UNIT_ID shown at Bottom", saida);
        Assert.Contains("ad: interstitial YOUR_AD_UNIT_ID loaded", saida);
        var primeiro = cena.Get<adMobControler>("adMobControler");

        // The copy in the new scene goes without asking for ads again.
        Assert.DoesNotContain("ad:", Console_("load adMobControler gameController"));
        // The log still holds this line because Run never clears it.
        Assert.Contains("adMobControler: destroyed", cena.Log);
        // The destroyed copy's objects were removed, so Get's last match is the kept original.
        Assert.Same(primeiro, cena.Get<adMobControler>("adMobControler"));
    }

    [Fact]
    public void Scene_change_loads_the_named_scene()
    {
        // The event's argument becomes the scene string, which Load splits into the two script
        // names.
        Run("load comandosJogo", "CarregaCena gameController teste2a");
        Assert.Contains("scene: gameController teste2a", cena.Log);
        Assert.Equal(" Escolha um numero entre 0 e 50", cena.Get<Text>("gameController.text").text);
        Assert.False(cena.Get<GameObject>("teste2a.SetaOK").activeSelf);
    }

    [Fact]
    public void Guessing_game_is_played_to_the_number()
    {
        Run("load gameController");
        var texto = cena.Get<Text>("gameController.text");
        // A binary search over 0 to 50: six guesses suffice, since each answer roughly halves the
        // range (51, 25, 12, 6, 3, 1). "menor" raises the lower bound and "maior" lowers the upper
        // one.
        int menor = 0, maior = 50;
        for (int i = 0; i < 6 && !texto.text.Contains("acertou"); i++)
        {
            var palpite = (menor + maior) / 2;
            Run("type " + palpite, "GetInput " + palpite);
            Assert.Equal("", cena.Get<InputField>("gameController.input").text);
            if (texto.text.Contains("menor"))
                menor = palpite + 1;
            else if (texto.text.Contains("maior"))
                maior = palpite - 1;
        }
        Assert.StartsWith("você acertou, o número era ", texto.text);

        // A FormatException in Errors must come from inside the script, because a failed
        // conversion in Enviar is only logged. The field keeps the text that was typed.
        Run("type abc", "GetInput abc");
        Assert.IsType<FormatException>(Assert.Single(cena.Errors));
        Assert.Equal("abc", cena.Get<InputField>("gameController.input").text);
    }

    [Fact]
    public void Letters_test_takes_A_to_L()
    {
        Run("load teste2a", "type a", "MyFunction");
        Assert.Equal("A", cena.Get<Text>("teste2a.respostas1").text);
        Assert.True(cena.Get<GameObject>("teste2a.SetaOK").activeSelf);

        Run("type a", "MyFunction");
        Assert.True(cena.Get<GameObject>("teste2a.wrong").activeSelf);

        // The letters b to k fill slots 2 to 11, and Ptas is still 0 after a frame.
        foreach (var letra in "bcdefghijk")
            Run("type " + letra, "MyFunction");
        Run("frame");
        Assert.Equal(0, PlayerPrefs.GetInt("Ptas"));
        // The twelfth letter, L, completes the test, and Ptas is then expected to hold 28.
        Run("type L", "MyFunction", "frame");
        Assert.Equal("L", cena.Get<Text>("teste2a.respostas12").text);
        Assert.Equal(28, PlayerPrefs.GetInt("Ptas"));
        Assert.Empty(cena.Errors);
    }
}
