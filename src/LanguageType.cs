/// <summary>
/// Language choices, with undefined as the first member.
/// </summary>
public enum LanguageType
{
	undefined,
	english,
	italian,
	french,
	spanish,
	german,
	japanese,
	korean,
	russian,
	brazilianPortuguese,
	mandarin,
}
