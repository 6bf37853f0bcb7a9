/*
 * Change notification for fields owned by a caller: each SetProperty overload takes the field by
 * ref, writes the new value only when it differs from the current one, and then raises
 * ValueChanged with the new value as its argument. Subscribers are therefore told only of real
 * changes, and writes of an unchanged value stay silent. The object overload routes boxed ints
 * through the int overload.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace meldeFen
{
    public class cProperty
    {

        public delegate void ValueChangedEventHandler(object sender);

        /// <summary>
        /// Backing delegate for ValueChanged; it is null while nobody is subscribed.
        /// </summary>
        private ValueChangedEventHandler ValueChangedEvent;

        public event ValueChangedEventHandler ValueChanged
        {
            add
            {
                ValueChangedEvent += value;
            }
            remove
            {
                ValueChangedEvent -= value;
            }
        }

        public void SetProperty(ref object variable, object value)
        {
            // When the current value is a boxed int, the new value is converted with
            // Conversions.ToInteger, which throws if it cannot be converted, and the result is
            // boxed back into the caller's variable.
            if (variable is int)
            {
                int intVariable = Conversions.ToInteger(variable);
                SetProperty(ref intVariable, Conversions.ToInteger(value));
                variable = intVariable;
            }
            else if (Operators.ConditionalCompareObjectNotEqual(variable, value, false))
            {
                // Reached only when the Visual Basic object comparison, run with binary rather
                // than text compare, finds the two values unequal.
                variable = value;
                // Copying the delegate to a local before the null check means a handler that
                // unsubscribes between the check and the call cannot cause a null invocation.
                ValueChangedEventHandler ValueChangedEvent = this.ValueChangedEvent;
                if (ValueChangedEvent != null)
                {
                    ValueChangedEvent(variable);
                }
            }
        }

        public void SetProperty(ref int variable, int value)
        {
            if (variable != value)
            {
                variable = value;
                ValueChangedEventHandler ValueChangedEvent = this.ValueChangedEvent;
                if (ValueChangedEvent != null)
                {
                    ValueChangedEvent(variable);
                }
            }
        }

        public void SetProperty(ref float variable, float value)
        {
            if (variable != value)
            {
                variable = value;
                ValueChangedEventHandler ValueChangedEvent = this.ValueChangedEvent;
                if (ValueChangedEvent != null)
                {
                    ValueChangedEvent(variable);
                }
            }
        }

        public void SetProperty(ref string variable, string value)
        {
            // CompareString with binary compare distinguishes case, so changing "a" to "A" raises
            // the event.
            if (Operators.CompareString(variable, value, false) != 0)
            {
                variable = value;
                ValueChangedEventHandler ValueChangedEvent = this.ValueChangedEvent;
                if (ValueChangedEvent != null)
                {
                    ValueChangedEvent(variable);
                }
            }
        }

        public void SetProperty(ref bool variable, bool value)
        {
            if (variable != value)
            {
                variable = value;
                ValueChangedEventHandler ValueChangedEvent = this.ValueChangedEvent;
                if (ValueChangedEvent != null)
                {
                    ValueChangedEvent(variable);
                }
            }
        }

    }
}
