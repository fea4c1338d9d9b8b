/*
 * Event argument that carries a TeldenexState to the handlers of a change notification.
 */
using System;

namespace FenriRix
{
    public class TeldenexChangedEventArgs : EventArgs
    {
        public TeldenexState TeldenexState;

        public TeldenexChangedEventArgs (TeldenexState state)
        {
            // Only the reference is stored, so sender and handlers share one state object rather
            // than a copy.
            this.TeldenexState = state;
        }
    }
}
