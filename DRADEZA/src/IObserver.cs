/*
 * Abstract type whose subclasses receive document lists through update and hold a timer.
 */
using System;
using System.Collections.Generic;
using OPI;
using System.Timers;

namespace DRADEZA
{
    public abstract class IObserver
    {
        public abstract void update(List<Document> documents);
        public Timer timerInput;
    }
}
