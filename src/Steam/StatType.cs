namespace Steam
{
    /// <summary>
    /// The member names are the Steam stat names.
    /// </summary>
    public enum StatType
    {
        STAT_PROGRESS,
        STAT_RANK,
        STAT_ENEMIESDEFEATED,
        STAT_TELEPORTERSUSED,
        STAT_TOKENSUSED
    }
}
