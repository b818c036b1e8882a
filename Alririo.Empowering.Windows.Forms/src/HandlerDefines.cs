/*
 * Enums and delegate signatures for reporting field text changes, focus moves between fields, and
 * tab page switches.
 */
namespace Alririo.Empowering.Windows.Forms
{
    #region Enumerators

    internal enum FocusChangedDirection
    {
        Previous,
        Next
    }

    internal enum SelectionType
    {
        None,
        All,
        Delete
    }

    #endregion

    #region Delegates

    public delegate void FieldChangedHandler(object sender, int fieldIndex, string text);

    /// <summary>
    /// The enums above supply the move direction and the selection type that goes with it.
    /// </summary>
    internal delegate bool FocusChangedHandler(object sender, FocusChangedDirection direction, SelectionType selectionType);

    public delegate void TabPageChangedHandler(object sender, int index);

    #endregion
}
