using System;
using System.Collections;
using System.Diagnostics;
using System.Text;

namespace Syranex.Core
{
	/// <summary>
	/// Reports a parsing failure and returns, so the caller reads on with its next field. It never
	/// throws.
	/// </summary>
	public class SyranexError
	{
		public SyranexError ()
		{
		}

		/// <summary>
		/// With log true, writes one report to standard error: the message, each key and value of
		/// the hashtable (or that it is null) and the stack trace.
		/// </summary>
		public static void ThrowSyranexError (string message, Hashtable hashtable, StackTrace stackTrace, bool log)
		{
			if (log)
			{
				StringBuilder report = new StringBuilder (message).AppendLine ();
				if (hashtable == null)
				{
					report.AppendLine ("Hashtable: null");
				}
				else
				{
					foreach (DictionaryEntry entry in hashtable)
					{
						report.AppendLine (entry.Key + ": " + entry.Value);
					}
				}
				report.Append (stackTrace);
				Console.Error.WriteLine (report.ToString ());
			}
		}
	}
}
