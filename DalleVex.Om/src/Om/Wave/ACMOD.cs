namespace DalleVex.Om.Wave
{
    /// <summary>The audio coding mode of a Dolby Digital stream: its front/rear channel layout.</summary>
    public enum ACMOD
    {
        DualMono = 0,
        Mono = 1,
        Stereo = 2,
        ThreeFront = 3,
        TwoFrontOneRear = 4,
        ThreeFrontOneRear = 5,
        TwoFrontTwoRear = 6,
        ThreeFrontTwoRear = 7,
    }
}
