/*
 * A drawing edit that can be applied, reverted and report its page.
 */
namespace CLIP.eForm.Viewer.Drawing
{
    using ZalraRia.eForm.Base.Document;

    public interface IDrawingCommand
    {
        void Do();

        void Undo();

        Page GetCommandTargetPage();
    }
}
