/*
 * Turns on a spotlight when an aircraft is chosen. ShowTitle takes the same title values as the
 * menu's ShowTitle.
 */
using System;

[Serializable]
public class WarehouseLight : UnityEngine.MonoBehaviour
{

	public UnityEngine.GameObject spotLight;

	public virtual void Start()
	{
	}

	/// <summary>
	/// Each of "Aircraft1".."Aircraft5" enables spotLight's GameObject. Any other value leaves it
	/// unchanged, and nothing here switches it off.
	/// </summary>
	public virtual void ShowTitle(object aircraftTitle)
	{
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(aircraftTitle, "Aircraft1"))
		{
			spotLight.gameObject.active = true;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(aircraftTitle, "Aircraft2"))
		{
			spotLight.gameObject.active = true;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(aircraftTitle, "Aircraft3"))
		{
			spotLight.gameObject.active = true;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(aircraftTitle, "Aircraft4"))
		{
			spotLight.gameObject.active = true;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(aircraftTitle, "Aircraft5"))
		{
			spotLight.gameObject.active = true;
		}
	}

}
