using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[Collection("Game")]
public class ScreensTests
{
    [Fact]
    public void SettingBarsMoveTheVolumesWhichAreSaved()
    {
        Play.ToTown();
        Play.Run("click btnOpen_Setting", "slide BGMBar 0.25", "slide SFXBar 0.5", "wait 0.1", "click btnClose_Setting");
        Assert.Equal(0.25f, BGMManager.instance.GetVolume());
        Assert.Equal(0.5f, SFXManager.instance.GetVolume());
        Play.ToTown();
        Assert.Equal(0.25f, CharacterDataController.data.GetVolumeBgm());
        Assert.Equal(0.5f, CharacterDataController.data.GetVolumeSFX());
    }

    /// <summary>
    /// The dash tip shows on entering a mine, CloseTip hides it, and the next entry shows none.
    /// </summary>
    [Fact]
    public void DashTipShowsOnceOnEnteringAMine()
    {
        Play.ToTown();
        ToolTipObject tip = ToolTip_Controller.instance.tip_Dash;
        tip.showTip = true;
        Player_Manager.instance.account_Manager.SetMoney(100000);
        Play.Run("click btnOpen_ChooseMine", "click Nomal_btnEnter", "wait 0.5");
        Assert.True(tip.gameObject.activeSelf);
        Play.Run("click CloseTip");
        Assert.False(tip.gameObject.activeSelf);
        Assert.False(ToolTip_Controller.instance.background.activeSelf);
        Play.ToTown();
        Play.Run("click btnOpen_ChooseMine", "click Nomal_btnEnter", "wait 0.5");
        Assert.False(tip.gameObject.activeSelf);
        Play.ToTown();
    }

    [Fact]
    public void EscapeTogglesTheQuitCheckAndExitGameQuits()
    {
        Play.ToTown();
        GameObject check = GameObject.Find("CloseCheck").GetComponent<CloseCheck>().checkClose;
        try
        {
            Play.Run("key Escape", "wait 0.05");
            Assert.True(check.activeSelf);
            Play.Run("key Escape", "wait 0.05");
            Assert.False(check.activeSelf);
            Play.Run("key Escape", "click btn_GoHome_No");
            Assert.False(check.activeSelf);
            Play.Run("key Escape", "click ExitGame");
            Assert.True(PlayerLoop.quitRequested);
        }
        finally
        {
            PlayerLoop.quitRequested = false;
        }
    }

    /// <summary>
    /// The ring pulls the fighters to the player at the centre; the contact knocks the fighter back
    /// and damages it. The lobby has the lava maze on top (Combine_Scene).
    /// </summary>
    [Fact]
    public void LobbyRingPullsFightersIntoThePlayer()
    {
        Play.ToTown();
        Play.Run("click BtnLobby", "wait 0.1");
        Assert.Equal("Multi", SceneManager.GetActiveScene().name);
        Assert.True(Player_Manager.instance.goCenter);
        Assert.NotNull(GameObject.Find("Wall15"));
        var fighter = GameObject.Find("Enemy_Top6").GetComponent<JResource_Layer>();
        Play.Run("wait 2");
        Assert.True(fighter.GetValue() < 100);
        Assert.True(fighter.GetComponent<Rigidbody>().velocity.x > 0);
        Play.ToTown();
        Assert.False(Player_Manager.instance.goCenter);
    }

    /// <summary>
    /// A zone of the lava maze puts ore of the chosen mine on its places on the first entry; the way
    /// back waits for its delay.
    /// </summary>
    [Fact]
    public void LavaMazeZonePlacesOreOfTheChosenMineAndTheWayBackWaits()
    {
        Play.ToTown();
        World_Manager.instance.worldGenerator.SetWorldData(new BronzMineLevel1());
        Play.Run("click BtnLavaMine", "wait 0.1", "goto Wall15", "wait 0.1");
        foreach (Transform place in GameObject.Find("Wall15").transform)
        {
            Ore ore = System.Array.Find(Physics.OverlapSphere(place.position, 0.1f), c => c.GetComponent<Ore>() != null).GetComponent<Ore>();
            Assert.Contains(ore.txt_OreName.text, new[] { "돌", "석탄" });
        }
        Play.Run("click GoToTown", "wait 0.3");
        Assert.Equal("LavaMaze_Scene", SceneManager.GetActiveScene().name);
        Play.Run("wait 0.3");
        Assert.Equal("UI_Town", SceneManager.GetActiveScene().name);
    }
}
