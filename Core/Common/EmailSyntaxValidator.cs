using System.Text.RegularExpressions;

namespace Core.Common
{
	/// <summary>Checks the form of an e-mail address: name@domain, with a top-level domain when asked.</summary>
	public class EmailSyntaxValidator
	{
		public bool IsValid { get; private set; }

		public EmailSyntaxValidator(string email, bool topLevelDomainRequired)
		{
			string domain = topLevelDomainRequired ? @"[A-Za-z0-9-]+(\.[A-Za-z0-9-]+)*\.[A-Za-z]{2,}" : @"[A-Za-z0-9-]+(\.[A-Za-z0-9-]+)*";
			IsValid = Regex.IsMatch(email.Trim(), @"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@" + domain + "$");
		}
	}
}
