/*
 * Declares the enumerations used for layout, movement, orientation, rotation and step tracking;
 * several members are aliases that share an earlier member's value.
 */
namespace Aldevia.LabelPrint.Library
{
    public enum Alignment { TopLeft, TopCentre, TopRight, CentreLeft, CentreCentre, CentreRight, BottomLeft, BottomCentre, BottomRight }
    public enum MoveTimerAction { MoveUp, MoveDown, MoveLeft, MoveRight, IncreaseVertical, DecreaseVertical, IncreaseHorizontal, DecreaseHorizontal, ManualChange,
        /// <summary>
        /// Each alias equals an earlier member, so SetSpecificLocation and Text both compare equal
        /// to ManualChange (8).
        /// </summary>
        IncreaseMatrixVertical = IncreaseVertical, DecreaseMatrixVertical = DecreaseVertical, IncreaseMatrixHorizontal = IncreaseHorizontal, DecreaseMatrixHorizontal = DecreaseHorizontal, SetSpecificLocation = ManualChange, Text = ManualChange }
    /// <summary>
    /// Square and UserChoice share NA's value 2, so their names are interchangeable.
    /// </summary>
    public enum Orientation { Portrait, Landscape, NA, Square = NA, UserChoice = NA }
    /// <summary>
    /// Values match degrees, so (int)Rotation.Rotation270 is 270.
    /// </summary>
    public enum Rotation { Rotation0 = 0, Rotation90 = 90, Rotation180 = 180, Rotation270 = 270 }
    public enum StartLocation { TopLeft, TopCentre, TopRight, TopDock }
    public enum Steps { Welcome, Substrate, Size, Orientation, Border, Template, Image, EditElements, SavePrint,
        /// <summary>
        /// StepN aliases keep their number: Step1 is Substrate (1), Step8 is SavePrint (8).
        /// </summary>
        Start = Welcome, Step1 = Substrate, BackingMaterial = Substrate, Step2 = Size, MakeAndColour = Size, Step3 = Orientation, Step4 = Border,
        Step5 = Template, Wordings = Template, Step6 = Image, PictureChoice = Image, Step7 = EditElements, Element = EditElements, Elements = EditElements,
        Preview = EditElements, Step8 = SavePrint, Print = SavePrint }
    public enum TextAlignment { Left, Centre, Right }
}
