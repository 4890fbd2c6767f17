using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;

/// <summary>
/// The images the program asks for by name. Their art is not part of this source, so each is a
/// blank image; every name gives the same object on each call, so what a control shows can still
/// be told apart.
/// </summary>
public static class ImageResources
{
    private static readonly Dictionary<string, Image> images = new Dictionary<string, Image>();

    /// <summary>
    /// CallerMemberName fills name with the calling member's name, so each public member gets its
    /// own entry. The lock lets several threads ask at once, and an explicit null name makes the
    /// dictionary throw.
    /// </summary>
    private static Image Blank([CallerMemberName] string name = null)
    {
        lock (images)
        {
            Image image;
            if (!images.TryGetValue(name, out image))
            {
                // Entries live for the whole process and every caller gets this same bitmap, so a
                // caller that disposes it spoils it for all others.
                image = new Bitmap(1, 1);
                images[name] = image;
            }
            return image;
        }
    }

    public static Image ImageToControlSectionAuto1
    {
        get { return Blank(); }
    }

    public static Image ImageToControlSectionReverseAuto1
    {
        get { return Blank(); }
    }

    public static Image ArrowCollapseImage()
    {
        return Blank();
    }

    public static Image ArrowExpandImage()
    {
        return Blank();
    }

    public static Image CurveABIndicatorImage()
    {
        return Blank();
    }

    public static Image CurveIDIndicatorImage()
    {
        return Blank();
    }

    public static Image CurveProcessOff()
    {
        return Blank();
    }

    public static Image CurveProcessOn()
    {
        return Blank();
    }

    public static Image HeadKeyDoneImage()
    {
        return Blank();
    }

    public static Image HeadKeyImage()
    {
        return Blank();
    }

    public static Image LineABIndicatorImage()
    {
        return Blank();
    }

    public static Image SecFail()
    {
        return Blank();
    }

    public static Image SecNone()
    {
        return Blank();
    }

    public static Image SecOk()
    {
        return Blank();
    }

    public static Image ConsignaMapImage()
    {
        return Blank();
    }

    public static Image ValveAutoImage()
    {
        return Blank();
    }

    public static Image ValveManualImage()
    {
        return Blank();
    }

    public static Image SectionsAutoImage()
    {
        return Blank();
    }

    public static Image SectionsManualImage()
    {
        return Blank();
    }

    public static Image MappingStoppedImage()
    {
        return Blank();
    }

    public static Image GpsReferenceOffImage()
    {
        return Blank();
    }

    public static Image GpsReferenceOnImage()
    {
        return Blank();
    }

    public static Image MappingPausedImage()
    {
        return Blank();
    }

    public static Image MappingPlayingImage()
    {
        return Blank();
    }

    public static Image ConsignaManualImage()
    {
        return Blank();
    }

    // Other names the code uses for the same images.

    public static Image HeadProcessOn()
    {
        // Inside HeadKeyImage the caller name is HeadKeyImage, so this returns that entry's object
        // rather than a separate one.
        return HeadKeyImage();
    }

    public static Image HeadProcessOff()
    {
        return HeadKeyDoneImage();
    }
}
