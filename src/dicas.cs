/*
 * Shows a hint sentence in one of three languages. Start reads the language code once from
 * PlayerPrefs. Each public hint method then writes a fixed sentence for that code into one shared
 * Text. The methods take no arguments, so each can be bound to a UI event on its own, and they
 * come in pairs, two per theme. Any code other than 100 (English), 101 (Portuguese) or 102
 * (Italian) makes every method leave the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class dicas : MonoBehaviour

{
    /// <summary>
    /// Every hint method writes here, so a new hint replaces the one shown before.
    /// </summary>
    public Text textodica;
    /// <summary>
    /// Holds the inspector value until Start overwrites it, so a hint method called before Start
    /// compares against that value instead.
    /// </summary>
    public int lingua;

    // Use this for initialization
    void Start()
    {
        // Read only here, so a language saved while this component runs is not picked up until a
        // new instance starts.
        lingua = PlayerPrefs.GetInt("ling");
    }

    /// <summary>
    /// First beach hint. Like every method below, it tests lingua against 100, 101 and 102 in turn
    /// and writes the one matching sentence.
    /// </summary>
    public void dicaPraia1()
    {
        if (lingua == 100)
        {
            textodica.text = "Bring it close to your ear and you will hear the sound of the sea.";
        }
        else if (lingua == 101)
        {
            textodica.text = "Aproxime-as do ouvido e ouvirá o som do mar.";
        }
        else if (lingua == 102)
        {
            textodica.text = "vicino al vostro orecchio e sentire il rumore del mare.";
        }

    }
    /// <summary>
    /// Second beach hint. It uses the same three-way test, with a different sentence for each
    /// language.
    /// </summary>
    public void dicaPraia2()
    {
        if (lingua == 100)
        {
            textodica.text = "It's in the sky...";
        }
        else if (lingua == 101)
        {
            textodica.text = "Está no céu...";
        }
        else if (lingua == 102)
        {
            textodica.text = "E' in cielo...";
        }
    }
    /// <summary>
    /// First farm hint. It writes nothing for an unknown language code.
    /// </summary>
    public void dicaFazenda1()
    {
        if (lingua == 100)
        {
            textodica.text = "It's the fundation of the diet for all grazing animals.";
        }
        else if (lingua == 101)
        {
            textodica.text = "É parte fundamental da dieta de animais que pastam.";
        }
        else if (lingua == 102)
        {
            textodica.text = "E 'il fondamento della dieta per tutti gli animali al pascolo.";
        }

    }
    /// <summary>
    /// Second farm hint, for the same theme as the method above.
    /// </summary>
    public void dicaFazenda2()
    {
        if (lingua == 100)
        {
            textodica.text = "Commonly used for storing grain, straw or for livestocks.";
        }
        else if (lingua == 101)
        {
            textodica.text = "Normalmente é usado para guardar grãos, palha e até alguns animais.";
        }
        else if (lingua == 102)
        {
            textodica.text = "Comunemente utilizzato per deposito di grano, paglia o per bestiami.";
        }
    }
    /// <summary>
    /// First hospital hint.
    /// </summary>
    public void dicaHospital1()
    {
        if (lingua == 100)
        {
            textodica.text = "Wear white clothes.";
        }
        else if (lingua == 101)
        {
            textodica.text = "Usam roupa branca.";
        }
        else if (lingua == 102)
        {
            textodica.text = "Indossano abiti bianchi.";
        }
    }
    /// <summary>
    /// Second hospital hint. It replaces whatever hint is currently shown.
    /// </summary>
    public void dicaHospital2()
    {
        if (lingua == 100)
        {
            textodica.text = "It comes in several forms: Liquid, tablet ...";
        }
        else if (lingua == 101)
        {
            textodica.text = "Existem em vários estilos: Líquido, comprimido...";
        }
        else if (lingua == 102)
        {
            textodica.text = "Esiste in varie forme: Liquido, tablet...";
        }
    }
    /// <summary>
    /// First circus hint.
    /// </summary>
    public void dicaCirco1()
    {
        if (lingua == 100)
        {
            textodica.text = "Usually you stay inside of it ...";
        }
        else if (lingua == 101)
        {
            textodica.text = "Geralmente, você fica dentro...";
        }
        else if (lingua == 102)
        {
            textodica.text = "Di solito, si arriva all'interno...";
        }
    }
    /// <summary>
    /// Second circus hint.
    /// </summary>
    public void dicaCirco2()
    {
        if (lingua == 100)
        {
            textodica.text = "Have great skills...";
        }
        else if (lingua == 101)
        {
            textodica.text = "Possuem grandes habilidades...";
        }
        else if (lingua == 102)
        {
            textodica.text = "Hanno grandi capacità...";
        }
    }
    /// <summary>
    /// First kitchen hint.
    /// </summary>
    public void dicaCozinha1()
    {
        if (lingua == 100)
        {
            textodica.text = "Whitout one, there would not be a kitchen...";
        }
        else if (lingua == 101)
        {
            textodica.text = "Sem uma não seria uma cozinha...";
        }
        else if (lingua == 102)
        {
            textodica.text = "Senza, non serebbe una cucina completa...";
        }
    }
    /// <summary>
    /// Second kitchen hint.
    /// </summary>
    public void dicaCozinha2()
    {
        if (lingua == 100)
        {
            textodica.text = "It is usually heaped up and dirty...";
        }
        else if (lingua == 101)
        {
            textodica.text = "Geralmente fica amontoada e suja...";
        }
        else if (lingua == 102)
        {
            textodica.text = "Di solito, era spesso affollata e sporca...";
        }
    }
    /// <summary>
    /// First cemetery hint.
    /// </summary>
    public void dicaCemita1()
    {
        if (lingua == 100)
        {
            textodica.text = "It is noble and has different sizes...";
        }
        else if (lingua == 101)
        {
            textodica.text = "É imponente e possui vários tamanhos...";
        }
        else if (lingua == 102)
        {
            textodica.text = "E 'nobile e ha diverse dimensioni...";
        }
    }
    /// <summary>
    /// Second cemetery hint.
    /// </summary>
    public void dicaCemita2()
    {
        if (lingua == 100)
        {
            textodica.text = "Celebrates someone's memory...";
        }
        else if (lingua == 101)
        {
            textodica.text = "Celebra a memória de alguém...";
        }
        else if (lingua == 102)
        {
            textodica.text = "Celebra la memoria di qualcuno...";
        }
    }
    /// <summary>
    /// First car hint.
    /// </summary>
    public void dicaCar1()
    {
        if (lingua == 100)
        {
            textodica.text = "Used mainly during the night...";
        }
        else if (lingua == 101)
        {
            textodica.text = "Usado principalmente durante a noite...";
        }
        else if (lingua == 102)
        {
            textodica.text = "Usato principalmente durante la notte...";
        }
    }
    /// <summary>
    /// Second car hint.
    /// </summary>
    public void dicaCar2()
    {
        if (lingua == 100)
        {
            textodica.text = "In order to warn, used to curse...";
        }
        else if (lingua == 101)
        {
            textodica.text = "Com o intúito de avisar, usada para xingar...";
        }
        else if (lingua == 102)
        {
            textodica.text = "Al fine di mettere in guardia, usato per rimproverare...";
        }
    }
    /// <summary>
    /// First school hint.
    /// </summary>
    public void dicaEscola1()
    {
        if (lingua == 100)
        {
            textodica.text = "Teachers write, students draw...";
        }
        else if (lingua == 101)
        {
            textodica.text = "Professores escrevem, alunos desenham...";
        }
        else if (lingua == 102)
        {
            textodica.text = "Insegnanti scrivere, disegnare gli studenti...";
        }
    }
    /// <summary>
    /// Last hint of the set. Like the others, it leaves the text as it was when lingua matches none
    /// of the three codes.
    /// </summary>
    public void dicaEscola2()
    {
        if (lingua == 100)
        {
            textodica.text = "of various colours...";
        }
        else if (lingua == 101)
        {
            textodica.text = "de várias cores...";
        }
        else if (lingua == 102)
        {
            textodica.text = "di vari colori...";
        }
    }
}
