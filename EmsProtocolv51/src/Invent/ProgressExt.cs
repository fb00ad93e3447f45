/*
 * Step-based progress: each Step reports count/StepCount, so the third of four steps reports 0.75;
 * Finish reports -1.
 */
using System;
namespace Invent
{
    public class ProgressExt : Progress<double>
    {
        int _counter = 0;
        public int StepCount = 1;
        public ProgressExt(Action<double> handler) : base(handler) {}

        public void Step()
        {
            _counter++;
            OnReport((double)_counter/StepCount);
        }

        public void Finish() => OnReport(-1);
    }
}
