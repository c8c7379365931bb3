namespace CalraNia.Sdk.ControlsLib.UserControls
{
    /// <summary>The video renderer the live video and PTZ samples place in their windows.</summary>
    public class MediaRenderer : MediaRendererV2
    {
    }

    /// <summary>The video renderer the clip search sample plays retrieved clips in.</summary>
    public class MediaPlayback : MediaRendererV2
    {
    }
}
