/*
 * Runs the two UI-part popups one after the other as modal dialogs: the calendar opens at fixed
 * 420x420 bounds with today preset, then the drop-down lists three items under the title "Ward".
 * Each dialog result and the picked value go to the console, with "(none)" when no item is
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CLIP.eForm.UI.Parts.Calendar;
using CLIP.eForm.UI.Parts.DropDown;
using CLIP.eForm.UI.Parts.Models;

namespace UIParts.Example
{
    // Opens CustomCalendarPopup, then DropDownPopup, and prints what was picked in each.
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Rectangle.Empty goes to the constructor, and the position is set afterwards through
            // Bounds here and through SetLocation for the drop-down.
            using (var calendar = new CustomCalendarPopup(Rectangle.Empty))
            {
                calendar.Bounds = new Rectangle(100, 100, 420, 420);
                calendar.Value = DateTime.Today;
                var result = calendar.ShowDialog();
                Console.WriteLine("Date: " + result + " " + calendar.Value.ToString("yyyy-MM-dd"));
            }

            using (var dropDown = new DropDownPopup(Rectangle.Empty))
            {
                dropDown.PopupTitle = "Ward";
                dropDown.SetItem(new List<Item> { new Item { ItemText = "Internal medicine" }, new Item { ItemText = "Surgery" }, new Item { ItemText = "Paediatrics" } });
                dropDown.SetLocation(new Point(100, 100));
                var result = dropDown.ShowDialog();
                Console.WriteLine("Item: " + result + " " + (dropDown.SelectedItem == null ? "(none)" : dropDown.SelectedItem.ItemText));
            }
        }
    }
}
