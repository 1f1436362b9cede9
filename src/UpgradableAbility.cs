/*
 * Shop row for an upgradable ability. It finds the player's ability by type name, sizes its bar to
 * the number of price levels, and sends upgrade clicks to the owning AbilitiesShop by index.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradableAbility : MonoBehaviour
{
	public string abilityTypeName;
	public Ability ability;
	
	public GameObject buyButton;
	public int[] levelsPrices;

	public Bar bar;
	public Text priceText;
	public Text nameText;
	
	[HideInInspector]
	public int index;
	[HideInInspector]
	public AbilitiesShop shop;
	
	private void OnValidate()
	{
		if (ability != null)
		{
			this.abilityTypeName = this.ability.GetType().FullName;
		}
	}

	public void Awake()
	{
		foreach (Ability a in Player.Instance.abilities) {
			// Null entries in the player's ability list are skipped, so a missing slot is not
			// dereferenced.
			if (a == null)
			{
				continue;
			}
			string typeFullName = a.GetType().FullName;
			if (string.Equals(typeFullName, this.abilityTypeName))
			{
				this.ability = a;
				break;
			}
		}

		// One bar segment per level; for example, three prices give a three-step bar.
		this.bar.total = this.levelsPrices.Length;
		this.bar.Initialize();
	}
	
	public void Upgrade()
	{
		// Both index and shop are hidden from the Inspector and must be set before a click reaches
		// this.
		this.shop.Upgrade(this.index);
	}
}
