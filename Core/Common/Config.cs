using System;
using System.IO;

namespace Core.Common
{
	public static class Config
	{
		public const string VersionNumber = "1.0.0";

		/// <summary>The per-user folder: everything the program writes for the user lives here.</summary>
		public static string UserDataPath
		{
			get { return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BibleReader")).FullName; }
		}

		/// <summary>The program's data files: the "Data" folder beside this assembly (where it was loaded from, not a shadow copy).</summary>
		public static string CommonAppDataPath
		{
			get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(Config).Assembly.CodeBase).LocalPath), "Data"); }
		}

		/// <summary>The main window's panel layout.</summary>
		public static string MyMainFormPrefPath
		{
			get { return Path.Combine(UserDataPath, "MainFormLayout.xml"); }
		}

		/// <summary>The 66 book names the Go-to combo lists (VerseParse reads them too).</summary>
		public static readonly string[] ShortBookNames = ("Gen,Exod,Lev,Num,Deut,Josh,Judg,Ruth,1Sam,2Sam,1Kgs,2Kgs,1Chr,2Chr,Ezra,Neh,Esth,Job,Ps,Prov,Eccl,Song,Isa,Jer,Lam,Ezek,Dan,Hos,Joel,Amos,Obad,Jonah,Mic,Nah,Hab,Zeph,Hag,Zech,Mal,"
			+ "Matt,Mark,Luke,John,Acts,Rom,1Cor,2Cor,Gal,Eph,Phil,Col,1Thess,2Thess,1Tim,2Tim,Titus,Phlm,Heb,Jas,1Pet,2Pet,1John,2John,3John,Jude,Rev").Split(',');
	}
}
