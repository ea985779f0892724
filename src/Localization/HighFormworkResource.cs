namespace Zalvotia.Ics.HighFormwork.Localization;

/// <summary>
/// This marks the localization resource of the permission display names.
/// </summary>
public class HighFormworkResource;
