/*
 * Tests the map check, the updater and the about screen against a WebServers instance that answers
 * each request path with the bytes its lambda returns. The class also runs as a program: the about
 * test starts this assembly under mono, and Main prints the about form's controls for the test to
 * read back.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DotaPubStats.Tests
{
	public class UpdateTests
	{
		static string NewFolder()
		{
			// A random name under the temp folder keeps each test's files apart.
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		}

		[Fact]
		public void MapCheckFindsTheNewestMapInASubfolder()
		{
			string maps = NewFolder();
			Directory.CreateDirectory(Path.Combine(maps, "Download"));
			File.WriteAllText(Path.Combine(maps, "Download", "DotA v6.83d.w3x"), "");
			Exception error = null;
			// The page's hidden file_name matches the file already in Download, so the check
			// should find it there.
			using (WebServers web = new WebServers(path => Encoding.UTF8.GetBytes("<form>\n<input type=\"hidden\" name=\"file_name\" value=\"DotA v6.83d.w3x\">\n</form>"))) {
				// A background thread lets a stalled check fail by the ten-second timeout without
				// keeping the process alive.
				Thread check = new Thread(() => {
					try {
						UpdateMap.Check(maps);
					} catch (Exception e) {
						error = e;
					}
				}) { IsBackground = true };
				check.Start();

				Assert.True(check.Join(10000), "a map that is in the folder was offered for download");
				Assert.Null(error);
				Assert.Equal("www.getdota.com/ ", web.Requests[0]);
			}
		}

		[Fact]
		public void UpdaterFetchesOnlyTheFilesListedWithAnotherVersion()
		{
			// Copies of the assembly holding Updater give each file a real file version.
			string library = typeof(Updater).Assembly.Location;
			Environment.CurrentDirectory = NewFolder();
			foreach (string file in new string[] { "newer.dll", "same.dll", "unlisted.dll" })
				File.Copy(library, file);
			// newer.dll is listed with another version, same.dll with its own and unlisted.dll not
			// at all, so only newer.dll should be downloaded.
			string versions = "newer.dll:2.0.0.0\nsame.dll:" + FileVersionInfo.GetVersionInfo(library).FileVersion + "\n";
			byte[] build = Encoding.ASCII.GetBytes("the newer build");

			using (WebServers web = new WebServers(path => path == "/versions.php" ? Encoding.ASCII.GetBytes(versions) : build)) {
				Program.Update();

				Assert.Equal(new string[] { "dotapubstats.example/versions.php ", "dotapubstats.example/newer.dll " }, web.Requests);
			}
			Assert.Equal(build, File.ReadAllBytes("newer.dll"));
			Assert.Equal(File.ReadAllBytes(library), File.ReadAllBytes("same.dll"));
			Assert.Equal(File.ReadAllBytes(library), File.ReadAllBytes("unlisted.dll"));
		}

		[Fact]
		public void AboutScreenShowsTheSiteAndFourVersions()
		{
			// This assembly runs as its own program so frmAbout loads from the test folder.
			ProcessStartInfo about = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tests.exe") + "\"");
			about.UseShellExecute = false;
			about.RedirectStandardOutput = true;
			Process process = Process.Start(about);
			string[] shown = process.StandardOutput.ReadToEnd().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
			process.WaitForExit();

			Assert.Equal(5, shown.Length);
			Assert.Contains("linkLabel1 " + frmConfiguration.server, shown);
			Assert.Contains(shown, line => line.StartsWith("tbClientVersion 1.0.0"));
			Assert.Contains("tbSniffVersion 6.3.1.0", shown);
			Assert.Contains("tbUpdaterVersion 1.0.0.0", shown);
			Assert.Contains("tbLibUpdaterVersion 1.0.0.0", shown);
		}

		/// <summary>
		/// Opens frmAbout in a process of its own, whose folder holds the program's files as the
		/// program's folder does, and prints what it shows.
		/// </summary>
		static void Main()
		{
			foreach (Control c in new frmAbout().Controls) {
				// LinkLabel derives from Label, so this keeps link labels while skipping plain
				// labels.
				if (!(c is Label) || c is LinkLabel)
					Console.WriteLine(c.Name + " " + c.Text);
			}
		}
	}
}
