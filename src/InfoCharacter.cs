/*
 * Tints the first child skinned mesh magenta when the integer saved under this object's name is
 * zero, and white otherwise.
 */
using UnityEngine;

public class InfoCharacter : MonoBehaviour
{
	struct mycharacterinfo
	{
		public string nameob;
		public int namelock;
		public SkinnedMeshRenderer rend;
	}
	mycharacterinfo MyCharac;

	void Awake()
	{
		MyCharac.nameob = this.gameObject.transform.name;
		MyCharac.namelock = PlayerPrefs.GetInt (this.name);
		MyCharac.rend = GetComponentInChildren<SkinnedMeshRenderer> ();
	}
	// Use this for initialization
	void Start ()
	{
		// A missing PlayerPrefs key reads as 0, so an object never saved gets magenta.
		if(MyCharac.namelock==0)
		{
			MyCharac.rend.material.color=Color.magenta;
		}
		else
		{
			MyCharac.rend.material.color=Color.white;
		}
	}
}
