/*
 * Reports undo and redo stack sizes plus page and all-page stroke totals.
 */
namespace CLIP.eForm.Viewer
{
    public delegate void UIUpdateOnDrawingHandler(object sender, int undoStackCount, int redoStackCount, int totalStrokeCount, int totalAllPageStrokeCount);
}
