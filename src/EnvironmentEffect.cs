/// <summary>
/// Indexes SoundEngine.environmentEffects.
/// </summary>
public enum EnvironmentEffect { CHECKPOINT }
