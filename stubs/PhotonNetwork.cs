/*
 * Stand-in for the Photon network service, which is not rebuilt: there is no server here, so
 * Disconnect only says that the game has left the network.
 */
public static class PhotonNetwork
{
	public static void Disconnect()
	{
		System.Console.WriteLine("network disconnected");
	}
}
