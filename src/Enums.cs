public class Enums
{
    /// <summary>
    /// The order is the array index the scripts use: 0 to 8 are the first world's level indices.
    /// </summary>
    public enum WorldLevels
    {
        LEVEL_1, LEVEL_2, LEVEL_2_TA, LEVEL_3, LEVEL_3_TA, LEVEL_4, LEVEL_4_TA, LEVEL_5, LEVEL_5_TA, LEVEL_10_TA, NULL
    }

    public enum TypeOfFilesForDownload
    {
        SCENE
    }
}
