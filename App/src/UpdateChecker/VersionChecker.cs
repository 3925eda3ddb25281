/*
 * Asks a remote version file whether a newer release exists and tells the user. CheckForUpdate
 * fetches text through DownloadVersionText, splits it on semicolons and treats a first field equal
 * to a decoded token as no answer (returns 0). Otherwise it parses that field as a number and
 * compares it with the caller's version. If the remote one is newer, it shows a message, opens the
 * second field in the browser if it is an absolute http or https address, and returns 2. If not
 * newer, it returns 1. Any exception gives a connection message and 0.
 */
namespace UpdateChecker
{
    using Support;
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Windows.Forms;

	public class VersionChecker
	{
		public static int CheckForUpdate(double currentVersion)
		{
			string[] parts;
			double latestVersion;
			int result;
			try
			{
				string response = DownloadVersionText(StringHelper.DecodeBase64("aAB0AHQAcAA6AC8ALwB3AHcAdwAuAGEAcgBlAGEANQA5AC4AbwByAGcALwB2AGkAcwB0AGEAYgBvAG8AdABwAHIAbwAvAGQAbAAvAFYAaQBzAHQAYQBCAG8AbwB0AC4AdgBlAHIA"));
				// If the download failed, DownloadVersionText has already shown its own message
				// and returned null. Split then throws, so the catch below shows a second message
				// and the result is 0. A reply of the form version;address gives two fields.
				parts = response.Split(';');
				// The comparison is exact and case-sensitive, and a match returns 0 without any
				// message.
				if (string.Compare(parts[0], StringHelper.DecodeBase64("RgBhAGkAbAB1AHIAZQA="), false) == 0)
				{
					result = 0;
				}
				else
				{
					// Only the first four characters are parsed, so "4.315;…" compares as 4.31.
					// The dot is the decimal point whatever the current culture, and a field
					// shorter than four characters throws.
					latestVersion = Convert.ToDouble(parts[0].Substring(0, 4), CultureInfo.InvariantCulture);
					// The comparison is strictly greater, so an equal version takes the up-to-date
					// branch and returns 1.
					if (latestVersion > currentVersion)
					{
						MessageBox.Show(StringHelper.DecodeBase64("UABsAGUAYQBzAGUAIAB1AHAAZABhAHQAZQAgAHkAbwB1AHIAIABjAG8AcAB5ACAAbwBmACAAVgBpAHMAdABhAEIAbwBvAHQAUABSAE8ALgAgACAAVABoAGUAIABsAGEAdABlAHMAdAAgAHYAZQByAHMAaQBvAG4AIABpAHMAIAA=") + parts[0] + StringHelper.DecodeBase64("LgA="), StringHelper.DecodeBase64("VQBwAGQAYQB0AGUAIABBAHYAYQBpAGwAYQBiAGwAZQA="), MessageBoxButtons.OK);
						Uri downloadUri;
						// Anything that is not an absolute http or https address is not launched,
						// but the result is still 2. If the reply has no second field, parts[1]
						// throws after the first message box, and the catch returns 0.
						if (Uri.TryCreate(parts[1], UriKind.Absolute, out downloadUri) && (downloadUri.Scheme == Uri.UriSchemeHttp || downloadUri.Scheme == Uri.UriSchemeHttps))
						{
							Process.Start(downloadUri.AbsoluteUri);
						}
						result = 2;
					}
					else
					{
						MessageBox.Show(StringHelper.DecodeBase64("WQBvAHUAIABoAGEAdgBlACAAdABoAGUAIABsAGEAdABlAHMAdAAgAHYAZQByAHMAaQBvAG4AIABvAGYAIABWAGkAcwB0AGEAQgBvAG8AdABQAFIATwAuAA=="), StringHelper.DecodeBase64("VQBwAGQAYQB0AGUAIABOAG8AdAAgAEEAdgBhAGkAbABhAGIAbABlAA=="), MessageBoxButtons.OK);
						result = 1;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show(StringHelper.DecodeBase64("VABoAGUAcgBlACAAdwBhAHMAIABhACAAcAByAG8AYgBsAGUAbQAgAGMAbwBuAG4AZQBjAHQAaQBuAGcAIAB0AG8AIAB0AGgAZQAgAHMAZQByAHYAZQByAC4AIAAgAFAAbABlAGEAcwBlACAAYwBoAGUAYwBrACAAeQBvAHUAcgAgAEkAbgB0AGUAcgBuAGUAdAAgAEMAbwBuAG4AZQBjAHQAaQBvAG4AIABvAHIAIAB0AHIAeQAgAGIAYQBjAGsAIABsAGEAdABlAHIALgA="), StringHelper.DecodeBase64("QwBvAG4AbgBlAGMAdABpAG8AbgAgAEUAcgByAG8AcgA="), MessageBoxButtons.OK);
				result = 0;
			}
			return result;
		}

		public static string DownloadVersionText(string url)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			HttpWebResponse response = null;
			Stream stream = null;
			StreamReader reader = null;
			string text = null;
			try
			{
				// The 3.5 second limit applies to GetResponse, so a silent server fails quickly
				// into the catch instead of freezing the UI thread.
				request.Timeout = 3500;
				response = (HttpWebResponse)request.GetResponse();
				stream = response.GetResponseStream();
				reader = new StreamReader(stream);
				// StreamReader decodes as UTF-8 unless the response stream begins with a byte
				// order mark.
				text = reader.ReadToEnd();
			}
			catch (Exception)
			{
				// The exception is swallowed and text stays null, which is what the caller
				// receives.
				MessageBox.Show(StringHelper.DecodeBase64("VABoAGUAcgBlACAAdwBhAHMAIABhAG4AIABlAHIAcgBvAHIAIAB3AGgAaQBsAGUAIABhAHQAdABlAG0AcAB0AGkAbgBnACAAdABvACAAYwBoAGUAYwBrACAAZgBvAHIAIABhAG4AIAB1AHAAZABhAHQAZQAuACAAIABUAGgAZQAgAHMAZQByAHYAZQByACAAbQBhAHkAIABiAGUAIABiAHUAcwB5AC4AIAAgAFAAbABlAGEAcwBlACAAdAByAHkAIABiAGEAYwBrACAAcwBvAG8AbgAuAA=="), StringHelper.DecodeBase64("QwBvAG4AbgBlAGMAdABpAG8AbgAgAEUAcgByAG8AcgA="), MessageBoxButtons.OK);
			}
			finally
			{
				// The reader, stream and response are released in reverse order of creation. Each
				// is null-checked because a failure can stop at any step before it was assigned.
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				if (stream != null)
				{
					stream.Close();
					stream.Dispose();
				}
				if (response != null)
				{
					response.Close();
				}
			}
			return text;
		}
	}
}
