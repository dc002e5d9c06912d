using UnityEngine;
using Xunit;

/// <summary>
/// Each job through the player, as the game joins its scripts.
/// </summary>
public class JobTests {

	[Fact]
	public void HatUpgradeIsSaved () {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetFloat("money", 400);
		PlayerPrefs.SetInt("itemLevel", 1);
		Player.Open("shopscene");
		Player.Click("buyHat");
		Assert.Equal(2, PlayerPrefs.GetInt("itemLevel"));
		Assert.Equal(250, PlayerPrefs.GetFloat("money"));
		Assert.True(Player.Find("buyHat.soldOut1").renderer.enabled);
	}
}
