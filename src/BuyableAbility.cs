/*
 * Links a shop entry to one of the player's abilities by its stored full type name, with the price
 * and bought state.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyableAbility : MonoBehaviour
{
	public string abilityTypeName;
	public Ability ability;
	
	public GameObject buyButton;
	public Text priceText;
	public int price;

	public bool bought;
	
	private void OnValidate()
	{
		if (ability != null)
		{
			this.abilityTypeName = this.ability.GetType().FullName;
		}
	}
	
	public void Awake()
	{
		// OnValidate saves the type name in the editor, so at runtime the match is found by name.
		// The first ability of that type wins.
		foreach (Ability a in Player.Instance.abilities) {
			string typeFullName = a.GetType().FullName;
			if (string.Equals(typeFullName, this.abilityTypeName))
			{
				this.ability = a;
				break;
			}
		}
	}
}
