/*
 * Defines serializable enums naming the options for image effects, such as anti-aliasing, bloom,
 * depth of field, lens flares and sun shafts, along with a character movement state and how
 * movement carries over into a jump.
 */
using System;

[Serializable]
public enum AAMode
{
    FXAA2,
    FXAA3Console,
    FXAA1PresetA,
    FXAA1PresetB,
    NFAA,
    SSAA,
    DLAA
}
[Serializable]
public enum BloomScreenBlendMode
{
    Screen,
    Add
}
[Serializable]
public enum BokehDestination
{
    /// <summary>
    /// Background is 1 and Foreground is 2, so BackgroundAndForeground is 3, the bitwise union of
    /// the two.
    /// </summary>
    Background = 1,
    Foreground = 2,
    BackgroundAndForeground = 3
}
[Serializable]
public enum CharacterState
{
    Idle,
    Walking,
    Trotting,
    Running,
    Jumping
}
[Serializable]
public enum ColorCorrectionMode
{
    Simple,
    Advanced
}
[Serializable]
public enum Dof34QualitySetting
{
    OnlyBackground = 1,
    BackgroundAndForeground = 2
}
[Serializable]
public enum DofBlurriness
{
    /// <summary>
    /// The values double at each step, 1, 2 and 4, rather than counting up from zero.
    /// </summary>
    Low = 1,
    High = 2,
    VeryHigh = 4
}
[Serializable]
public enum DofResolution
{
    High = 2,
    Medium = 3,
    Low = 4
}
[Serializable]
public enum EdgeDetectMode
{
    Thin,
    Thick
}
[Serializable]
public enum HDRBloomMode
{
    Auto,
    On,
    Off
}
[Serializable]
public enum LensflareStyle34
{
    Ghosting,
    Anamorphic,
    Combined
}
[Serializable]
public enum MovementTransferOnJump
{
    None,
    InitTransfer,
    PermaTransfer,
    PermaLocked
}
[Serializable]
public enum ShaftsScreenBlendMode
{
    Screen,
    Add
}
[Serializable]
public enum SunShaftsResolution
{
    Low,
    Normal,
    High
}
[Serializable]
public enum TweakMode34
{
    Basic,
    Complex
}
