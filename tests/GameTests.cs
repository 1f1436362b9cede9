using LANRIDOR;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program;

// One class, as the tests share the engine's statics and must run in turn.
public class GameTests
{
	[Fact]
	public void WallClimbingFollowsTheWallUntilFallOff()
	{
		Player player = Scene();
		var wall = player.GetAbility<WallMoveAbility>();
		wall.moveDirection = new Vector3(0, 0, 1);
		Frames(50);
		Assert.True(player.transform.up.z < -0.99f && player.rb.velocity.y > 2.9f && player.rb.velocity.z > 0.9f && wall.buttonFall.activeSelf && !player.rb.useGravity);
		Assert.Equal(99, player.GetAbility<Endurance>().Value, 3);
		wall.FallOff();
		Assert.True(!wall.buttonFall.activeSelf && player.rb.useGravity && player.transform.up.y > 0.99f);
		player.gameObject.SendMessage("OnCollisionStay", new Collision());
		Assert.False(player.rb.useGravity);
	}

	[Fact]
	public void WaterSurfingHoldsTheAnimalAtTheSurface()
	{
		Player player = Scene();
		player.cc = (CharacterController)player.gameObject.AddComponent(typeof(CharacterController));
		player.transform.position = new Vector3(6, 0.1f, -6);
		Frames(20);
		var wall = player.GetAbility<WallMoveAbility>();
		Assert.InRange(player.transform.position.y, -0.15f, 0.15f);
		Assert.True(wall.speedMultiplyer == 0.3f && !wall.rotateToGround && !player.useGravity && !wall.active);
		player.transform.position = new Vector3();
		Frames(1);
		Assert.True(wall.speedMultiplyer == 1 && wall.rotateToGround && player.useGravity && wall.active);
		var animal = MakeAnimal(typeof(Animal), typeof(WaterSurfAbility));
		animal.gameObject.SendMessage("Start");
		Assert.False(animal.abilities[0].active);
	}

	[Fact]
	public void EveryKthDeathOrADeathInALongLevelShowsTheLoseAd()
	{
		Health health = Scene().GetAbility<Health>();
		health.Damage(100);
		Assert.Empty(GBNHZshow.Instance.shown);
		health.Damage(100);
		Time.unscaledTime = 181;
		health.Damage(100);
		Assert.Equal(new[] { "lose", "lose" }, GBNHZshow.Instance.shown);
	}

	[Fact]
	public void FreeModeAdWaitsOutBothDelaysOutsideMissionMode()
	{
		for (int scene = 0; scene < 3; scene++)
		{
			Scene();
			MissionManager.Instance.missionMode = scene == 1;
			if (scene == 2)
			{
				Object.Destroy(MissionManager.Instance.gameObject);
			}
			Time.realtimeSinceStartup = 149;
			Send("Update");
			MissionManager.Instance.missionMode = false;
			Time.realtimeSinceStartup = 151;
			Send("Update");
			Time.realtimeSinceStartup = 310;
			Player.Instance.GetAbility<Health>().Damage(1);
			Time.realtimeSinceStartup = 315;
			Send("Update");
			Assert.Equal(scene == 0 ? 1 : 0, GBNHZshow.Instance.shown.Count);
		}
	}

	[Fact]
	public void BuyableAbilityBindsThePlayersAbilityOfItsType()
	{
		Player player = Scene();
		var buyable = new GameObject("Buy", typeof(BuyableAbility)).GetComponent<BuyableAbility>();
		buyable.abilityTypeName = typeof(Endurance).FullName;
		buyable.Awake();
		Assert.Same(player.GetAbility<Endurance>(), buyable.ability);
	}

	[Fact]
	public void UpgradePaysForTheNextLevelWhileTheCoinsCoverIt()
	{
		Scene();
		var row = Object.FindObjectOfType<UpgradableAbility>();
		Assert.True(row.priceText.text == "100" && row.bar.fillImage.fillAmount == 0);
		row.Upgrade();
		row.Upgrade();
		Assert.True(PlayerPrefs.GetInt("coins") == 50 && row.priceText.text == "200" && row.bar.fillImage.fillAmount == 0.5f);
		PlayerPrefs.SetInt("coins", 200);
		row.Upgrade();
		Assert.False(row.buyButton.activeSelf);
	}

	[Fact]
	public void SkinPreviewShowsTheMannequinWithItsAnimationBool()
	{
		var item = new GameObject("Skin", typeof(ShopItem), typeof(RawImage), typeof(Camera)).GetComponent<ShopItem>();
		item.skinImage = item.GetComponent<RawImage>();
		item.camera = item.GetComponent<Camera>();
		item.mannequinTarget = item.transform;
		item.setAnimationBool = true;
		item.animationBoolToSet = "Run";
		item.Start();
		Assert.True(item.skinImage.texture == item.camera.targetTexture && item.skinImage.texture != null && item.mannequin.animator.GetBool("Run"));
	}

	[Fact]
	public void DailyRewardShowsTheFirstDaysSprite()
	{
		var reward = new GameObject("Reward", typeof(DailyReward), typeof(Image), typeof(Image)).GetComponent<DailyReward>();
		reward.dayImages = reward.gameObject.GetComponents<Image>();
		reward.dayImages[0].sprite = new Sprite();
		reward.todayImage = reward.dayImages[1];
		reward.gameObject.SendMessage("Start");
		Assert.Same(reward.dayImages[0].sprite, reward.todayImage.sprite);
	}
}
