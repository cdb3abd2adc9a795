/*
 * Supplies the user-interface texts as static, read-only string properties. Each property passes a
 * fixed key and an English text to LanguageManager.GetValue and returns whatever that call gives
 * back. Nothing is cached in this class, so every read of a property makes a new GetValue call.
 */
using System;
using System.Text;
 
namespace Common
{
	/// <summary>
	/// To add a text, add a property with a new key string. Only the key string reaches GetValue,
	/// so renaming a property keeps its lookup the same, while editing the key string makes it look
	/// up a different entry.
	/// </summary>
	public class Lng
	{
		public static string About
		{
			get
			{
				return LanguageManager.GetValue("About", "About");
			}
		}

		public static string AboutTheAuthor
		{
			get
			{
				return LanguageManager.GetValue("AboutTheAuthor", "About the author");
			}
		}

		public static string AboutTheProgram
		{
			get
			{
				return LanguageManager.GetValue("AboutTheProgram", "About the program");
			}
		}

		public static string Accept
		{
			get
			{
				return LanguageManager.GetValue("Accept", "Accept");
			}
		}

		public static string AddingPicture
		{
			get
			{
				return LanguageManager.GetValue("AddingPicture", "Adding picture");
			}
		}

		public static string Address
		{
			get
			{
				return LanguageManager.GetValue("Address", "Address");
			}
		}

		/// <summary>
		/// Unlike the other multi-word texts, the English text here has no space and is identical
		/// to the key.
		/// </summary>
		public static string AlwaysOnTop
		{
			get
			{
				return LanguageManager.GetValue("AlwaysOnTop", "AlwaysOnTop");
			}
		}

		public static string Amount
		{
			get
			{
				return LanguageManager.GetValue("Amount", "Amount");
			}
		}

		public static string Author
		{
			get
			{
				return LanguageManager.GetValue("Author", "Author");
			}
		}

		/// <summary>
		/// Callers read Lng.BillAccount, but the English text passed is just "Account"; the key,
		/// not the text, names the entry.
		/// </summary>
		public static string BillAccount
		{
			get
			{
				return LanguageManager.GetValue("BillAccount", "Account");
			}
		}

		public static string Cancel
		{
			get
			{
				return LanguageManager.GetValue("Cancel", "Cancel");
			}
		}

		public static string CantContinueWork
		{
			get
			{
				return LanguageManager.GetValue("CantContinueWork", "Can't continue work");
			}
		}

		public static string CheckAll
		{
			get
			{
				return LanguageManager.GetValue("CheckAll", "Check all");
			}
		}

		public static string CheckingNewVersion
		{
			get
			{
				return LanguageManager.GetValue("CheckingNewVersion", "Checking new version");
			}
		}

		public static string CheckNewVersion
		{
			get
			{
				return LanguageManager.GetValue("CheckNewVersion", "Check new version");
			}
		}

		public static string CheckNow
		{
			get
			{
				return LanguageManager.GetValue("CheckNow", "Check now");
			}
		}

		/// <summary>
		/// The English text is "Check after start", while the key keeps the property's own wording.
		/// </summary>
		public static string CheckInStart
		{
			get
			{
				return LanguageManager.GetValue("CheckInStart", "Check after start");
			}
		}

		public static string Close
		{
			get
			{
				return LanguageManager.GetValue("Close", "Close");
			}
		}

		public static string CloseAllButThis
		{
			get
			{
				return LanguageManager.GetValue("CloseAllButThis", "Close all but this");
			}
		}

		public static string CollapseAll
		{
			get
			{
				return LanguageManager.GetValue("CollapseAll", "Collapse all");
			}
		}

		public static string Contents
		{
			get
			{
				return LanguageManager.GetValue("Contents", "Contents");
			}
		}

		public static string Comment
		{
			get
			{
				return LanguageManager.GetValue("Comment", "Comment");
			}
		}

		public static string Currency
		{
			get
			{
				return LanguageManager.GetValue("Currency", "Currency");
			}
		}

