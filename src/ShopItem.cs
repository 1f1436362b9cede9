/*
 * Shows a mannequin's render texture in a shop UI image and can set an animator bool or trigger on
 * it at start. Initialize makes a mannequin only when none is assigned.
 */
using UnityEngine;

public class ShopItem : MonoBehaviour {

	public UnityEngine.UI.RawImage skinImage;
	public Camera camera;
	public Transform mannequinTarget;
	public bool setAnimationBool;
	public string animationBoolToSet;
	public bool setAnimationTrigger;
	public string animationTriggerToSet;
	public bool freezeMannequin;

	[ColorBackground(ColorBackground.ColorType.DebugOnly)]
	public Mannequin mannequin;
	protected bool initialized;
	
	public virtual void Initialize()
	{
		// The flag makes repeat calls, from subclasses or from Start, do nothing.
		if (!initialized)
		{
			initialized = true;
			if (this.mannequin == null)
			{
				Mannequin.CreateMannequin(this);
			}
			// Needs mannequin to be set by this point, whether assigned or made just above.
			this.skinImage.texture = this.mannequin.texture;
		}
	}
	
	public void Start()
	{
		this.Initialize();
		
		if (this.setAnimationBool)
		{
			this.mannequin.animator.SetBool(this.animationBoolToSet, true);
		}
		
		if (this.setAnimationTrigger)
		{
			this.mannequin.animator.SetTrigger(this.animationTriggerToSet);
		}
	}
}
