/*
 * Carries a progress value raised through EcuManager.OnShowProgress.
 */
using System;

namespace Invent
{
    public class ProgressEventArgs : EventArgs
    {
        public double Progress;
    }
}
