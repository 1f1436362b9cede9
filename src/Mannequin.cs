using UnityEngine;

public class Mannequin : MonoBehaviour
{
	public Animator animator;
	public Texture texture;

	public static void CreateMannequin(ShopItem shopItem)
	{
		GameObject go = new GameObject("Mannequin", typeof(Animator), typeof(Mannequin));
		go.transform.position = shopItem.mannequinTarget.position;
		Mannequin mannequin = go.GetComponent<Mannequin>();
		mannequin.animator = go.GetComponent<Animator>();
		mannequin.animator.enabled = !shopItem.freezeMannequin;
		mannequin.texture = shopItem.camera.targetTexture = new RenderTexture(256, 256, 16);
		shopItem.mannequin = mannequin;
	}
}
