/*
 * Awake is empty, so attaching this component has no effect.
 */
using UnityEngine;
public class GameCenterInit : MonoBehaviour
{
	private void Awake()
	{
	}
}
