/*
 * Stand-in for the InMobi ad service, which is not rebuilt: no ads are shown, initialize only says
 * which app id the service was started with.
 */
public static class InMobiAndroid
{
	public static void initialize(string appId)
	{
		System.Console.WriteLine("ads started: " + appId);
	}
}
