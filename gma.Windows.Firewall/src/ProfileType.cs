/*
 * Bit flags for firewall profiles; All sets every bit below the sign bit.
 */
using System;

namespace gma.Windows.Firewall
{
	[Flags]
    public enum ProfileType
    {
        Domain = 0x1,
        Private = 0x2,
        Public = 0x4,
        All = 0x7fffffff
    }
}