		public static string Date
		{
			get
			{
				return LanguageManager.GetValue("Date", "Date");
			}
		}

		public static string Default
		{
			get
			{
				return LanguageManager.GetValue("Default", "Default");
			}
		}

		public static string Donate
		{
			get
			{
				return LanguageManager.GetValue("Donate", "Donate");
			}
		}

		public static string DownloadNewVersion
		{
			get
			{
				return LanguageManager.GetValue("DownloadNewVersion", "Download new version");
			}
		}

		public static string Edit
		{
			get
			{
				return LanguageManager.GetValue("Edit", "Edit");
			}
		}

		/// <summary>
		/// Editing and Edit pass the same English text under different keys, so GetValue treats
		/// them as separate entries.
		/// </summary>
		public static string Editing
		{
			get
			{
				return LanguageManager.GetValue("Editing", "Edit");
			}
		}

		/// <summary>
		/// Inside Lng, simple names in expressions bind to these members first. Encoding, File and
		/// Type here are strings, so writing Encoding.UTF8, File.Exists or Type.GetType in this
		/// class would not reach System.Text.Encoding, System.IO.File or System.Type unless fully
		/// qualified.
		/// </summary>
		public static string Encoding
		{
			get
			{
				return LanguageManager.GetValue("Encoding", "Encoding");
			}
		}

		/// <summary>
		/// Log.Exception uses a literal "Error" caption for its message box, not this property.
		/// </summary>
		public static string Error
		{
			get
			{
				return LanguageManager.GetValue("Error", "Error");
			}
		}

		public static string ExpandAll
		{
			get
			{
				return LanguageManager.GetValue("ExpandAll", "Expand all");
			}
		}

		public static string File
		{
			get
			{
				return LanguageManager.GetValue("File", "File");
			}
		}

		public static string Filter
		{
			get
			{
				return LanguageManager.GetValue("Filter", "Filter");
			}
		}

		public static string FileNotFound
		{
			get
			{
				return LanguageManager.GetValue("FileNotFound", "File not found");
			}
		}

		public static string Help
		{
			get
			{
				return LanguageManager.GetValue("Help", "Help");
			}
		}

		public static string Icon
		{
			get
			{
				return LanguageManager.GetValue("Icon", "Icon");
			}
		}

		public static string Information
		{
			get
			{
				return LanguageManager.GetValue("Information", "Information");
			}
		}

		public static string Marked
		{
			get
			{
				return LanguageManager.GetValue("Marked", "Marked");
			}
		}

		public static string NewVersionEnabled
		{
			get
			{
				return LanguageManager.GetValue("NewVersionEnabled", "New version is enabled");
			}
		}

		public static string NewVersionNotFound
		{
			get
			{
				return LanguageManager.GetValue("NewVersionNotFound", "New version is not found");
			}
		}

		public static string Options
		{
			get
			{
				return LanguageManager.GetValue("Options", "Options");
			}
		}

		public static string Properties
		{
			get
			{
				return LanguageManager.GetValue("Properties", "Properties");
			}
		}

		public static string Search
		{
			get
			{
				return LanguageManager.GetValue("Search", "Search");
			}
		}

		public static string Site
		{
			get
			{
				return LanguageManager.GetValue("Site", "Site");
			}
		}

		public static string Size
		{
			get
			{
				return LanguageManager.GetValue("Size", "Size");
			}
		}

		public static string Title
		{
			get
			{
				return LanguageManager.GetValue("Title", "Title");
			}
		}

		public static string Type
		{
			get
			{
				return LanguageManager.GetValue("Type", "Type");
			}
		}

		public static string VersionDateTime
		{
			get
			{
				return LanguageManager.GetValue("VersionDateTime", "Version datetime");
			}
		}

		/// <summary>
		/// The properties are mostly in alphabetical order, with this one placed after
		/// VersionDateTime; the order has no effect on lookup.
		/// </summary>
		public static string UnCheckAll
		{
			get
			{
				return LanguageManager.GetValue("UnCheckAll", "UnCheck all");
			}
		}
	}
}
