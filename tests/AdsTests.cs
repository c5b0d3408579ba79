/*
 * Checks the reward buttons end to end: each press builds a fresh scene with Program.Escena, puts
 * the ad's reply on standard input and sends the button name to the Gestor object. Saved values
 * outlive a test through the PlayerPrefs file, so tests that assert on saved keys set them first.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class AdsTests
{
	static AdsGestion Pulsa(string boton, string respuesta)
	{
		AdsGestion ads = Program.Escena();
		Console.SetIn(new StringReader(respuesta));
		ads.gameObject.SendMessage(boton);
		return ads;
	}

	[Fact]
	public void AnuncioDeMonedas()
	{
		PlayerPrefs.SetInt("Perras", 100);
		PlayerPrefs.SetInt("Comprados", 5);
		// A Skipped reply and an unknown reply must both leave the coins and the count unchanged.
		Pulsa("RewardCoin", "Skipped");
		Pulsa("RewardCoin", "otra");
		Assert.Equal(100, PlayerPrefs.GetInt("Perras"));
		Assert.Equal(5, PlayerPrefs.GetInt("Comprados"));
		Pulsa("RewardCoin", "Finished");
		// Only Finished pays: from 100 the coins are expected to land between 140 and 179, and
		// Comprados rises by one.
		Assert.InRange(PlayerPrefs.GetInt("Perras"), 140, 179);
		Assert.Equal(6, PlayerPrefs.GetInt("Comprados"));
	}

	[Fact]
	public void AnuncioDeContinuar()
	{
		Assert.False(Pulsa("RewardConti", "Finished").miGestor.PanelConti.activeSelf);
	}

	[Fact]
	public void AnuncioDeCamiseta()
	{
		// With Camiseta1 owned, one reward should unlock Camiseta2 only; tints are expected white
		// for Camiseta1 and magenta for the other two.
		PlayerPrefs.SetInt("Camiseta1", 1);
		PlayerPrefs.SetInt("Camiseta2", 0);
		PlayerPrefs.SetInt("Camiseta3", 0);
		GameObject[] camis = Pulsa("RewardCami", "Finished").miGestor.Camisetas;
		Color[] tintes = Array.ConvertAll(camis, c => c.GetComponentInChildren<SkinnedMeshRenderer>().material.color);
		Assert.Equal(new[] { Color.white, Color.magenta, Color.magenta }, tintes);
		Assert.Equal(1, PlayerPrefs.GetInt("Camiseta2"));
		Assert.Equal(0, PlayerPrefs.GetInt("Camiseta3"));
	}

	[Fact]
	public void SinAnuncio()
	{
		Environment.SetEnvironmentVariable("ADS_OFFLINE", "1");
		AdsGestion ads = Pulsa("RewardCoin", "");
		Assert.True(ads.Interners.activeSelf);
		// Interners is expected to hide by itself within 3.5 seconds, which can only happen on the
		// stub's coroutine thread while this test sleeps.
		Thread.Sleep(3500);
		Assert.False(ads.Interners.activeSelf);
		ads.gameObject.SendMessage("RewardCoin");
		Environment.SetEnvironmentVariable("ADS_OFFLINE", null);
		// With ADS_OFFLINE cleared, RemoAviso must leave Interners hidden.
		ads.gameObject.SendMessage("RemoAviso");
		Assert.False(ads.Interners.activeSelf);
	}
}
