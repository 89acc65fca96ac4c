/// <summary>
/// Text languages. 简体 and 繁体 are the same values as CN and TW; CN and TW come first so a value
/// prints as its short name, which also names the language's column in the localisation files.
/// </summary>
public enum Language
{
    CN = 0,
    TW = 1,
    简体 = CN,
    繁体 = TW,
}
