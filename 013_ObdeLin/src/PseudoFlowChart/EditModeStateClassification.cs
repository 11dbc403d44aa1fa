/*
 * Gives each of the four EditModeState values a fixed integer from 0 to 3, for callers that need a
 * number instead of the enum.
 */
using PseudoFlow;

namespace PseudoFlowChart
{
    public static class EditModeStateClassification
    {
        public static int ToIntValue(this EditModeState value)
        {
            switch (value)
            {
                case EditModeState.内水:
                    return 0;
                case EditModeState.外水:
                    return 1;
                case EditModeState.内外水:
                    return 2;
                case EditModeState.河道水位:
                    return 3;
                default:
                    // Any other value, such as an undefined integer cast to the enum, throws.
                    throw new System.ArgumentOutOfRangeException("value");
            }
        }
    }
}
