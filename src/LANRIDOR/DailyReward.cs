/*
 * On Start, copies one day's sprite from dayImages into todayImage.
 */
using UnityEngine;
using UnityEngine.UI;
namespace LANRIDOR
{
	public class DailyReward : MonoBehaviour
	{
		public Image[] dayImages;

		public Image todayImage;

		public int currentDay;

		private void GetCurrentDay()
		{
			// Always zero; an empty dayImages makes Start throw.
			currentDay = 0;
		}

		private void Start()
		{
			GetCurrentDay();
			todayImage.sprite = dayImages[currentDay].sprite;
		}
	}
}
