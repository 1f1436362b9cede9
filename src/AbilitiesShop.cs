using UnityEngine;

public class AbilitiesShop : ShopPanel
{
	public UpgradableAbility[] upgradableAbilities;

	public void Start()
	{
		this.Initialize();
	}

	public override void Initialize()
	{
		if (!this.initialized)
		{
			this.initialized = true;
			for (int i = 0; i < this.upgradableAbilities.Length; i++)
			{
				this.upgradableAbilities[i].index = i;
				this.upgradableAbilities[i].shop = this;
				this.Show(this.upgradableAbilities[i]);
			}
		}
	}

	public void Upgrade(int index)
	{
		UpgradableAbility upgradable = this.upgradableAbilities[index];
		int level = PlayerPrefs.GetInt(upgradable.abilityTypeName);
		int coins = PlayerPrefs.GetInt("coins");
		if (level < upgradable.levelsPrices.Length && coins >= upgradable.levelsPrices[level])
		{
			PlayerPrefs.SetInt("coins", coins - upgradable.levelsPrices[level]);
			PlayerPrefs.SetInt(upgradable.abilityTypeName, level + 1);
			this.Show(upgradable);
		}
	}

	private void Show(UpgradableAbility upgradable)
	{
		int level = PlayerPrefs.GetInt(upgradable.abilityTypeName);
		bool levelLeft = level < upgradable.levelsPrices.Length;
		upgradable.bar.value = level;
		upgradable.bar.Initialize();
		upgradable.buyButton.SetActive(levelLeft);
		if (levelLeft)
		{
			upgradable.priceText.text = upgradable.levelsPrices[level].ToString();
		}
	}
}
