using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

namespace CASDK2.Tests
{
    static class Recorded
    {
        public static unsafe string Text(sbyte* lastCall) => Marshal.PtrToStringUTF8((IntPtr)lastCall);

        // A call that reached the stand-in instrument: status 0, and the request it recorded.
        public static unsafe void Reached(int status, sbyte* lastCall, string request)
        {
            Assert.Equal(0, status);
            Assert.Equal(request, Text(lastCall));
        }

        // Every public call of a wrapper class that returns a status.
        public static IEnumerable<MethodInfo> Calls(Type wrapper) =>
            wrapper.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(m => m.ReturnType == typeof(int));

        // Arguments for a call: default numbers, and text(position) for each string.
        public static object[] Args(MethodInfo call, Func<int, string> text) =>
            call.GetParameters().Select(p => p.ParameterType == typeof(string) ? text(p.Position) : Activator.CreateInstance(p.ParameterType)).ToArray();
    }
}
