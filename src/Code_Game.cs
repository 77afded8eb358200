/*
 * Runs a four-player party game: a button draws a random theme, shows its name in the large text
 * and plays a sound, and Update then picks one of three card sprites to match that name. Score
 * buttons add a point to a player and mirror it on that player's slider. Update hides the game
 * panel and shows a player's win panel once that score reaches 5. Intro, tutorial and restart
 * buttons switch panels. Every action plays a clip through the shared Code_Sounds instance, which
 * must exist before any of these methods run.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class Code_Game : MonoBehaviour
{
    public TextMeshProUGUI largeText;

    /// <summary>
    /// Points per player, raised only by the pontuar methods and zeroed by restartGame; Update
    /// treats 5 or more as a win.
    /// </summary>
    public int pontosJogador01;
    public int pontosJogador02;
    public int pontosJogador03;
    public int pontosJogador04;

    /// <summary>
    /// Each slider's value is set directly from the matching score, so its range in the Inspector
    /// decides how full the bar looks at 5 points.
    /// </summary>
    public Slider sliderJogador01;
    public Slider sliderJogador02;
    public Slider sliderJogador03;
    public Slider sliderJogador04;

    public Sprite card01;
    public Sprite card02;
    public Sprite card03;
    public Image cardImage;

    public GameObject jogador01Venceu;
    public GameObject jogador02Venceu;
    public GameObject jogador03Venceu;
    public GameObject jogador04Venceu;

    public GameObject tutorial;
    public GameObject game;
    public GameObject intro;

    public bool check;

    public void RandomTheme()
    {
        string[] themes = new string[] { "Pandemia", "Atentado", "Roubo", "Mentira", "Vingança", "Assassinato", "Hacking", "Extorção", "Revolta", "Governo", "Vacina", "Preconceito", "Conspiração", "Apocalipse", "Sequestro", "Fanatismo", "Religião", "Racismo", "Animais", "Resgate", "Xenofobia", "Presidente", "Exposed", "Crianças", "Tecnologia", "Intoxicação", "Exploração", "Escravidão", "Empresas", "Agronegócio", "Injustiça" };

        // The integer overload of Random.Range excludes its upper bound, so any index from 0 to 30
        // of the 31 themes can come up, and the same theme can be drawn twice in a row.
        string randomTheme = themes[Random.Range(0, themes.Length)];

        largeText.text = randomTheme;

        Code_Sounds.codeSoundsInstance.Audio.PlayOneShot(Code_Sounds.codeSoundsInstance.card);

        check = false;
    }

    public void Update()
    {
        // This runs every frame, so a score changed from anywhere ends the game. If two players
        // are at 5 at once, both win panels are shown.
        if(pontosJogador01 >= 5)
        {
            game.SetActive(false);

            jogador01Venceu.SetActive(true);
        }

        if (pontosJogador02 >= 5)
        {
            game.SetActive(false);

            jogador02Venceu.SetActive(true);
        }

        if (pontosJogador03 >= 5)
        {
            game.SetActive(false);

            jogador03Venceu.SetActive(true);
        }

        if (pontosJogador04 >= 5)
        {
            game.SetActive(false);

            jogador04Venceu.SetActive(true);
        }

        // Each of the 31 themes appears in exactly one of the three lists below, so after any draw
        // one of card01, card02 or card03 is shown. A text that is in none of the lists keeps the
        // previous sprite.
        if (largeText.text == "Hacking" || largeText.text == "Governo" || largeText.text == "Vacina" || largeText.text == "Animais" || largeText.text == "Crianças" || largeText.text == "Tecnologia" || largeText.text == "Empresas" || largeText.text == "Agronegócio" && check == false)
        {
            cardImage.sprite = card01;
            check = true;
        }

        if (largeText.text == "Pandemia" || largeText.text == "Atentado" || largeText.text == "Roubo" || largeText.text == "Mentira" || largeText.text == "Extorção" || largeText.text == "Revolta" || largeText.text == "Conspiração" || largeText.text == "Sequestro" || largeText.text == "Fanatismo" || largeText.text == "Resgate" || largeText.text == "Exposed" || largeText.text == "Intoxicação" && check == false)
        {
            cardImage.sprite = card02;
            check = true;
        }

        if (largeText.text == "Vingança" || largeText.text == "Assassinato" || largeText.text == "Preconceito" || largeText.text == "Apocalipse" || largeText.text == "Religião" || largeText.text == "Racismo" || largeText.text == "Xenofobia" || largeText.text == "Presidente" || largeText.text == "Exploração" || largeText.text == "Injustiça" || largeText.text == "Escravidão" && check == false)
        {
            cardImage.sprite = card03;
            check = true;
        }
    }

    public void tutorialOpen()
    {
        tutorial.SetActive(true);

        Code_Sounds.codeSoundsInstance.Audio.PlayOneShot(Code_Sounds.codeSoundsInstance.paper);
    }

    public void tutorialClose()
    {
        tutorial.SetActive(false);

        Code_Sounds.codeSoundsInstance.Audio.PlayOneShot(Code_Sounds.codeSoundsInstance.touch);
    }

    public void startGame()
    {
        intro.SetActive(false);
        // The tutorial opens on top of the game panel at the start and is closed with
        // tutorialClose.
        tutorial.SetActive(true);
        game.SetActive(true);

        Code_Sounds.codeSoundsInstance.Audio.PlayOneShot(Code_Sounds.codeSoundsInstance.touch);
    }

    public void restartGame()
    {
        jogador01Venceu.SetActive(false);
        jogador02Venceu.SetActive(false);
        jogador03Venceu.SetActive(false);
        jogador04Venceu.SetActive(false);
        // Reactivates the panel that Update hid. The scores are zeroed in this same call, before
        // the next Update, so the win check does not hide it again.
        game.SetActive(true);

        pontosJogador01 = 0;
        sliderJogador01.value = pontosJogador01;

        pontosJogador02 = 0;
        sliderJogador02.value = pontosJogador02;

        pontosJogador03 = 0;
        sliderJogador03.value = pontosJogador03;

        pontosJogador04 = 0;
        sliderJogador04.value = pontosJogador04;

        Code_Sounds.codeSoundsInstance.Audio.PlayOneShot(Code_Sounds.codeSoundsInstance.touch);
    }

    public void pontuar01()
    {
        // There is no cap here. The win check happens in Update on the following frame.
        pontosJogador01++;
        sliderJogador01.value = pontosJogador01;

        Code_Sounds.codeSoundsInstance.Audio.PlayOneShot(Code_Sounds.codeSoundsInstance.magic);
    }

    public void pontuar02()
    {
        pontosJogador02++;
        sliderJogador02.value = pontosJogador02;

        Code_Sounds.codeSoundsInstance.Audio.PlayOneShot(Code_Sounds.codeSoundsInstance.magic);
    }

    public void pontuar03()
    {
        pontosJogador03++;
        sliderJogador03.value = pontosJogador03;

        Code_Sounds.codeSoundsInstance.Audio.PlayOneShot(Code_Sounds.codeSoundsInstance.magic);
    }

    public void pontuar04()
    {
        pontosJogador04++;
        sliderJogador04.value = pontosJogador04;

        Code_Sounds.codeSoundsInstance.Audio.PlayOneShot(Code_Sounds.codeSoundsInstance.magic);
    }
}
