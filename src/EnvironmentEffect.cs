/// <summary>
/// Indexes SoundEngine.environmentEffects; CHECKPOINT, 0, picks the clip Scene names checkpoint.
/// </summary>
public enum EnvironmentEffect { CHECKPOINT }
