using UnityEngine;
using Xunit;

/// <summary>The map scene's jobs (JOBS.md 1-8, and 5's recovery from issue 9) as the Player runs them.</summary>
public class MapTests
{
    // Job 1: stars from "levelstar<n>" (1 when none is saved), the current level from "maxlevel", later ones locked.
    [Fact]
    public void MapShowsSavedStarsTheCurrentLevelLockedLevelsGoldAndBanner()
    {
        string screen = Play.Launch(1, ("maxlevel", 4), ("levelstar1", 3), ("levelstar2", 2), ("gold", 30), ("golddef", 58));
        Assert.Contains("[anim] 1:star=3 2:star=2 3:star=1 4:now 5..100:disable", screen);
        Assert.Contains("Gold: 30", screen);
        Assert.Contains("[ad] banner shown", screen);
    }

    // Job 2: the start panel shows level 5's name, moves and goals as its data gives them.
    [Fact]
    public void PickingALevelShowsItsNameMovesAndGoals()
    {
        int[] setting = new GetMapData("5").GetGameSetting();
        Play.Launch(1, ("maxlevel", 5));
        string screen = Play.Do("click 5");
        Assert.Contains("LevelName: Level 5", screen);
        Assert.Contains("Moves: " + setting[9], screen);
        Assert.Contains("Num: " + setting[1] + " | " + setting[3] + "\n", screen);
    }

    // Job 3: the red pet's skill 2 is saved and set; the next launch reads it back when the panel opens.
    [Fact]
    public void PetSkillChoiceIsSavedAndSetsThePet()
    {
        Play.Launch();
        Assert.Contains("Skills:expend", Play.Do("click 1", "click PetR"));
        Assert.Contains("Skills:shrink", Play.Do("click PetR/Skills/2"));
        Assert.Equal(2, PlayerPrefs.GetInt("rpet"));
        Assert.Equal(2, DataManager.pet[1]);

        Play.Launch(1, ("rpet", 3));
        Play.Do("click 1");
        Assert.Equal(3, DataManager.pet[1]);
    }

    // Job 4: the loader with a tip covers the map while the game scene loads, then the game shows.
    [Fact]
    public void StartShowsTheLoaderWithATipThenTheGame()
    {
        Play.Launch();
        string screen = Play.Do("click 1", "click Start");
        Assert.Contains("About: click add gold button get more gold", screen);
        Assert.Contains("LevelName: Level 1", screen);
        screen = Play.Do("wait 1");
        Assert.Contains("Level: Level 1", screen);
        Assert.DoesNotContain("About:", screen);
        Assert.DoesNotContain("EneryNum", screen);
    }

    // Job 5: exactly 50 gold buys 5 energy; with less the panel closes on "not enough gold" for 2 s.
    [Fact]
    public void EnergyPanelBuysFiveFor50GoldElseSaysNotEnoughFor2s()
    {
        Assert.Contains("EneryNum: 0/5", Play.Launch(1, ("gold", 50), ("golddef", 98), ("enerydef", -1)));
        string screen = Play.Do("click AddEnergy", "click Confirm");
        Assert.Contains("EneryNum: 5/5", screen);
        Assert.Contains("Gold: 0", screen);
        Assert.DoesNotContain("EneryPanel:", screen);
        Assert.Equal(5, PlayerPrefs.GetInt("enery"));

        screen = Play.Do("click AddEnergy", "click Confirm");
        Assert.Contains("NotEnough: not enough gold", screen);
        Assert.DoesNotContain("EneryPanel:", screen);
        Assert.Contains("EneryNum: 5/5", screen);
        Assert.Contains("NotEnough", Play.Do("wait 1"));
        Assert.DoesNotContain("NotEnough", Play.Do("wait 0.6"));
    }

    // Issue 9 (job 5): energy is loaded at launch and one point comes back per 1800 s on the map.
    [Fact]
    public void EnergyIsLoadedAtLaunchAndRecoversAfter1800s()
    {
        string screen = Play.Launch();
        Assert.Contains("EneryNum: 5/5", screen);
        Assert.DoesNotContain("RecovyTime", screen);

        Play.Level(5);
        screen = Play.Do("click BtnExit", "wait 1");
        Assert.Contains("EneryNum: 4/5", screen);
        Assert.Contains("RecovyTime: 30:00", screen);
        Assert.Contains("RecovyTime: 29:50", Play.Do("wait 10"));
        screen = Play.Do("wait 1790");
        Assert.Contains("EneryNum: 5/5", screen);
        Assert.DoesNotContain("RecovyTime", screen);
    }

