using UnityEngine;

public class MissionManager : MonoBehaviour
{
	public static MissionManager Instance;

	public bool missionMode;

	private void Awake()
	{
		Instance = this;
	}
}
