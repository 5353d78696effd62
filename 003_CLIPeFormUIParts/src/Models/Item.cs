namespace CLIP.eForm.UI.Parts.Models
{
    /// <summary>
    /// One entry of DropDownPopup. An Item with no text is what the delete button hands back.
    /// </summary>
    public class Item
    {
        public string ItemText { get; set; }
    }
}