    // Job 6.
    [Fact]
    public void FreeGoldAddsTwoAndShowsAnAd()
    {
        Play.Launch();
        string screen = Play.Do("click AddGold");
        Assert.Contains("Gold: 2", screen);
        Assert.Contains("[ad] interstitial shown", screen);
        Assert.Equal(2, DataManager.GetGold());
    }

    // Job 7: the "off" toggles save their inverse; music pauses and plays again; exit quits.
    [Fact]
    public void SettingsOpenCloseAndSaveSoundAndMusic()
    {
        Assert.DoesNotContain("SoundOff", Play.Launch());
        Assert.Contains("SoundOff: [ ]", Play.Do("click Menu"));
        Assert.Contains("SoundOff: [x]", Play.Do("click SoundOff"));
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        Assert.False(DataManager.isSoundPlay);
        Assert.Contains("[music] paused", Play.Do("click MusicOff"));
        Assert.Equal(0, PlayerPrefs.GetInt("music"));
        Assert.Contains("[music] Music_map", Play.Do("click MusicOff"));
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
        Assert.DoesNotContain("SoundOff", Play.Do("click Menu"));
        Assert.Contains("[app] quit", Play.Do("click Menu", "click Exit"));
    }

    // Job 8.
    [Fact]
    public void HintHandAndPetDialogCloseWhenClicked()
    {
        string screen = Play.Launch();
        Assert.Contains("Hand: move the map", screen);
        Assert.Contains("Dlg: select pet skill before start", screen);
        Assert.DoesNotContain("Hand:", Play.Do("click Hand"));
        Assert.DoesNotContain("Dlg:", Play.Do("click Dlg"));
    }

    // A locked level's button takes no click; a cleared one opens again for a replay.
    [Fact]
    public void LockedLevelDoesNotOpenButAClearedOneDoes()
    {
        Play.Launch(1, ("maxlevel", 4));
        string screen = Play.Do("click 6");
        Assert.Contains("(nothing to click at 6)", screen);
        Assert.DoesNotContain("LevelName", screen);
        Assert.Contains("LevelName: Level 3", Play.Do("click 3"));
    }

    // Gold and energy are read from their check values ("golddef" = 2*(gold-1), "enerydef" = 2*energy-1),
    // so an edited "gold" or "enery" buys nothing.
    [Fact]
    public void GoldAndEnergyFollowTheirCheckValues()
    {
        string screen = Play.Launch(1, ("gold", 999), ("golddef", -2), ("enery", 99), ("enerydef", 3));
        Assert.Contains("Gold: 0", screen);
        Assert.Contains("EneryNum: 2/5", screen);
        screen = Play.Do("click AddEnergy", "click Confirm");
        Assert.Contains("NotEnough: not enough gold", screen);
        Assert.Contains("EneryNum: 2/5", screen);
    }

    // The last of the nine tips wraps to the first, which the game's own loader (exit) shows next.
    [Fact]
    public void LoaderTipsWrapAroundAndTheExitLoaderShowsTheNext()
    {
        Play.Launch(1, ("tipindex", 8));
        Assert.Contains("About: select pet skill before start", Play.Do("click 1", "click Start"));
        Assert.Equal(0, PlayerPrefs.GetInt("tipindex"));
        string screen = Play.Do("wait 1", "click BtnExit");
        Assert.Contains("About: click add gold button get more gold", screen);
        Assert.Contains("Level: Level 1", screen);
        Assert.Contains("EneryNum", Play.Do("wait 1"));
    }

    // Saved music and sound "off" hold at the next launch: no map music, no sounds in play before
    // Settings is first opened, both toggles on.
    [Fact]
    public void SavedMusicAndSoundOffHoldAtLaunch()
    {
        string screen = Play.Launch(1, ("music", 0), ("sound", 0));
        Assert.DoesNotContain("[music] Music_map", screen);
        Assert.DoesNotContain("[sound]", Play.Do("click 1", "click Start", "wait 4", "click GuideWood", "drag 3,6 4,6 5,6"));
        Engine.Start("main");
        screen = Play.Do("click Menu");
        Assert.Contains("SoundOff: [x]", screen);
        Assert.Contains("MusicOff: [x]", screen);
        Assert.Contains("[music] Music_map", Play.Do("click MusicOff"));
    }
}
