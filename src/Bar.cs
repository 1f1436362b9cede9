using UnityEngine;
using UnityEngine.UI;

public class Bar : MonoBehaviour
{
	public Image fillImage;
	public int total;
	public int value;

	public void Initialize()
	{
		this.fillImage.fillAmount = (float)this.value / this.total;
	}
}
