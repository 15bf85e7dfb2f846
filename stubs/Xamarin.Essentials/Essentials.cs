// Stand-in for Xamarin.Essentials (whose served package throws off a device): the file picker
// and e-mail go to the stand-in device, which asks the person at it and shows what it sends.
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.App;

namespace Xamarin.Essentials
{
	public readonly struct DevicePlatform
	{
		readonly string name;
		DevicePlatform (string name) { this.name = name; }
		public static DevicePlatform Android { get; } = new DevicePlatform ("Android");
		public override string ToString () => name;
	}

	public class FilePickerFileType
	{
		public FilePickerFileType (IDictionary<DevicePlatform, IEnumerable<string>> fileTypes) { }
	}

	public class PickOptions
	{
		public string PickerTitle { get; set; }
		public FilePickerFileType FileTypes { get; set; }
	}

	public class FileResult
	{
		public FileResult (string fullPath) { FullPath = fullPath; }
		public string FullPath { get; }
		public string FileName => Path.GetFileName (FullPath);
	}

	public static class FilePicker
	{
		/// <summary>The device asks for a file; an empty answer cancels the pick (null).</summary>
		public static Task<FileResult> PickAsync (PickOptions options = null)
		{
			var path = Device.Ask (options?.PickerTitle ?? "Pick a file (path, or nothing to cancel)")?.Trim ();
			return Task.FromResult (string.IsNullOrEmpty (path) ? null : new FileResult (path));
		}
	}

	public static class Emails
	{
		/// <summary>The device's mail app: it shows the message it would send.</summary>
		public static void SendEmail (string subject, string body, List<string> recipients)
			=> Device.Messages.Add ($"E-mail to {string.Join (", ", recipients)}: {subject}" + (string.IsNullOrEmpty (body) ? "" : " / " + body));
	}

	public static class Connectivity { }

	public static class Permissions { }
}
