/*
 * Empty component with no fields or methods, so it adds no behaviour.
 */
using UnityEngine;
namespace LANRIDOR
{
	public class LANRIDORMenu : MonoBehaviour
	{
	}
}
