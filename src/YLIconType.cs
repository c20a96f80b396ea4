/// <summary>
/// Only the default icon is defined, with the value 0.
/// </summary>
public enum YLIconType
{
    ICON_DEFAULT = 0,
}
