/*
 * Hides the continue panel, and on each call unlocks the first shirt whose saved flag is zero.
 */
using UnityEngine;

public class GestorLandia : MonoBehaviour
{
	public static int comproAds;
	public GameObject PanelConti;
	public GameObject[] Camisetas;

	public void siConti()
	{
		PanelConti.SetActive(false);
	}
	public void NewCamiset()
	{
		foreach (GameObject cami in Camisetas)
			if (PlayerPrefs.GetInt(cami.name)==0)
			{
				PlayerPrefs.SetInt(cami.name,1);
				return;
			}
	}
}
