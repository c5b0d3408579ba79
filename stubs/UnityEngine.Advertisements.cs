// Stand-in for the Unity Ads service: the viewer says on the console how an ad ended.
using System;

namespace UnityEngine.Advertisements;

public enum ShowResult { Failed, Skipped, Finished }

public class ShowOptions { public Action<ShowResult> resultCallback; }

public static class Advertisement
{
	public static bool IsReady(string placementId) => Environment.GetEnvironmentVariable("ADS_OFFLINE") == null;

	public static void Show(string placementId, ShowOptions options)
	{
		Console.WriteLine(placementId + " playing: Finished or Skipped?");
		options.resultCallback(Console.ReadLine() switch
		{
			"Finished" => ShowResult.Finished,
			"Skipped" => ShowResult.Skipped,
			_ => ShowResult.Failed,
		});
	}
}
