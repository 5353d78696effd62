/*
 * Holds an extension method that checks whether an enum value contains every bit of a given flag.
 */
using System;
using System.Linq;

namespace CLIP.eForm.DualViewer.VirtualKeyboard { 
    public static class Util
    {
        public static bool HasFlag(this Enum variable, Enum value)
        {
            if (variable.GetType() != value.GetType())
            {
                throw new System.ArgumentException("The checked flag is not from the same type as the checked variable.");
            }

            ulong valueBits = Convert.ToUInt64(value);
            ulong variableBits = Convert.ToUInt64(variable);

            // With variable 17 (Shift|Caps) and value 16 (Caps), 17 & 16 = 16, so the result is
            // true. A value of 0 always gives true.
            return (variableBits & valueBits) == valueBits;
        }
    }
}
