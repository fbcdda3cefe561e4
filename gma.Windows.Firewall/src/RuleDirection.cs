/*
 * Rule directions that Rule casts from the COM rule's numeric direction.
 */
using System;

namespace gma.Windows.Firewall
{
    public enum RuleDirection
    {
        In = 1,
        Out = 2,
        [Obsolete("This value is used for boundary checking only and is not valid for application programming.")]
        Max = 3
    }
}
