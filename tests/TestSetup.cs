/*
 * Prepares the process environment once for the whole test run. Only the first Init call does any
 * work, because Folder is set after it. Tests are not run in parallel, so they don't race on these
 * shared variables and files.
 */
using System;
using System.IO;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Once per run: a fresh per-user folder (XDG_CONFIG_HOME), stubs/ first on PATH, xdg-open's log in that folder.</summary>
public static class TestSetup
{
	public static string Folder { get; private set; }

	public static string XdgOpenLog
	{
		get { return Path.Combine(Folder, "xdg-open.log"); }
	}

	public static void Init()
	{
		if (Folder != null) return;
		Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "BibleReaderTests-" + Guid.NewGuid().ToString("N"))).FullName;
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Folder);
		Environment.SetEnvironmentVariable("XDG_OPEN_LOG", XdgOpenLog);
		DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
		// Walks up from the build output folder until it finds a stubs folder holding xdg-open. If
		// there is none, dir eventually becomes null and the loop throws.
		while (!File.Exists(Path.Combine(dir.FullName, "stubs", "xdg-open")))
			dir = dir.Parent;
		// Putting stubs first on PATH means any lookup of xdg-open by name finds this copy first.
		Environment.SetEnvironmentVariable("PATH", Path.Combine(dir.FullName, "stubs") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
	}
}
