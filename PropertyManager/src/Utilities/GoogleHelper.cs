using System.Net;
using System.Drawing;

namespace PropertyManager.Utilities
{
	/// <summary>
	/// Handles all google related information
	/// </summary>
	public class GoogleHelper
	{
		/// <summary>
		/// Returns the google maps url used to navigate
		/// </summary>
		/// <param name="Address">The address to navigate to</param>
		/// <param name="Satellite">Specify satellite or map view</param>
		/// <returns></returns>
		private string GetGoogleURL(string Address, bool Satellite, int Zoom, Size MapSize)
		{
			string URL = "http://maps.google.com/maps/api/staticmap?";
			URL += "zoom=" + Zoom.ToString();
			URL += "&size=" + MapSize.Width.ToString() + "x" + MapSize.Height.ToString();
			if (Satellite)
				URL += "&maptype=satellite";
			else
				URL += "&maptype=map";
			// The address is encoded, so spaces, & or # in it stay part of the marker.
			URL += "&markers=color:red|" + System.Uri.EscapeDataString(Address) + "&sensor=false";
			return URL;
		}
		/// <summary>
		/// Downloads a map image to a specific file
		/// </summary>
		/// <param name="Address">The address to map</param>
		/// <param name="SatelliteView">Satellit or map view</param>
		/// <param name="NewFileName">Where to save it</param>
		public void DownloadFile(string Address, bool SatelliteView, string NewFileName)
		{
			WebClient wc = new WebClient();
			// The image is fixed at zoom 16 and 512x512 pixels, and any existing file at
			// NewFileName is overwritten.
			wc.DownloadFile(GetGoogleURL(Address, SatelliteView, 16, new Size(512, 512)), NewFileName);
		}
	}
}
