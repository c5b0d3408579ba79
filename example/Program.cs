// Does the Unity player's part: builds the scene, starts it and presses the buttons typed.
using System;
using System.Linq;
using UnityEngine;

public class Program
{
	/// <summary>
	/// Builds one Gestor object holding the ads, wallet and Landia components, wires the fields
	/// they read, then delivers Awake and Start the way the player would.
	/// </summary>
	public static AdsGestion Escena()
	{
		GameObject gestor = new GameObject("Gestor");
		AdsGestion ads = gestor.AddComponent<AdsGestion>();
		gestor.AddComponent<Monedero>();
		GestorLandia landia = gestor.AddComponent<GestorLandia>();
		ads.miGestor = landia;
		ads.Interners = new GameObject("Interners");
		ads.Interners.SetActive(false);
		landia.PanelConti = new GameObject("PanelConti");
		landia.Camisetas = new[] { new GameObject("Camiseta1"), new GameObject("Camiseta2"), new GameObject("Camiseta3") };
		foreach (GameObject cami in landia.Camisetas)
		{
			cami.AddComponent<SkinnedMeshRenderer>();
			cami.AddComponent<InfoCharacter>();
		}
		// Every object gets Awake before any object gets Start, and in each round the shirts come
		// before Gestor.
		foreach (string mensaje in new[] { "Awake", "Start" })
			foreach (GameObject objeto in landia.Camisetas.Append(gestor))
				objeto.SendMessage(mensaje);
		return ads;
	}

	static void Main()
	{
		AdsGestion ads = Escena();
		foreach (GameObject cami in ads.miGestor.Camisetas)
			Console.WriteLine(cami.name + (cami.GetComponentInChildren<SkinnedMeshRenderer>().material.color == Color.white ? " white" : " magenta"));
		string boton;
		// Each typed line is sent as a method name to Gestor's components until input ends.
		while ((boton = Console.ReadLine()) != null)
			ads.gameObject.SendMessage(boton);
	}
}
