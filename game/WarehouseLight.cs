using System;

[Serializable]
public class WarehouseLight : UnityEngine.MonoBehaviour
{

	public UnityEngine.GameObject spotLight;

	public virtual void Start()
	{
	}

	public virtual void ShowTitle(object aircaftTitle)
	{
		object obj = aircaftTitle;
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(obj, "Aircraft1"))
		{
			spotLight.gameObject.active = true;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(obj, "Aircraft2"))
		{
			spotLight.gameObject.active = true;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(obj, "Aircraft3"))
		{
			spotLight.gameObject.active = true;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(obj, "Aircraft4"))
		{
			spotLight.gameObject.active = true;
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(obj, "Aircraft5"))
		{
			spotLight.gameObject.active = true;
		}
	}

	public virtual void Main()
	{
	}

}
