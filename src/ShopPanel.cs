/*
 * Base class with empty virtual Initialize, OnOpen and OnClose hooks for shop panels.
 */
using UnityEngine;

public class ShopPanel : MonoBehaviour {
	
	protected bool initialized;

	public virtual void Initialize()
	{
	}
	
	public virtual void OnOpen()
	{
	}
	
	public virtual void OnClose()
	{
	}
}
