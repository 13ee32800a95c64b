// Stand-in for WPS Presentation (the host program): the enums of its object model that the add-in
// uses and PowerPoint.cs does not declare, with the host's own numbers.
namespace PowerPoint
{
    public enum PpSelectionType
    {
        ppSelectionNone = 0,
        ppSelectionSlides = 1,
        ppSelectionShapes = 2,
        ppSelectionText = 3
    }

    public enum MsoShapeType
    {
        msoAutoShape = 1,
        msoFreeform = 5,
        msoGroup = 6,
        msoLine = 9,
        msoPicture = 13,
        msoPlaceholder = 14,
        msoMedia = 16,
        msoTextBox = 17
    }

    public enum MsoAutoShapeType
    {
        msoShapeRectangle = 1
    }

    public enum MsoLineDashStyle
    {
        msoLineSolid = 1,
        msoLineDash = 4
    }

    public enum PpActionType
    {
        ppActionNone = 0,
        ppActionHyperlink = 7
    }

    public enum PpParagraphAlignment
    {
    }

    public enum PpSlideLayout
    {
        ppLayoutText = 2,
        ppLayoutBlank = 12
    }

    public enum MsoAnimEffect
    {
        msoAnimEffectAppear = 1
    }

    /// <summary>The interface that the host's collections extend.</summary>
    public interface Collection
    {
    }
}
