// Stand-in for GameToolkit's localization asset: a text for each two-letter language.
using System.Collections.Generic;
using System.Globalization;

namespace GameToolkit.Localization {
	public class LocalizedText {
		public Dictionary<string, string> texts = new Dictionary<string, string>();

		/// <summary>The text for the current UI culture's language, else the English one.</summary>
		public string Value {
			get {
				string text;
				return texts.TryGetValue(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, out text) ? text : texts["en"];
			}
		}

		public static implicit operator string(LocalizedText localized) { return localized.Value; }
	}
}
