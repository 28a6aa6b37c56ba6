namespace Quasaren.Common.Enums;

/// <summary>
/// Size of a picture asked from a picture source. The aspect-ratio table (codecs.cs) and the
/// decoded-frame cache name the same resolutions differently; those names share a value:
/// D1 720x576, HalfVGA 640x480, QuarterVGA 320x240, QuarterD1 704x576, HalfD1, CIF 352x288.
/// </summary>
public enum ImageSize
{
    Unknown,
    D1,
    HalfVGA,
    QuarterVGA,
    QuarterD1,
    HalfD1,
    CIF,
    QCIF,
    AutoWH,
    CIF2,
    CIF4,
    FULL,
    Mid,
    Original,
    QVGA,
    Small,

    d1 = D1,
    VGA = HalfVGA,
    HALF_CIF = QuarterVGA,
    DCIF = QuarterD1,
    HALF_D1 = HalfD1,
    wCIF = CIF
}
