/*
 * Each test gets a new scene from Scene.Load and records console output in a StringWriter, because
 * PlayOneShot writes each clip's name there. The tests press buttons by calling the Code_Game
 * methods directly and call Update where a frame is needed, as Main does. They then check which
 * panels are active, the scores, the slider values, the card sprite and the sounds heard, which
 * Played reads back.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class: Code_Sounds.codeSoundsInstance is static, and xunit runs classes in parallel.
public class GameTests
{
    /// <summary>
    /// xunit creates a new instance of the class for each test, so each test gets its own writer
    /// and its own scene.
    /// </summary>
    private readonly StringWriter speaker = new StringWriter();
    private readonly Code_Game code;

    public GameTests()
    {
        // Output is redirected before Load runs, so anything Load writes also goes to this writer.
        Console.SetOut(speaker);
        code = Scene.Load();
    }

    private string Played()
    {
        // Trim removes the final newline, so one sound compares equal to "touch". Several sounds
        // stay separated by newlines.
        string played = speaker.ToString().Trim();
        // Clearing the buffer means the next call returns only the sounds played since this one.
        speaker.GetStringBuilder().Clear();
        return played;
    }

    [Fact]
    public void StartGameShowsTheTutorialOverTheGame()
    {
        code.startGame();

        Assert.False(code.intro.activeSelf);
        Assert.True(code.tutorial.activeSelf);
        Assert.True(code.game.activeSelf);
        Assert.Equal("touch", Played());
    }

    [Fact]
    public void TutorialOpensAndCloses()
    {
        code.tutorialOpen();
        Assert.True(code.tutorial.activeSelf);
        Assert.Equal("paper", Played());

        code.tutorialClose();
        Assert.False(code.tutorial.activeSelf);
        Assert.Equal("touch", Played());
    }

    [Fact]
    public void RandomThemeDrawsAThemeAndItsCard()
    {
        code.RandomTheme();
        // The card sprite is checked only after Update has run following RandomTheme.
        code.Update();

        Assert.False(string.IsNullOrEmpty(code.largeText.text));
        Assert.NotNull(code.cardImage.sprite);
        Assert.Equal("card", Played());
    }

    [Theory]
    [InlineData("Hacking", "card01")]
    [InlineData("Pandemia", "card02")]
    [InlineData("Injustiça", "card03")]
    public void EachThemeShowsTheCardOfItsList(string theme, string card)
    {
        // The text is set directly, so this checks that the card follows the text shown after one
        // Update, without going through RandomTheme.
        code.largeText.text = theme;
        code.Update();

        Assert.Equal(card, code.cardImage.sprite.name);
    }

    [Fact]
    public void EachScoreButtonMovesItsOwnPlayerAndSlider()
    {
        code.pontuar01();
        code.pontuar02();
        code.pontuar02();
        code.pontuar03();
        code.pontuar03();
        code.pontuar03();
        code.pontuar04();

        // Pressing the buttons 1, 2, 3 and 1 times gives exactly those counts, so no button moves
        // another player.
        Assert.Equal(new[] { 1, 2, 3, 1 }, new[] { code.pontosJogador01, code.pontosJogador02, code.pontosJogador03, code.pontosJogador04 });
        Assert.Equal(new[] { 1f, 2f, 3f, 1f }, new[] { code.sliderJogador01.value, code.sliderJogador02.value, code.sliderJogador03.value, code.sliderJogador04.value });
        // Seven presses give seven lines of "magic".
        Assert.Equal(Enumerable.Repeat("magic", 7), Played().Split(Environment.NewLine));
    }

    [Fact]
    public void TheFifthPointShowsOnlyThatPlayersPanel()
    {
        code.startGame();
        // Four points still leave the game panel shown and the winner panel hidden. The fifth
        // point below brings up that player's panel.
        for (int point = 0; point < 4; point++)
        {
            code.pontuar03();
        }
        code.Update();
        Assert.True(code.game.activeSelf);
        Assert.False(code.jogador03Venceu.activeSelf);

        code.pontuar03();
        code.Update();

        Assert.False(code.game.activeSelf);
        Assert.True(code.jogador03Venceu.activeSelf);
        Assert.False(code.jogador01Venceu.activeSelf || code.jogador02Venceu.activeSelf || code.jogador04Venceu.activeSelf);
    }

    [Fact]
    public void RestartClearsScoresAndPanelsButKeepsTheCard()
    {
        code.RandomTheme();
        // Player one reaches five points, so the restart begins from a won game.
        for (int point = 0; point < 5; point++)
        {
            code.pontuar01();
        }
        code.pontuar02();
        code.pontuar03();
        code.pontuar04();
        code.Update();
        string theme = code.largeText.text;
        Sprite card = code.cardImage.sprite;
        // The sounds made during setup are discarded, so only the sound from the restart is
        // checked.
        Played();

        code.restartGame();
        code.Update();

        Assert.True(code.game.activeSelf);
        Assert.False(code.jogador01Venceu.activeSelf);
        Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { code.pontosJogador01, code.pontosJogador02, code.pontosJogador03, code.pontosJogador04 });
        Assert.Equal(new[] { 0f, 0f, 0f, 0f }, new[] { code.sliderJogador01.value, code.sliderJogador02.value, code.sliderJogador03.value, code.sliderJogador04.value });
        Assert.Equal(theme, code.largeText.text);
        // Assert.Same checks that restart keeps the very same Sprite object as the card.
        Assert.Same(card, code.cardImage.sprite);
        Assert.Equal("touch", Played());
    }

    [Fact]
    public void ALaterSoundPlayerDestroysItselfAndTheFirstStays()
    {
        // The instance is static and the constructor has already run Load once, so it is reset
        // first and first then holds the player from this Load.
        Code_Sounds.codeSoundsInstance = null;
        Scene.Load();
        Code_Sounds first = Code_Sounds.codeSoundsInstance;

        // Nothing wakes the second player automatically, so its Awake is called by hand.
        Code_Sounds later = new GameObject("Sounds").AddComponent<Code_Sounds>();
        later.Awake();

        Assert.False(first.gameObject.destroyed);
        Assert.True(later.gameObject.destroyed);
        Assert.Same(first, Code_Sounds.codeSoundsInstance);
    }
}
