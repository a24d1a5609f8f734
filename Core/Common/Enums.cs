namespace Core.Common
{
	/// <summary>The edition. BiblerPro is the Free edition, GardenoReader is TheWord.</summary>
	public enum ApplicationFlavour { Free, TheWord, BiblePRO, BetaBiblePRO, BibleProStore, Home, ForPC, SuperReader, BiblerPro = Free, GardenoReader = TheWord }

	public enum TextType { Main, Comment, Reference, Search, Chapter = Main, Commentary = Comment, SearchResult = Search }

	/// <summary>The HTML export saves a file, so ToClipboard is HTML.</summary>
	public enum TextDestinationType { Word, PDF, HTML, ToWord = Word, ToPDF = PDF, ToClipboard = HTML }

	public enum IsInstalledType { Interfaith, SpurgeonsMorningAndEveningReading }

	/// <summary>One verse per row, or the chapter as one paragraph.</summary>
	public enum ChapterDisplayType { OneVersePerRow, SingleLineText }

	public enum CDAddon { BooksLibrary, Media, Maps }
}
