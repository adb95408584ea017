/*
 * xUnit makes a new GameTests, so a new Program, for each test; each test feeds Frame lines and
 * checks the readout, arrow, quitting and button.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    private Program game = new Program();

    private void AssertButton(Vector3 position, bool activated){
        Assert.Equal(position, game.button.transform.localPosition);
        Assert.Equal(activated, game.AC.Activated);
    }

    [Fact]
    public void TimeReadoutShowsThePlayersXToOneDecimal(){
        // 3.54 reads as 3.5, and a whole 3 still shows one decimal.
        Assert.StartsWith("T = 3.5 ", game.Frame("3.54"));
        Assert.StartsWith("T = 3.0 ", game.Frame("3"));
    }

    [Fact]
    public void ArrowTurnsByWhichWayThePlayerMoved(){
        game.Frame("0");
        Assert.Equal(Quaternion.Euler(0, 0, -90), game.arrow.transform.rotation);
        game.Frame("1");
        Assert.Equal(Quaternion.Euler(0, 0, 180), game.arrow.transform.rotation);
        game.Frame("0");
        // new Quaternion() is all zeros, not Euler(0, 0, 0), whose w is 1.
        Assert.Equal(new Quaternion(), game.arrow.transform.rotation);
    }

    [Fact]
    public void EscapeQuits(){
        game.Frame("0");
        Assert.True(Application.isPlaying);
        game.Frame("0 Escape");
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void ETogglesTheButtonOnlyWithinReachOfTheBaseOrTheButton(){
        // 3.5 is within reach of both the base (1) and the button (1.5), 4.3 only of the button,
        // and 4.6 of neither.
        game.Frame("3.5 E");
        Assert.True(game.shadow.activeSelf);
        AssertButton(game.buttonPositionB, true);
        game.Frame("4.3 E");
        Assert.True(game.shadow.activeSelf);
        AssertButton(game.buttonPositionA, false);
        game.Frame("4.6 E");
        Assert.False(game.shadow.activeSelf);
        AssertButton(game.buttonPositionA, false);
    }

    [Fact]
    public void SwitchesAreUndoneAndRedoneAlongTheTimeLine(){
        // The toggle made at x 3.5 is undone going back to 3 and redone at 4; one made at 2.5
        // holds at 3 but not at 2.4.
        game.Frame("3.5 E");
        game.Frame("3");
        AssertButton(game.buttonPositionA, false);
        game.Frame("4");
        AssertButton(game.buttonPositionB, true);
        game.Frame("2.5");
        game.Frame("2.5 E");
        game.Frame("3");
        AssertButton(game.buttonPositionB, true);
        game.Frame("2.4");
        AssertButton(game.buttonPositionA, false);
    }
}
