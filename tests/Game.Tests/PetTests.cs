using Xunit;

public class PetTests
{
    // Job 15: the pets picked on the map show in the game; a chain fills its colour's bar and the
    // tiles its cross blasts fill theirs; strawberries filled through blasts make their pet jump and
    // drop a strawberry row tile (the kind picked); the pet panel button pauses play and resumes it.
    [Fact]
    public void ChosenPetsChargeJumpDropTheirSkillAndPausePlay()
    {
        Play.Launch(1, ("maxlevel", 7));
        DataManager.AddProp("magic", 3);
        Assert.Contains("Pet: p0 | r2 | g0 | b0 | y3",
            Play.Do("click 7", "click PetY/Skills/3", "click PetR/Skills/2", "click Start", "wait 3"));

        Play.Do("click BtnWand", "tap 4,6", "click BtnWand", "tap 5,7", "click BtnWand", "tap 6,7", "wait 1");
        string blasted = Play.Do("drag 7,7 6,7 5,7 4,7 4,6", "wait 4");
        Assert.Contains("Fill: skill_p0 62% | skill_g0 50% | skill_b0 62% | skill_y3 88%", blasted);
        Assert.Contains("r2:jump", blasted);
        Assert.Contains("Sa=stawberryhengxiao", blasted);
        Assert.Contains("[sound] Sound_skilldrop", blasted);
        Assert.Contains("Moves: 19", blasted);

        Assert.Contains("PetAbout: ", Play.Do("click BtnPetProgress"));
        Assert.Contains("Moves: 19", Play.Do("drag 2,7 3,7 4,7", "wait 3"));
        Assert.DoesNotContain("PetAbout: ", Play.Do("click PetAbout"));
        Assert.Contains("Moves: 18", Play.Do("drag 2,7 3,7 4,7", "wait 3"));
    }
}
