/*
 * Copies the saved "Perras" value into a static field on Awake.
 */
using UnityEngine;

public class Monedero : MonoBehaviour
{
	public static int m_cmonedas;

	void Awake()
	{
		m_cmonedas=PlayerPrefs.GetInt("Perras");
	}
}
