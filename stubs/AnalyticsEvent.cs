// Stand-in for Unity Analytics, which no registry serves: it keeps each custom event it receives
// and writes it to standard output, and sends nothing anywhere.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public static class AnalyticsEvent
    {
        public static readonly List<(string Name, IDictionary<string, object> Data)> Events = new();

        public static void Custom(string customEventName, IDictionary<string, object> eventData)
        {
            Events.Add((customEventName, eventData));
            Console.WriteLine("Unity Analytics: " + customEventName + string.Concat(eventData.Select(pair => " " + pair.Key + "=" + pair.Value)));
        }
    }
}
