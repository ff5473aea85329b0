namespace flowabs
{
    /// <summary>What the flow abstraction shows: the abstracted picture.</summary>
    public enum EDisplayT
    {
        RESULT
    }

    /// <summary>Flow-based or isotropic difference of Gaussians.</summary>
    public enum EDoGT
    {
        FDOG,
        DOG
    }

    /// <summary>Smoothing window of the colour quantization.</summary>
    public enum EFilterT
    {
        NONE,
        GAUSSIAN_3x3,
        GAUSSIAN_5x5
    }

    /// <summary>Window of the final smoothing filter.</summary>
    public enum EFilter2T
    {
        NONE,
        SIZE_3x3,
        SIZE_5x5
    }
}
