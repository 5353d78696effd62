/*
 * Notifies that a sender's enabled state changed to the given value.
 */
namespace CLIP.eForm.Viewer
{
    public delegate void EnableHandler(object sender, bool enable);
}
