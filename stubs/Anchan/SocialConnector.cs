// Stand-in for Anchan's SocialConnector plugin (the device's share sheet): prints what the sheet
// would offer.
using System;

namespace Anchan
{
	public static class SocialConnector
	{
		public static void Share(string text, string url, string textureUrl)
		{
			Console.WriteLine("[Share] " + text + " " + url);
		}
	}
}
