// One test a job that the game offers, each pressing keys from a new game as the example does.
using UnityEngine;
using Xunit;
using static UnityEngine.KeyCode;

public class JobTests
{
    /// <summary>
    /// Each game starts from BuildScene, whose key-less first frame clears the key held in the
    /// static Input, so games in one test share no input.
    /// </summary>
    static TextController Play(params KeyCode[] keys)
    {
        var game = Program.BuildScene();
        foreach (var key in keys)
            Program.Press(game, key);
        return game;
    }

    [Fact]
    public void NewGameShowsTheIntroThenThePub()
    {
        var game = Play();
        // A new game begins with 20 coins and the intro, and Space moves on to the pub.
        Assert.Equal("Coins: 20", game.copper_coins.text);
        Assert.StartsWith("You are a delinquent student", game.text.text);
        Program.Press(game, Space);
        Assert.StartsWith("After an uneventful day at school", game.text.text);
    }

    [Fact]
    public void LookingAroundThePubReturnsWithZero()
    {
        // Alpha2 opens the notice board, where Alpha3 leaves the text unchanged. Alpha0 returns to
        // the pub, where Alpha3 gets a refusal.
        var game = Play(Space, Alpha2);
        Assert.Contains("'Hillside 1 Bedroom home for sale.'", game.text.text);
        Program.Press(game, Alpha3);
        Assert.Contains("'Hillside 1 Bedroom home for sale.'", game.text.text);
        Program.Press(game, Alpha0);
        Program.Press(game, Alpha3);
        Assert.Contains("doesn't wish to speak with you", game.text.text);

        // Three Alpha1 presses from the pub end at a refusal, and the later texts show that the
        // beer in hand is remembered.
        game = Play(Space, Alpha1, Alpha1, Alpha1);
        Assert.StartsWith("Sorry lass, I am busy right now.", game.text.text);
        Program.Press(game, Alpha0);
        Program.Press(game, Alpha2);
        Assert.StartsWith("While holding the beer", game.text.text);
        Program.Press(game, Alpha0);
        Assert.StartsWith("Holding a beer in your hand", game.text.text);

        // Taking the map and then going back changes the notice board text.
        game = Play(Space, Alpha1, Alpha1, Alpha3, Alpha1, Alpha1);
        Assert.Contains("giggle at you", game.text.text);
        Program.Press(game, Alpha0);
        Program.Press(game, Alpha2);
        Assert.StartsWith("The Notice Board now has a new ad on it", game.text.text);
    }

    [Fact]
    public void EachDrinkCostsTenCoinsUntilTheMoneyRunsOut()
    {
        // Each drink costs ten: 20 becomes 10 after the first Alpha1 and Alpha2, then 0 after the
        // second. A further attempt shows the out-of-money text and the count stays at 0.
        var game = Play(Space, Alpha1, Alpha2);
        Assert.Equal("Coins: 10", game.copper_coins.text);
        Assert.StartsWith("After an uneventful day at school", game.text.text);
        Program.Press(game, Alpha1);
        Program.Press(game, Alpha2);
        Assert.Equal("Coins: 0", game.copper_coins.text);
        Program.Press(game, Alpha1);
        Program.Press(game, Alpha1);
        Assert.StartsWith("You have run out of money", game.text.text);
        Assert.Equal("Coins: 0", game.copper_coins.text);
    }

    [Fact]
    public void TheGentlemanTradesTheMapForTheBeer()
    {
        var game = Play(Space, Alpha1, Alpha1, Alpha3);
        Assert.Contains("Beer for informuhtiuhn", game.text.text);
        // Alpha1 accepts the trade, while Alpha2 in the second game reaches the dream ending
        // instead.
        Program.Press(game, Alpha1);
        Assert.StartsWith("The shady gentleman hands you a scruffled Map", game.text.text);

        game = Play(Space, Alpha1, Alpha1, Alpha3, Alpha2);
        Assert.Contains("Had it been a dream all along?", game.text.text);
    }

    [Fact]
    public void TheMapShowsOnlyWhileMIsHeldOnceHandedOver()
    {
        // M before the handover leaves the map hidden. After Alpha1 takes the map, M shows it and
        // pressing None hides it again, because the map follows the held key.
        var game = Play(Space, Alpha1, Alpha1, Alpha3, M);
        Assert.False(game.map.activeSelf);
        Program.Press(game, Alpha1);
        Program.Press(game, M);
        Assert.True(game.map.activeSelf);
        Program.Press(game, None);
        Assert.False(game.map.activeSelf);
    }

    [Fact]
    public void LeavingThePubReachesTheForlornWoods()
    {
        // Alpha3 after taking the map leaves the pub for the woods.
        var game = Play(Space, Alpha1, Alpha1, Alpha3, Alpha1, Alpha3);
        Assert.Contains("you have finally reached the Forlorn Woods.", game.text.text);
    }

    [Theory]
    [InlineData(new[] { Space, Alpha1, Alpha2, Alpha1, Alpha2, Alpha1, Alpha1 })]
    [InlineData(new[] { Space, Alpha1, Alpha1, Alpha3, Alpha2 })]
    [InlineData(new[] { Space, Alpha1, Alpha1, Alpha3, Alpha1, Alpha3 })]
    public void EnterAtAnEndingPlaysAgain(KeyCode[] toEnding)
    {
        var game = Play(toEnding);
        // Return at an ending restores the intro, 20 coins and a hidden map.
        Program.Press(game, Return);
        Assert.StartsWith("You are a delinquent student", game.text.text);
        Assert.Equal("Coins: 20", game.copper_coins.text);
        Assert.False(game.map.activeSelf);

        Program.Press(game, Space);
        // Return away from an ending does nothing, so the pub text remains.
        Program.Press(game, Return);
        Assert.StartsWith("After an uneventful day at school", game.text.text);
    }
}
