using System;

namespace gma.Windows.Firewall
{
	/// <summary>
	/// Values mirror the firewall API numbering so that Rule can cast between them.
	/// </summary>
	public enum Action
    {
        Block = 0,
        Allow = 1,

        Maximum = 2 // This value is used for boundary checking only and is not valid for application programming.
    }
}
