using UnityEngine;
using Xunit;

/// <summary>
/// xUnit runs test classes that share the "Game" collection one after another rather than in
/// parallel, which these tests need because they share the game's static singletons.
/// </summary>
[Collection("Game")]
public class BootTests
{
    [Fact]
    public void BootReachesTheTownWithTheAccountLabels()
    {
        Play.ToTown();
        // The money is set after reaching the town, so the screen text below has to show the new
        // balance with thousands separators, 1234567 as "1,234,567".
        Player_Manager.instance.account_Manager.SetMoney(1234567);
        string screen = Play.Run("screen");
        Assert.Equal("UI_Town", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Contains("TextMoney: 1,234,567", screen);
        Assert.Contains("TextGemStone: ", screen);
        Assert.Contains("TextSoulStone: ", screen);
        Assert.Contains("TextDiamond: ", screen);
        Assert.True(Player_Manager.instance.skill_Manager.GetSkillList().Count > 0);
    }

    [Fact]
    public void SavedAccountComesBackOnLoad()
    {
        Account_Manager account = Player_Manager.instance.account_Manager;
        account.SetMoney(777);
        account.SetGemStone(12);
        // The balance is zeroed between the save and the load, so the assertions only pass if
        // LoadData puts back the saved 777 and 12. SavaData is the method's real name.
        CharacterDataController.instance.SavaData();
        account.SetMoney(0);
        account.SetGemStone(0);
        CharacterDataController.instance.LoadData();
        Assert.Equal(777, account.GetMoney());
        Assert.Equal(12, account.GetGemStone());
    }

    [Fact]
    public void PooledObjectIsRentedAndReturnedAfterItsLifetime()
    {
        JObject_Manager pool = JObject_Manager.instance;
        GameObject spark = pool.GetObject(CodeBook_Effect.Spark);
        Assert.Equal("RentalList", spark.transform.parent.name);
        spark.GetComponent<Effect_Prefab>().ActiveEffect();
        Assert.True(spark.activeSelf);
        // This advances the loop by three seconds, which the test expects to be longer than the
        // spark's lifetime, so the spark should then be inactive and back under WaitList.
        PlayerLoop.Run(3f);
        Assert.False(spark.activeSelf);
        Assert.Equal("WaitList", spark.transform.parent.name);
    }

    [Fact]
    public void SpendingRefusesShortBalanceAndRefreshesTheLabel()
    {
        Account_Manager account = Player_Manager.instance.account_Manager;
        Play.ToTown();
        account.SetMoney(500);
        // Asking for 501 when the balance is 500 must fail and leave 500 in place, so the
        // following 200 leaves 300, which the screen text must show.
        Assert.False(account.UseMoney(501));
        Assert.True(account.UseMoney(200));
        Assert.Contains("TextMoney: 300", Play.Run("screen"));
    }
}
