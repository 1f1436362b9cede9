public class Player : Animal
{
	public static Player Instance;

	private void Awake()
	{
		Instance = this;
	}
}
