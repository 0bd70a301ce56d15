/// <summary>
/// Indexes WarningScreen.warnings; NONE, 0, has a null entry there.
/// </summary>
public enum WarningType { NONE, LOW_BATTERY }
