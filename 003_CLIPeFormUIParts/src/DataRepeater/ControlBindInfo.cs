/*
 * Records which control property binds to which data column, keyed by a control name, and copies
 * WinForms controls by reflection. Each ControlBindInfo starts with one property-to-column pair
 * from its constructor, and AddBindInfo appends more pairs. ControlExtensions.Clone builds a new
 * instance of the control's runtime type, using LabelForRepeater in place of any Label. It then
 * copies every public writable instance property value from the source except WindowTarget.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CLIP.eForm.UI.Parts.DataRepeater
{
    [Serializable]
    public class ControlBindInfo
    {
        public String ControlName { get; set; }

        /// <summary>
        /// 테이블 / 컬럼 정보
        /// </summary>
        public Dictionary<BindProperty, String> ControlProperty { get; set; }

        public ControlBindInfo(String controlName, String propName, String columnName)
        {
            this.ControlName = controlName;

            // ControlProperty has no initializer, so in a constructor it is still null here and a
            // new dictionary is always made.
            if (this.ControlProperty == null)
            {
                this.ControlProperty = new Dictionary<BindProperty, string>();
            }

            // Enum.Parse throws ArgumentException when propName is not the name of a BindProperty
            // member, so no object is created for an unknown name.
            this.ControlProperty.Add((BindProperty)Enum.Parse(typeof(BindProperty), propName), columnName);
        }

        public ControlBindInfo(String controlName, BindProperty propName, String columnName)
        {
            this.ControlName = controlName;

            if (this.ControlProperty == null)
            {
                this.ControlProperty = new Dictionary<BindProperty, string>();
            }

            this.ControlProperty.Add(propName, columnName);
        }

        /// <summary>
        /// Returns false only when ControlProperty was set to null through its setter. A property
        /// that is already present makes Dictionary.Add throw rather than return false.
        /// </summary>
        public Boolean AddBindInfo(BindProperty propName, String columnName)
        {
            if (ControlProperty == null)
                return false;

            this.ControlProperty.Add(propName, columnName);
            return true;
        }
    }

    internal static class ControlExtensions
    {
        public static Control Clone(Control ctrl)
        {
            Type type = ctrl.GetType();
            var propInfos = type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            Control nctrl;
            if (ctrl is Label)
                nctrl = Activator.CreateInstance(typeof(LabelForRepeater)) as Control;
            else
                nctrl = Activator.CreateInstance(type) as Control;

            foreach (var propInfo in propInfos)
            {
                if (propInfo.CanWrite)
                {
                    if (propInfo.Name != "WindowTarget")
                        propInfo.SetValue(nctrl, propInfo.GetValue(ctrl, null), null);
                }
            }
            return nctrl;
        }
    }
}
