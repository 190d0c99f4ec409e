/*
 * Drives a language and difficulty menu. Picking English or Portuguese stores a language code,
 * fills the difficulty dropdown with that language's options and shows it. Picking a difficulty,
 * from the dropdown or from the two public methods, shows the Play button. Update then combines
 * the two choices into one "confg" code in PlayerPrefs every frame, and the level scripts read
 * that code at start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class localizations : MonoBehaviour
{
    /// <summary>
    /// Entry 0 of each list is a header caption, so only dropdown indices 1 and up trigger a
    /// choice.
    /// </summary>
    List<string> names = new List<string>() { "Select Language", "English", "Português" };
    List<string> dificuldadePT = new List<string>() { "Selecione a dificuldade", "Normal", "Alucinado" };
    List<string> dificuldadeEN = new List<string>() { "Select difficulty", "Normal", "Berserk" };
    

    public Dropdown dropdown;
    public Dropdown DropdownDIF;
    public Button BtnPlay;
    public int DifeLing;
    public int linguaEdificuldade;
    public Text textoDif;


    public void Dropdown_IndexChanged(int index)
    {
        if (index == 1)
        {

            DifeLing = 1;
            PlayerPrefs.SetInt("ling", 100);
            // The options are cleared first, so switching language replaces the difficulty entries
            // instead of appending to them.
            DropdownDIF.ClearOptions();
            DropdownDIF.AddOptions(dificuldadeEN);
            DropdownDIF.gameObject.SetActive(true);
        }
        else if (index == 2)
        {
            DifeLing = 2;
            PlayerPrefs.SetInt("ling", 101);
            DropdownDIF.ClearOptions();
            DropdownDIF.AddOptions(dificuldadePT);
            DropdownDIF.gameObject.SetActive(true);
        }
        else if (index == 3)
        {
            // This branch stores only the Italian code and leaves DifeLing at 0, so Update writes
            // no "confg" for it.
            PlayerPrefs.SetInt("ling", 102);
            BtnPlay.interactable = true;
        }

    }

    /// <summary>
    /// Index 0 is the header entry and sets nothing, so the Play button stays hidden until a real
    /// difficulty is picked.
    /// </summary>
    public void Dropdown_DifChanged(int indexDif)
    {
        if (indexDif == 1)
        {
            
            linguaEdificuldade = 3;
            BtnPlay.gameObject.SetActive(true);
            
            
        }
        else if (indexDif == 2)
        {
           
            linguaEdificuldade = 4;
            BtnPlay.gameObject.SetActive(true);
        }
                
    }


    // Use this for initialization
    void Start()
    {
        DifeLing = 0;
        linguaEdificuldade = 0;
        BtnPlay.gameObject.SetActive(false);
        DropdownDIF.gameObject.SetActive(false);
        PopulateList();
        
    }

    void PopulateList()
    {

        dropdown.AddOptions(names);


    }

    public void dificuldadeNormal()
    {
        linguaEdificuldade = 3;
        BtnPlay.gameObject.SetActive(true);

    }
    public void dificuldadeInsano()
    {
        linguaEdificuldade = 4;
        BtnPlay.gameObject.SetActive(true);
        
    }

    // Update is called once per frame
    void Update()
    {
        // The code is DifeLing times ten plus linguaEdificuldade. For example, Portuguese (2) with
        // the harder level (4) gives 24. Until both choices are made, no branch matches and any
        // saved code is left unchanged.
        if(DifeLing == 1 && linguaEdificuldade == 3)
        {

            PlayerPrefs.SetInt("confg", 13);
        }
        else if(DifeLing == 1 && linguaEdificuldade == 4)
        {
            
            PlayerPrefs.SetInt("confg", 14);
        }
        else if (DifeLing == 2 && linguaEdificuldade == 3)
        {
            
            PlayerPrefs.SetInt("confg", 23);
        }
        else if (DifeLing == 2 && linguaEdificuldade == 4)
        {
            PlayerPrefs.SetInt("confg", 24);
        }
    }

}
