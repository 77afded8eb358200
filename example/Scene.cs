// The start: it does the engine's part for the game's one scene. Load creates and wires the
// objects as the scene would and wakes the sound player; Main passes each typed button to
// Code_Game and runs one frame after it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// Load wires the scene by hand and returns the game so that Main and the tests can press its
    /// buttons. The sounds test reads Code_Sounds.codeSoundsInstance right after Load, so it
    /// depends on the Awake call here.
    /// </summary>
    public static Code_Game Load()
    {
        Code_Sounds sounds = new GameObject("Sounds").AddComponent<Code_Sounds>();
        // AddComponent sets the component's gameObject to its host, which the sounds test later
        // checks for destruction.
        sounds.Audio = sounds.gameObject.AddComponent<AudioSource>();
        // PlayOneShot prints a clip's name, so these names are what the console and the tests see
        // for each sound.
        sounds.touch = new AudioClip { name = "touch" };
        sounds.card = new AudioClip { name = "card" };
        sounds.win = new AudioClip { name = "win" };
        sounds.paper = new AudioClip { name = "paper" };
        sounds.magic = new AudioClip { name = "magic" };
        // Nothing here runs Awake on its own, so it is called directly.
        sounds.Awake();

        Code_Game code = new GameObject("Game").AddComponent<Code_Game>();
        code.largeText = new TextMeshProUGUI();
        code.cardImage = new Image();
        code.sliderJogador01 = new Slider();
        code.sliderJogador02 = new Slider();
        code.sliderJogador03 = new Slider();
        code.sliderJogador04 = new Slider();
        // Screen prints these sprite names, and the theme test compares against them.
        code.card01 = new Sprite { name = "card01" };
        code.card02 = new Sprite { name = "card02" };
        code.card03 = new Sprite { name = "card03" };
        code.intro = new GameObject("intro");
        code.tutorial = new GameObject("tutorial");
        code.game = new GameObject("game");
        code.jogador01Venceu = new GameObject("jogador01Venceu");
        code.jogador02Venceu = new GameObject("jogador02Venceu");
        code.jogador03Venceu = new GameObject("jogador03Venceu");
        code.jogador04Venceu = new GameObject("jogador04Venceu");

        // Every GameObject starts with activeSelf true. Without this loop all seven panels would
        // show at once; after it only intro does.
        foreach (GameObject panel in Panels(code))
        {
            panel.SetActive(panel == code.intro);
        }

        return code;
    }

    public static void Main()
    {
        Code_Game code = Load();
        // The keys match the method names and must be typed exactly as written, because the
        // dictionary's default comparer is case-sensitive.
        Dictionary<string, Action> buttons = new Dictionary<string, Action>
        {
            { "startGame", code.startGame },
            { "tutorialOpen", code.tutorialOpen },
            { "tutorialClose", code.tutorialClose },
            { "RandomTheme", code.RandomTheme },
            { "pontuar01", code.pontuar01 },
            { "pontuar02", code.pontuar02 },
            { "pontuar03", code.pontuar03 },
            { "pontuar04", code.pontuar04 },
            { "restartGame", code.restartGame },
        };

        Console.WriteLine(Screen(code));

        string button;
        // ReadLine returns null at the end of input, which ends the loop.
        while ((button = Console.ReadLine()) != null)
        {
            // For an unknown name, only a message is printed; Update does not run and the screen
            // is not printed again.
            if (!buttons.ContainsKey(button))
            {
                Console.WriteLine("no button is named '" + button + "'");
                continue;
            }

            buttons[button]();
            // Each button press is followed by one frame, so changes made in Update appear on the
            // next printed screen.
            code.Update();
            Console.WriteLine(Screen(code));
        }
    }

    private static GameObject[] Panels(Code_Game code)
    {
        // Screen lists the active panels in this order: intro, tutorial, game, then the four
        // winner panels.
        return new[] { code.intro, code.tutorial, code.game, code.jogador01Venceu, code.jogador02Venceu, code.jogador03Venceu, code.jogador04Venceu };
    }

    private static string Screen(Code_Game code)
    {
        // A null theme text prints as nothing and a null sprite prints as "none". The slider
        // values are floats, so a score of three prints as 3.
        return "shown: " + string.Join(" ", Panels(code).Where(panel => panel.activeSelf).Select(panel => panel.name))
            + " | theme: " + code.largeText.text
            + " | card: " + (code.cardImage.sprite == null ? "none" : code.cardImage.sprite.name)
            + " | sliders: " + code.sliderJogador01.value + " " + code.sliderJogador02.value + " " + code.sliderJogador03.value + " " + code.sliderJogador04.value;
    }
}
