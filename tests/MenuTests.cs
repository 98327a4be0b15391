/*
 * Plays the menu scenes through UnityPlayer commands and PlayerPrefs that are set before Start.
 * The tests check the progress a first start seeds, and the saved progress read back into
 * configGame. They also cover the scene buttons, the level list, the locked characters and the one
 * music object kept across scene loads. Saved keys count from 1, while configGame arrays count
 * from 0.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class MenuTests : Play
{
    [Fact]
    public void FirstStartSeedsProgress()
    {
        UnityPlayer.Start();
        Assert.True(Advertisement.isInitialized);
        // Loading MainMenu once, with its goLevel, has already moved the background on by one.
        Assert.Equal(1, configGame.numberBg);
        Assert.Equal(1, PlayerPrefs.GetInt("CompleteLevel"));
        Assert.Equal(1, configGame.openLevel);
        Assert.True(PlayerPrefs.HasKey("SelectedCharacter") && PlayerPrefs.HasKey("SelectedHole"));
        Assert.Equal(new[] { 1, 0 }, configGame.arrayCharacters[..2]);
        Assert.Equal(new[] { 1, 0 }, configGame.arrayHoles[..2]);
        // The seeded keys reach Character49 and Hole19, and both of them hold 0.
        Assert.True(PlayerPrefs.HasKey("Character49") && PlayerPrefs.HasKey("Hole19"));
        Assert.Equal(0, PlayerPrefs.GetInt("Character49") + PlayerPrefs.GetInt("Hole19"));
    }

    [Fact]
    public void SavedProgressIsReadBack()
    {
        PlayerPrefs.SetInt("CompleteLevel", 5);
        PlayerPrefs.SetInt("SelectedCharacter", 3);
        PlayerPrefs.SetInt("SelectedHole", 2);
        PlayerPrefs.SetInt("Character7", 1);
        PlayerPrefs.SetInt("Hole4", 1);
        UnityPlayer.Start();
        Assert.Equal((5, 3, 2), (configGame.openLevel, configGame.numberSkinPlayer, configGame.numberSkinHole));
        // Character7 lands at index 6 and Hole4 at index 3, because saved keys count from 1 and
        // the arrays count from 0.
        Assert.Equal(1, configGame.arrayCharacters[6]);
        Assert.Equal(1, configGame.arrayHoles[3]);
    }

    [Fact]
    public void MenuButtonsLoadScenesAndSlideTheMenu()
    {
        UnityPlayer.Start();
        Run("click Menu SlideLevels", "click Menu SlideMainMenu");
        // Triggers are kept in a HashSet, so they are sorted before they are compared.
        Assert.Equal(new[] { "GoToLevels", "GoToMainMenu" }, Get<Animator>("Menu").triggers.Order());
        Run("click Menu GoCharacter");
        Assert.Equal("Character", Host.scene);
        Run("click Menu GoAbout");
        Assert.Equal("About", Host.scene);
        Run("click Menu GoMainMenu");
        Assert.Equal("MainMenu", Host.scene);
        // Four visits to scenes with goLevel over three backgrounds wrap once.
        Assert.Equal(1, configGame.numberBg);
    }

    [Fact]
    public void LevelListShowsOpenLevelsAndBestTimes()
    {
        PlayerPrefs.SetInt("CompleteLevel", 3);
        PlayerPrefs.SetInt("TimeLevel_1", 75);
        UnityPlayer.Start();
        // formatTime turns 75 s into 75 / 60 = 1 minute and 75 % 60 = 15 seconds.
        Assert.Equal("01:15", Get<Text>("Level1").text);
        Assert.Equal("00:00", Get<Text>("Level2").text);
        // With CompleteLevel 3, Level2 is shown and usable, Level3 has alpha 0, and Level4 cannot
        // be pressed.
        Assert.True(Get<Toggle>("Level2").interactable);
        Assert.Equal(1, Get<Image>("Level2").color.a);
        Assert.Equal(0, Get<Image>("Level3").color.a);
        Assert.False(Get<Toggle>("Level4").interactable);
    }

    [Fact]
    public void OnlyOpenLevelsOpen()
    {
        UnityPlayer.Start();
        Run("click Menu StartLevel2");
        // A fresh start saves CompleteLevel 1, so level 2 stays shut and the scene does not
        // change.
        Assert.Equal("MainMenu", Host.scene);
        Run("click Menu StartLevel1");
        Assert.Equal(("Level", 1), (Host.scene, configGame.numberLevel));
    }

    [Fact]
    public void CharacterScreenHidesLockedCharacters()
    {
        PlayerPrefs.SetInt("Character3", 1);
        UnityPlayer.Start();
        Run("click Menu GoCharacter");
        // Only Character0 and Character2, the one saved as Character3, are shown.
        Assert.Equal(new[] { 1f, 0f, 1f, 0f }, Enumerable.Range(0, 4).Select(i => Get<Image>("Character" + i).color.a));
    }

    [Fact]
    public void OneMusicPlaysAcrossScenesAndItsButtonMutes()
    {
        UnityPlayer.Start();
        Run("click Menu StartLevel1", "key Escape 0.1");
        Assert.Equal("MainMenu", Host.scene);
        // The second MainMenu load builds another Music object, yet only one remains, and it is
        // still playing.
        Assert.True(Assert.Single(Host.objects, o => o.name == "Music").GetComponent<AudioSource>().isPlaying);
        Run("click Music VolumeSound");
        // The first click mutes the music and shows the sprite at index 1, and the second click
        // restores both.
        Assert.Equal((0f, "musicOff"), (Get<AudioSource>("Music").volume, Get<Image>("SoundButton").sprite.name));
        Run("click Music VolumeSound");
        Assert.Equal((1f, "musicOn"), (Get<AudioSource>("Music").volume, Get<Image>("SoundButton").sprite.name));
    }
}
