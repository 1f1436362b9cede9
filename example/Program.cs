// Unity's part, the host: lays out a scene, sends the scripts' messages, presses buttons. The tests reuse it.
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
	// Ends the last scene and starts this one: free mode, 150 coins.
	public static Player Scene()
	{
		Array.ForEach(Object.FindObjectsOfType<GameObject>(), Object.Destroy);
		PlayerPrefs.DeleteAll();
		GBNHZshow.Instance.shown.Clear();
		Time.time = Time.unscaledTime = Time.realtimeSinceStartup = 0;
		Application.loadedLevel = 1;
		Box(new Vector3(0, -1, 0), new Vector3(20, 1, 20), 0);
		Box(new Vector3(0, 2, 1), new Vector3(20, 6, 1), 0);
		Box(new Vector3(6, -0.5f, -6), new Vector3(4, 1, 4), 4).isTrigger = true;
		Player player = (Player)MakeAnimal(typeof(Player), typeof(Rigidbody), typeof(Health), typeof(Endurance), typeof(WallMoveAbility), typeof(WaterSurfAbility));
		var wall = player.GetAbility<WallMoveAbility>();
		wall.raycastMask = 1;
		wall.buttonFall = new GameObject("Fall");
		var surf = player.GetAbility<WaterSurfAbility>();
		surf.layerMask = 1 << 4;
		surf.abilitiesToDeactivate = new Ability[] { wall };
		new GameObject("MissionManager", typeof(MissionManager));
		new GameObject("AdsControl", typeof(AdsControl));
		var row = new GameObject("Endurance", typeof(UpgradableAbility), typeof(Bar), typeof(Image), typeof(Text)).GetComponent<UpgradableAbility>();
		row.abilityTypeName = typeof(Endurance).FullName;
		row.levelsPrices = new[] { 100, 200 };
		row.bar = row.GetComponent<Bar>();
		row.bar.fillImage = row.GetComponent<Image>();
		row.priceText = row.GetComponent<Text>();
		row.buyButton = new GameObject("Buy");
		new GameObject("AbilitiesShop", typeof(AbilitiesShop)).GetComponent<AbilitiesShop>().upgradableAbilities = new[] { row };
		PlayerPrefs.SetInt("coins", 150);
		Send("Awake");
		Send("Start");
		return player;
	}

	private static BoxCollider Box(Vector3 position, Vector3 size, int layer)
	{
		var box = new GameObject("Box", typeof(BoxCollider)).GetComponent<BoxCollider>();
		box.transform.position = position;
		box.size = size;
		box.gameObject.layer = layer;
		return box;
	}

	// An animal of the first type; its abilities are among the rest, in order.
	public static Animal MakeAnimal(params Type[] components)
	{
		var animal = new GameObject("Animal", components).GetComponent<Animal>();
		animal.rb = animal.GetComponent<Rigidbody>();
		animal.cc = animal.GetComponent<CharacterController>();
		animal.abilities = animal.gameObject.GetComponents<Ability>();
		return animal;
	}

	public static void Send(string message)
	{
		foreach (GameObject go in Array.FindAll(Object.FindObjectsOfType<GameObject>(), gameObject => gameObject.activeSelf))
		{
			go.SendMessage(message);
		}
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Time.time = Time.unscaledTime = Time.realtimeSinceStartup += Time.fixedDeltaTime;
			Send("FixedUpdate");
			Send("Update");
		}
	}

	public static void Main()
	{
		Player player = Scene();
		var wall = player.GetAbility<WallMoveAbility>();
		wall.moveDirection = new Vector3(0, 0, 1);
		Frames(50);
		Console.WriteLine("Climbed: endurance " + player.GetAbility<Endurance>().Value + ", fall button " + wall.buttonFall.activeSelf);
		wall.FallOff();
		Console.WriteLine("Fell off: fall button " + wall.buttonFall.activeSelf);
		var row = Object.FindObjectOfType<UpgradableAbility>();
		row.Upgrade();
		Console.WriteLine("Upgraded: level " + row.bar.value + ", coins " + PlayerPrefs.GetInt("coins"));
		Time.realtimeSinceStartup = 170;
		Frames(1);
		player.GetAbility<Health>().Damage(100);
		player.GetAbility<Health>().Damage(100);
		Console.WriteLine("Ads: " + string.Join(", ", GBNHZshow.Instance.shown));
	}
}
