// Stand-in for Emgu.CV.CvEnum's CapProp (the library is not served here): the capture properties that
// EmguCVCam reads and sets.
namespace Emgu.CV.CvEnum
{
    public enum CapProp
    {
        ConvertRgb,
        AutoExposure,
        Exposure,
        FrameHeight,
        FrameWidth,
        Gain,
        Gamma,
        Hue,
        Saturation,
        Sharpness,
        Trigger,
        TriggerDelay,
        WhiteBalanceBlueU,
        WhiteBalanceRedV,
        Dc1394Max,
        Mode,
        Monocrome,
        Rectification,
        Plan3Input,
        Fps,
        Brightness,
        Contrast
    }
}
