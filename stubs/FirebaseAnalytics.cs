// Stand-in for the Firebase SDK's analytics, which no registry serves: it keeps each event it
// receives and writes it to standard output, and sends nothing anywhere.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Firebase.Analytics
{
    public class Parameter
    {
        public readonly string Name;
        public readonly string Value;

        public Parameter(string parameterName, string parameterValue)
        {
            Name = parameterName;
            Value = parameterValue;
        }
    }

    public static class FirebaseAnalytics
    {
        public static readonly List<(string Name, Parameter[] Parameters)> Events = new();

        public static void LogEvent(string name, Parameter[] parameters)
        {
            Events.Add((name, parameters));
            Console.WriteLine("Firebase Analytics: " + name + string.Concat(parameters.Select(parameter => " " + parameter.Name + "=" + parameter.Value)));
        }
    }
}
